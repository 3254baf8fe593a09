using System;
using System.ComponentModel;
using ProtoBuf;
namespace proto_sg
{
  /// <summary>
  /// Three floats written FixedSize, 4 bytes each, like PVector2.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PVector3")]
  public class PVector3 : IExtensible
  {
    private float _x;
    private float _y;
    private float _z;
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
    [ProtoMember(3, IsRequired = false, Name=@"z", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float z
    {
      get { return _z; }
      set { _z = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
