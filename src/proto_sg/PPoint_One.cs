/*
 * Protobuf message for one point on a line: an ID, a PointType, a position, an int dir, a float
 * len, and a list of point IDs in gotopoints. The nested PointType enum fixes the wire numbers 0
 * to 3 for its four names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"PPoint_One")]
  public class PPoint_One : IExtensible
  {
    private int _ID;
    /// <summary>
    /// Starts as DEFAULT, which matches DefaultValue. A DEFAULT point therefore omits the field on
    /// write, and an absent field reads back as DEFAULT.
    /// </summary>
    private PPoint_One.PointType _pointtype = PPoint_One.PointType.DEFAULT;
    private PVector2 _pos = null;
    private int _dir;
    private float _len;
    /// <summary>
    /// Holds int IDs, written as one varint tag per entry because IsPacked is not set. The list is
    /// never null.
    /// </summary>
    private readonly List<int> _gotopoints = new List<int>();
    [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"pointtype", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(PPoint_One.PointType.DEFAULT)]
    public PPoint_One.PointType pointtype
    {
      get { return _pointtype; }
      set { _pointtype = value; }
    }
    [ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public PVector2 pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"dir", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int dir
    {
      get { return _dir; }
      set { _dir = value; }
    }
    [ProtoMember(5, IsRequired = false, Name=@"len", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float len
    {
      get { return _len; }
      set { _len = value; }
    }
    [ProtoMember(6, Name=@"gotopoints", DataFormat = DataFormat.TwosComplement)]
    public List<int> gotopoints
    {
      get { return _gotopoints; }
    }
  
    /// <summary>
    /// Each ProtoEnum Value is the number written on the wire, so renumbering a member changes how
    /// stored data is read.
    /// </summary>
    [ProtoContract(Name=@"PointType")]
    public enum PointType
    {
            
      [ProtoEnum(Name=@"DEFAULT", Value=0)]
      DEFAULT = 0,
            
      [ProtoEnum(Name=@"TIAOZHUAN", Value=1)]
      TIAOZHUAN = 1,
            
      [ProtoEnum(Name=@"HEBING", Value=2)]
      HEBING = 2,
            
      [ProtoEnum(Name=@"FENSAN", Value=3)]
      FENSAN = 3
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
