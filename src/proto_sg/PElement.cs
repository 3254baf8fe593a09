/*
 * Protobuf message for one placed element in a level. It carries an ID, an int Name, a 2D
 * position, a PVector3 rotation, and the lineid and pointid it attaches to. PLevel_One keeps a
 * repeated list of these.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"PElement")]
  public class PElement : IExtensible
  {
    private int _ID;
    private int _Name;
    private PVector2 _pos = null;
    private int _lineid;
    private int _pointid;
    private PVector3 _rotation = null;
    /// <summary>
    /// IsRequired makes ID always written, even when it is zero. The optional int members are left
    /// out of the output when equal to 0 and read back as 0 when absent.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [ProtoMember(2, IsRequired = false, Name=@"Name", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    /// <summary>
    /// pos and rotation stay null when their fields are absent, so readers must check them before
    /// using any coordinate.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public PVector2 pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"lineid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int lineid
    {
      get { return _lineid; }
      set { _lineid = value; }
    }
    [ProtoMember(5, IsRequired = false, Name=@"pointid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pointid
    {
      get { return _pointid; }
      set { _pointid = value; }
    }
    [ProtoMember(6, IsRequired = false, Name=@"rotation", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public PVector3 rotation
    {
      get { return _rotation; }
      set { _rotation = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
