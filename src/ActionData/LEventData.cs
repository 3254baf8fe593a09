/*
 * Pairs an IExtensible event payload with its LTimeEventProType tag. Neither public field has a
 * ProtoMember, so protobuf-net writes neither of them.
 */
using System;
using ProtoBuf;

namespace ActionData {
  [ProtoContract(Name = @"LEventData")]
  [Serializable]
  public class LEventData : IExtensible
  {
    public IExtensible eventData;

    public LTimeEventProType type;

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
