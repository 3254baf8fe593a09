/*
 * Describes one cancel point as a required integer cancel level, a required time event type and a
 * list of strings under tag 11, all read and written by protobuf-net, with fields of unknown tags
 * kept through the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ActionData
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LAddCancelPoint")]
    public class LAddCancelPoint : global::ProtoBuf.IExtensible
    {
        private int _cancelLevel;
        /// <summary>
        /// Required and TwosComplement encoded, so a level of zero is still written, and a negative
        /// level takes ten bytes as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cancelLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cancelLevel
        {
            get { return _cancelLevel; }
            set { _cancelLevel = value; }
        }
        private LTimeEventProType _eventType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        /// <summary>
        /// Getter-only and readonly, so deserialization adds entries to this list instead of
        /// replacing it; reading into an object that already has entries appends the new ones after
        /// them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _cancelList = new global::System.Collections.Generic.List<string>();

        [global::ProtoBuf.ProtoMember(11, Name=@"cancelList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> cancelList
        {
            get { return _cancelList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  #pragma warning restore CS1591, CS0612, CS3021, IDE1006
}
