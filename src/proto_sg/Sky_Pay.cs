/*
 * Protobuf message for one pay-table row: an int ID, name and info strings, and int monery and
 * gold amounts. ConfigData.Init casts the ID to uint to key CFG_Sky_Pay.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"Sky_Pay")]
  public class Sky_Pay : IExtensible
  {
    private int _ID;
    /// <summary>
    /// The strings start empty to match DefaultValue(""). An empty string is therefore omitted on
    /// write, and an absent field reads as empty rather than null.
    /// </summary>
    private string _name = string.Empty;
    private string _info = string.Empty;
    private int _monery;
    private int _gold;
    /// <summary>
    /// The field numbers step by two, from 2 to 10, and must stay as declared to read existing
    /// table bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [ProtoMember(6, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string info
    {
      get { return _info; }
      set { _info = value; }
    }
    [ProtoMember(8, IsRequired = false, Name=@"monery", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int monery
    {
      get { return _monery; }
      set { _monery = value; }
    }
    [ProtoMember(10, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
