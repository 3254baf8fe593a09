using System;
using ProtoBuf;

namespace ActionData {
  /// <summary>
  /// When an event fires on an action's timeline. Every event message holds one as eventType;
  /// LEventDataResolver orders an action's EventList by index, lowest first.
  /// </summary>
  [ProtoContract(Name = @"LTimeEventProType")]
  [Serializable]
  public class LTimeEventProType : IExtensible
  {
    private int _index;
    private IExtension extensionObject;

    /// <summary>
    /// Required at tag 1, so it is written even when zero.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
