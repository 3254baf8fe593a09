/*
 * Protobuf message for one sound-table row: a required int ID, which is always written, and a res
 * string that reads as empty when absent. ConfigData.Init keys each row by its ID cast to uint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"Sky_Sound")]
  public class Sky_Sound : IExtensible
  {
    private int _ID;
    private string _res = string.Empty;
    [ProtoMember(2, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"res", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string res
    {
      get { return _res; }
      set { _res = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
