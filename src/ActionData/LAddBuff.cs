/*
 * Describes one buff to add as a required integer buff id paired with a required time event type,
 * which protobuf-net serializes under tags 1 and 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ActionData
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LAddBuff")]
    public class LAddBuff : global::ProtoBuf.IExtensible
    {
        private int _buffId;
        /// <summary>
        /// Required, so the id is written even when it is zero; TwosComplement encodes it as a
        /// plain varint, in which a negative id takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buffId
        {
            get { return _buffId; }
            set { _buffId = value; }
        }
        private LTimeEventProType _eventType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  #pragma warning restore CS1591, CS0612, CS3021, IDE1006
}
