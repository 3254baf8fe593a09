/*
 * Protobuf wrapper for the repeated Sky_Hero rows in All_Table field 2, which ConfigData.Init
 * indexes by ID. The list is empty rather than null when there are no rows.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"Sky_Hero_ARRAY")]
  public class Sky_Hero_ARRAY : IExtensible
  {
    private readonly List<Sky_Hero> _sky_hero_items = new List<Sky_Hero>();
    [ProtoMember(1, Name=@"sky_hero_items", DataFormat = DataFormat.Default)]
    public List<Sky_Hero> sky_hero_items
    {
      get { return _sky_hero_items; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
