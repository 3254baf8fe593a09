/*
 * A protobuf-net event payload that holds four lists of key names for up, down, left and right,
 * along with the event type that tags the payload. The lists are created with the object and have
 * no setters, so protobuf-net adds decoded strings into them. Unknown fields go into
 * extensionObject through IExtensible.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ActionData {
  [ProtoContract(Name = @"LCheckKeyState")]
  [Serializable]
  public class LCheckKeyState : IExtensible
  {
    /// <summary>
    /// Each direction list starts empty and is never null, so callers can add to it or iterate it
    /// directly.
    /// </summary>
    private readonly List<string> _up = new List<string>();
    private readonly List<string> _down = new List<string>();
    private readonly List<string> _left = new List<string>();
    private readonly List<string> _right = new List<string>();
    private LTimeEventProType _eventType;
    private IExtension extensionObject;

    [ProtoMember(1, Name = @"up", DataFormat = DataFormat.Default)]
    public List<string> up
    {
      get { return _up; }
    }

    [ProtoMember(2, Name = @"down", DataFormat = DataFormat.Default)]
    public List<string> down
    {
      get { return _down; }
    }

    [ProtoMember(3, Name = @"left", DataFormat = DataFormat.Default)]
    public List<string> left
    {
      get { return _left; }
    }

    [ProtoMember(4, Name = @"right", DataFormat = DataFormat.Default)]
    public List<string> right
    {
      get { return _right; }
    }

    /// <summary>
    /// The event type uses tag 10, apart from the lists at tags 1 to 4, and is always written
    /// because IsRequired is true.
    /// </summary>
    [ProtoMember(10, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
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
