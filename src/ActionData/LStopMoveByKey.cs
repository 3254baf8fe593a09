/*
 * Defines a protobuf-net message shaped like LStopAutoMove: a required event type at tag 1 and an
 * isBodyMove flag at tag 21 that defaults to false, so false is left off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ActionData
{
    [ProtoContract(Name = @"LStopMoveByKey")]
    [Serializable]
    public class LStopMoveByKey : IExtensible
    {
        private LTimeEventProType _eventType;
        private bool _isBodyMove;
  
        [ProtoMember(1, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        /// <summary>
        /// Reading a message without tag 21 leaves isBodyMove at its initial false.
        /// </summary>
        [ProtoMember(21, IsRequired = false, Name = @"isBodyMove", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool isBodyMove
        {
            get { return _isBodyMove; }
            set { _isBodyMove = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
