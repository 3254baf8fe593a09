using System;
using ProtoBuf;

namespace ActionData {
  /// <summary>
  /// Holds only its event type, which LEventDataResolver reads to place it on the timeline.
  /// </summary>
  [ProtoContract(Name = @"LChangeAutoMoveSpeed")]
  [Serializable]
  public class LChangeAutoMoveSpeed : IExtensible
  {
    private LTimeEventProType _eventType;
    private IExtension extensionObject;

    /// <summary>
    /// Required at tag 1. The resolver sorts by eventType.index, so it must be set.
    /// </summary>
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
