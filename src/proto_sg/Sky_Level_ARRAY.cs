/*
 * Protobuf wrapper for the repeated Sky_Level rows in All_Table field 3. The list is created up
 * front, so it is empty rather than null when no rows are present.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"Sky_Level_ARRAY")]
  public class Sky_Level_ARRAY : IExtensible
  {
    private readonly List<Sky_Level> _sky_level_items = new List<Sky_Level>();
    [ProtoMember(1, Name=@"sky_level_items", DataFormat = DataFormat.Default)]
    public List<Sky_Level> sky_level_items
    {
      get { return _sky_level_items; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
