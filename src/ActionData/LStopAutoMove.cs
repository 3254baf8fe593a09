/*
 * Defines a small protobuf-net message with a required event type at tag 1 and an optional
 * isBodyMove flag at tag 21 that is written only when true.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ActionData
{
    [ProtoContract(Name = @"LStopAutoMove")]
    [Serializable]
    public class LStopAutoMove : IExtensible
    {
        private LTimeEventProType _eventType;
        private bool _isBodyMove;
  
        [ProtoMember(1, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        [ProtoMember(21, IsRequired = false, Name = @"isBodyMove", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool isBodyMove
        {
            get { return _isBodyMove; }
            set { _isBodyMove = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Stores fields with undeclared tags so they are written back unchanged; the extension
        /// holder is made only on demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
