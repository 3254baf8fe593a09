/*
 * Protobuf-net contract for a three-float vector whose components are each always written.
 */
using System;
using ProtoBuf;


namespace ActionData {
  [Serializable, ProtoContract(Name=@"LVector3")]
  public  class LVector3 : IExtensible
  {
    private float _x;
    /// <summary>
    /// FixedSize stores each float as 4 bytes, and IsRequired writes it even at 0, so a vector
    /// always encodes to 15 bytes (three tags plus twelve payload bytes).
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = DataFormat.FixedSize)]
    public float x
    {
      get { return _x; }
      set { _x = value; }
    }

    private float _y;
    [ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = DataFormat.FixedSize)]
    public float y
    {
      get { return _y; }
      set { _y = value; }
    }

    private float _z;
    [ProtoMember(3, IsRequired = true, Name=@"z", DataFormat = DataFormat.FixedSize)]
    public float z
    {
      get { return _z; }
      set { _z = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
