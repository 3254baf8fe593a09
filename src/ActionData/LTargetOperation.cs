/*
 * Holds a protobuf-net message with a required TargetType choice, a count that defaults to 1, a
 * repeated list of string IDs and a required event type at tag 99. These fields are independent of
 * each other; nothing here ties number to the length of linkID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ActionData
{
    [ProtoContract(Name = @"LTargetOperation")]
    [Serializable]
    public class LTargetOperation : IExtensible
    {
        private LTargetOperation.TargetType _targetType;
        private LTimeEventProType _eventType;
        /// <summary>
        /// Initialized to 1 to match DefaultValue(1): a number of 1 is not written, and a message
        /// without tag 2 reads back as 1.
        /// </summary>
        private int _number = (int) 1;
        /// <summary>
        /// Read-only so deserialization adds to this list; each ID is written as its own tag 10
        /// entry, in list order.
        /// </summary>
        private readonly List<string> _linkID = new List<string>();
    
        [ProtoContract(Name = @"TargetType")]
        public enum TargetType
        {
            
            [ProtoEnum(Name = @"POSITIVE", Value = 0)]
            POSITIVE = 0,
            
            [ProtoEnum(Name = @"RANDOM", Value = 1)]
            RANDOM = 1
        }
  
        [ProtoMember(1, IsRequired = true, Name = @"targetType", DataFormat = DataFormat.TwosComplement)]
        public LTargetOperation.TargetType targetType
        {
            get { return _targetType; }
            set { _targetType = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"number", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((int) 1)]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }

        [ProtoMember(10, Name = @"linkID", DataFormat = DataFormat.Default)]
        public List<string> linkID
        {
            get { return _linkID; }
        }
        
        [ProtoMember(99, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
