/*
 * Holds the top-level action data record that protobuf-net reads and writes: a list of per-action
 * entries, the name of the action under test, a list of bank name strings, a debug flag, a list of
 * hit data inputs, and optional character and projectile model data. The collections are fixed
 * instances that are filled in place, while the scalar and nested members use plain settable
 * properties. Each field travels under the numeric tag in its ProtoMember attribute, so stored
 * data keeps loading only while those tags stay stable, whatever the property names become.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ActionData
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LActionDataRoot")]
    public class LActionDataRoot : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and exposed without a setter, so protobuf-net appends decoded items to this
        /// same instance; an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OneActionData> _oneActionDataList = new global::System.Collections.Generic.List<OneActionData>();

        [global::ProtoBuf.ProtoMember(1, Name=@"oneActionDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OneActionData> oneActionDataList
        {
            get { return _oneActionDataList; }
        }

        /// <summary>
        /// Starts as the empty string to match its DefaultValue, so an unchanged name is left out
        /// of the output and reads back the same.
        /// </summary>
        private string _NowTestActionName = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"NowTestActionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string NowTestActionName
        {
            get { return _NowTestActionName; }
            set { _NowTestActionName = value; }
        }
        private readonly global::System.Collections.Generic.List<string> _fmodBankList = new global::System.Collections.Generic.List<string>();

        [global::ProtoBuf.ProtoMember(3, Name=@"fmodBankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> fmodBankList
        {
            get { return _fmodBankList; }
        }

        private bool _debugMode;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"debugMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool debugMode
        {
            get { return _debugMode; }
            set { _debugMode = value; }
        }
        /// <summary>
        /// Tag 6 follows tag 4, and tags 5 and 8 are unused in this class, so any such field in
        /// incoming data is kept in the extension object.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LHitDataInput> _hitDataList = new global::System.Collections.Generic.List<LHitDataInput>();

        [global::ProtoBuf.ProtoMember(6, Name=@"hitDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LHitDataInput> hitDataList
        {
            get { return _hitDataList; }
        }

        /// <summary>
        /// Null unless set; with DefaultValue(null), a null model is simply omitted when writing.
        /// </summary>
        private LCharacterModelData _characterModelData;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"characterModelData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LCharacterModelData characterModelData
        {
            get { return _characterModelData; }
            set { _characterModelData = value; }
        }
        private LProjectileModelData _projectileModelData;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"projectileModelData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LProjectileModelData projectileModelData
        {
            get { return _projectileModelData; }
            set { _projectileModelData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  #pragma warning restore CS1591, CS0612, CS3021, IDE1006
}
