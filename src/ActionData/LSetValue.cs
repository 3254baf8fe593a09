/*
 * Holds a protobuf-net message whose repeated values entries each pair a name, an operation from
 * ValueOperate and an integer, alongside a required event type. Entries keep their list order, and
 * fields read from the wire with tags this class does not declare are kept in extension objects so
 * they are written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ActionData
{
    [ProtoContract(Name = @"LSetValue")]
    [Serializable]
    public class LSetValue : IExtensible
    {
        private LTimeEventProType _eventType;
        /// <summary>
        /// Read-only so deserialization appends to this one list instead of replacing it; an empty
        /// list writes no tag 1 entries at all.
        /// </summary>
        private readonly List<LSetValue.ValueData> _values = new List<LSetValue.ValueData>();
    
        [ProtoMember(1, Name = @"values", DataFormat = DataFormat.Default)]
        public List<LSetValue.ValueData> values
        {
            get { return _values; }
        }
  
        [ProtoMember(10, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private IExtension extensionObject;

        [ProtoContract(Name = @"ValueData")]
        [Serializable]
        public class ValueData : IExtensible
        {
            private string _name;
            private LSetValue.ValueOperate _operate;
            private int _value;

            /// <summary>
            /// All three ValueData members are required, so each is written even when it holds its
            /// type's default, such as a value of 0.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }

            [ProtoMember(2, IsRequired = true, Name = @"operate", DataFormat = DataFormat.TwosComplement)]
            public LSetValue.ValueOperate operate
            {
                get { return _operate; }
                set { _operate = value; }
            }

            [ProtoMember(3, IsRequired = true, Name = @"value", DataFormat = DataFormat.TwosComplement)]
            public int value
            {
                get { return _value; }
                set { _value = value; }
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    
        /// <summary>
        /// The enum numbers are what goes on the wire, so renumbering SET, ADD or MINUS changes how
        /// stored data reads back.
        /// </summary>
        [ProtoContract(Name = @"ValueOperate")]
        public enum ValueOperate
        {
            [ProtoEnum(Name = @"SET", Value = 0)]
            SET = 0,
            
            [ProtoEnum(Name = @"ADD", Value = 1)]
            ADD = 1,
            
            [ProtoEnum(Name = @"MINUS", Value = 2)]
            MINUS = 2
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
