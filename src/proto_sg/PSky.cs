/*
 * Protobuf message holding every level as a repeated PLevel_One list. The list is created up
 * front, so it is never null, and it is filled in stream order during deserialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"PSky")]
  public class PSky : IExtensible
  {
    private readonly List<PLevel_One> _level_all = new List<PLevel_One>();
    [ProtoMember(1, Name=@"level_all", DataFormat = DataFormat.Default)]
    public List<PLevel_One> level_all
    {
      get { return _level_all; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
