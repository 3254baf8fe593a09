/*
 * Protobuf message pairing an ID with an optional position, kept in PLevel_One.zhuangshi_all. ID
 * is always written because it is required, while pos stays null when absent, so readers must
 * check it before use.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"PZhuangShi")]
  public class PZhuangShi : IExtensible
  {
    private int _ID;
    private PVector2 _pos = null;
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

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
