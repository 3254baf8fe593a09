/*
 * A single-field event payload: a required LTimeEventProType at tag 1, with unknown fields kept
 * through the IExtensible hook.
 */
using System;
using ProtoBuf;

namespace ActionData {
  [ProtoContract(Name = @"LDestroyTarget")]
  [Serializable]
  public class LDestroyTarget : IExtensible
  {
    private LTimeEventProType _eventType;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
    public LTimeEventProType eventType
    {
      get { return _eventType; }
      set { _eventType = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
