using System;
using ProtoBuf;

namespace ActionData {
  /// <summary>
  /// Nothing in this port reads its members; any field in saved data is kept in the extension
  /// object, so a load and save round trip does not lose it.
  /// </summary>
  [ProtoContract(Name = @"LActionBaseInfo")]
  [Serializable]
  public class LActionBaseInfo : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
