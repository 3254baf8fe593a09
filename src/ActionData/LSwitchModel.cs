/*
 * Carries a required event type at tag 1 and a required modelName string at tag 10 as a
 * protobuf-net message; fields with unknown tags are kept in the extension object and written
 * back.
 */
using System;
using ProtoBuf;

namespace ActionData
{
    [ProtoContract(Name = @"LSwitchModel")]
    [Serializable]
    public class LSwitchModel : IExtensible
    {
        private LTimeEventProType _eventType;
        private string _modelName;

        [ProtoMember(1, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        /// <summary>
        /// Has no initializer, so modelName starts null until set.
        /// </summary>
        [ProtoMember(10, IsRequired = true, Name = @"modelName", DataFormat = DataFormat.Default)]
        public string modelName
        {
            get { return _modelName; }
            set { _modelName = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
