/*
 * Protobuf message for one gold placement in a level: an ID, an optional position, and the line
 * and point IDs it is tied to, listed in PLevel_One.gold_all.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"PGold")]
  public class PGold : IExtensible
  {
    private int _ID;
    private PVector2 _pos = null;
    /// <summary>
    /// lineid and pointid are varint-encoded. A value of 0 is never written and reads back as 0, so
    /// 0 cannot be told apart from an absent field.
    /// </summary>
    private int _lineid;
    private int _pointid;
    [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public PVector2 pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    [ProtoMember(3, IsRequired = false, Name=@"lineid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int lineid
    {
      get { return _lineid; }
      set { _lineid = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"pointid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pointid
    {
      get { return _pointid; }
      set { _pointid = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
