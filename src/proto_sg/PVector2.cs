/*
 * Protobuf message for a 2D float point, used as pos by elements, gold, zhuangshi and points. Each
 * coordinate is stored as a fixed four-byte float, and a 0 coordinate is omitted and reads back as
 * 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"PVector2")]
  public class PVector2 : IExtensible
  {
    private float _x;
    private float _y;
    [ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float x
    {
      get { return _x; }
      set { _x = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float y
    {
      get { return _y; }
      set { _y = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
