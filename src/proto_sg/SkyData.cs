/*
 * Protobuf message with a high score, a gold count, a repeated list of IDs, a bool flag, a double
 * time value and a current hero ID. Every member is optional.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"SkyData")]
  public class SkyData : IExtensible
  {
    /// <summary>
    /// Every scalar member has a zero default, so a fresh instance serializes to an empty message.
    /// Any missing field reads back as 0, false or 0.0.
    /// </summary>
    private int _high_score;
    private int _has_golds;
    /// <summary>
    /// Never null. IDs are appended during deserialization, and duplicates stay as separate entries
    /// because this is a plain List.
    /// </summary>
    private readonly List<int> _has_playerID = new List<int>();
    private bool _buy_quguanggao;
    private double _award_start_time;
    private int _current_hero_id;
    [ProtoMember(1, IsRequired = false, Name=@"high_score", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int high_score
    {
      get { return _high_score; }
      set { _high_score = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"has_golds", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int has_golds
    {
      get { return _has_golds; }
      set { _has_golds = value; }
    }
    [ProtoMember(3, Name=@"has_playerID", DataFormat = DataFormat.TwosComplement)]
    public List<int> has_playerID
    {
      get { return _has_playerID; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"buy_quguanggao", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool buy_quguanggao
    {
      get { return _buy_quguanggao; }
      set { _buy_quguanggao = value; }
    }
    /// <summary>
    /// This DataFormat must match the one used when the data was written, or the double will not
    /// read back as stored.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"award_start_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(double))]
    public double award_start_time
    {
      get { return _award_start_time; }
      set { _award_start_time = value; }
    }
    [ProtoMember(6, IsRequired = false, Name=@"current_hero_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int current_hero_id
    {
      get { return _current_hero_id; }
      set { _current_hero_id = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
