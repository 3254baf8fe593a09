/*
 * Protobuf message for one level: an ID, a float length, a difficulty, and four repeated lists of
 * lines, elements, gold and zhuangshi entries. PSky collects these in level_all, and elements and
 * gold refer to lines and points by lineid and pointid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"PLevel_One")]
  public class PLevel_One : IExtensible
  {
    private int _ID;
    private float _length;
    /// <summary>
    /// The lists are readonly and created up front, so they are never null. Deserialization adds
    /// items to them through the getters, and a message with no entries leaves them empty.
    /// </summary>
    private readonly List<PLine_One> _line_all = new List<PLine_One>();
    private readonly List<PElement> _element_all = new List<PElement>();
    private readonly List<PGold> _gold_all = new List<PGold>();
    private readonly List<PZhuangShi> _zhuangshi_all = new List<PZhuangShi>();
    private int _difficulty;
    [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// FixedSize stores the float as four raw bytes rather than as a varint.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"length", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float length
    {
      get { return _length; }
      set { _length = value; }
    }
    [ProtoMember(3, Name=@"line_all", DataFormat = DataFormat.Default)]
    public List<PLine_One> line_all
    {
      get { return _line_all; }
    }
    [ProtoMember(4, Name=@"element_all", DataFormat = DataFormat.Default)]
    public List<PElement> element_all
    {
      get { return _element_all; }
    }
    [ProtoMember(5, Name=@"gold_all", DataFormat = DataFormat.Default)]
    public List<PGold> gold_all
    {
      get { return _gold_all; }
    }
    [ProtoMember(6, Name=@"zhuangshi_all", DataFormat = DataFormat.Default)]
    public List<PZhuangShi> zhuangshi_all
    {
      get { return _zhuangshi_all; }
    }
    /// <summary>
    /// A difficulty of 0 is not written out, and an absent field reads as 0.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name=@"difficulty", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int difficulty
    {
      get { return _difficulty; }
      set { _difficulty = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
