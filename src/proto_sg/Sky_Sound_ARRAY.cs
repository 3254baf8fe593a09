/*
 * Protobuf wrapper for the repeated Sky_Sound rows in All_Table field 5, which ConfigData.Init
 * copies into CFG_Sky_Sound. The list is empty rather than null when no rows exist.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"Sky_Sound_ARRAY")]
  public class Sky_Sound_ARRAY : IExtensible
  {
    private readonly List<Sky_Sound> _sky_sound_items = new List<Sky_Sound>();
    [ProtoMember(1, Name=@"sky_sound_items", DataFormat = DataFormat.Default)]
    public List<Sky_Sound> sky_sound_items
    {
      get { return _sky_sound_items; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
