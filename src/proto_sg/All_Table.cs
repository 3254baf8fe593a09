/*
 * Defines the root protobuf message that bundles five table wrappers, on field numbers 1 to 5, and
 * is the type ConfigData.Init deserializes from the config bytes. Each wrapper holds a repeated
 * item list, and the root only carries references to the wrappers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"All_Table")]
  public class All_Table : IExtensible
  {
    /// <summary>
    /// Stays null unless field 1 appears in the input, because IsRequired=false with
    /// DefaultValue(null) lets a message omit it. Code that reads sky_game_items therefore depends
    /// on this field being present.
    /// </summary>
    private Sky_Game_ARRAY _sky_game_array = null;
    [ProtoMember(1, IsRequired = false, Name=@"sky_game_array", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Sky_Game_ARRAY sky_game_array
    {
      get { return _sky_game_array; }
      set { _sky_game_array = value; }
    }
    private Sky_Hero_ARRAY _sky_hero_array = null;
    [ProtoMember(2, IsRequired = false, Name=@"sky_hero_array", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Sky_Hero_ARRAY sky_hero_array
    {
      get { return _sky_hero_array; }
      set { _sky_hero_array = value; }
    }
    private Sky_Level_ARRAY _sky_level_array = null;
    [ProtoMember(3, IsRequired = false, Name=@"sky_level_array", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Sky_Level_ARRAY sky_level_array
    {
      get { return _sky_level_array; }
      set { _sky_level_array = value; }
    }
    private Sky_Pay_ARRAY _sky_pay_array = null;
    [ProtoMember(4, IsRequired = false, Name=@"sky_pay_array", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Sky_Pay_ARRAY sky_pay_array
    {
      get { return _sky_pay_array; }
      set { _sky_pay_array = value; }
    }
    private Sky_Sound_ARRAY _sky_sound_array = null;
    [ProtoMember(5, IsRequired = false, Name=@"sky_sound_array", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Sky_Sound_ARRAY sky_sound_array
    {
      get { return _sky_sound_array; }
      set { _sky_sound_array = value; }
    }
    /// <summary>
    /// Holds any fields read from the stream that match no declared member, so they survive a
    /// re-serialize. GetExtensionObject creates it lazily, and only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
