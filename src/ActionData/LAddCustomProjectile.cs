/*
 * Holds the settings for spawning a custom projectile as a protobuf-net message: which prefab,
 * class, effects and projectiles to use, where it starts, its angles, speed, acceleration, field
 * force, camp, bone binding and event type. Each private field backs one property, and each
 * property maps to a numbered protobuf tag. Field initializers supply the same defaults that the
 * DefaultValue attributes declare. protobuf-net skips writing an optional value that equals its
 * default, and the initializer restores it on read. Unknown tags are kept in the extension object.
 */
namespace ActionData
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [ProtoContract(Name="LAddCustomProjectile")]
    [Serializable]
    public class LAddCustomProjectile : IExtensible
    {
        private int _skillId;
        private LVector3 _position;
        private bool _placeToFoothol;
        private LVector3 _startAngle;
        private LVector3 _randomAngleRange;
        private float _acceleration;
        private LVector3 _fieldForce;
        /// <summary>
        /// With no initializer this starts at 0, which is CURRENT_CAMP and matches the DefaultValue
        /// on the camp property.
        /// </summary>
        private LAddCustomProjectile.Camp _camp;
        private bool _bindBone;
        private LTimeEventProType _eventType;
        /// <summary>
        /// Holds fields read from the wire that match no known tag, so they can be written back. It
        /// is created lazily through GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;
        private string _prefabName = string.Empty;
        /// <summary>
        /// Readonly and exposed without a setter, so protobuf-net fills this existing instance
        /// during deserialization rather than replacing it.
        /// </summary>
        private readonly System.Collections.Generic.List<string> _effectList = new System.Collections.Generic.List<string>();
        private readonly System.Collections.Generic.List<string> _projectileList = new System.Collections.Generic.List<string>();
        private string _className = string.Empty;
        /// <summary>
        /// The initializer must match the DefaultValue on the property. Suppose the initializer
        /// became 2 while the attribute stayed 1: a scale of 1 would be skipped on write and read
        /// back as 2.
        /// </summary>
        private float _scale = 1f;
        /// <summary>
        /// Kept equal to DefaultValue(5f) for the same reason as _scale.
        /// </summary>
        private float _startSpeed = 5f;
        private string _bindName = string.Empty;

        public LAddCustomProjectile()
        {
        }

        [ProtoMember(1, IsRequired=false, Name="prefabName", DataFormat=DataFormat.Default)]
        [DefaultValue("")]
        public string prefabName
        {
            get { return _prefabName; }
            set { _prefabName = value; }
        }

        /// <summary>
        /// Written as a repeated field with one entry per string, in list order. An empty list
        /// writes nothing.
        /// </summary>
        [ProtoMember(2, Name="effectList", DataFormat=DataFormat.Default)]
        public List<string> effectList
        {
            get { return _effectList; }
        }

        [ProtoMember(3, Name="projectileList", DataFormat=DataFormat.Default)]
        public List<string> projectileList
        {
            get { return _projectileList; }
        }

        [ProtoMember(4, IsRequired=false, Name="className", DataFormat=DataFormat.Default)]
        [DefaultValue("")]
        public string className
        {
            get { return _className; }
            set { _className = value; }
        }

        /// <summary>
        /// TwosComplement writes a plain varint. A negative id therefore takes ten bytes on the
        /// wire.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="skillId", DataFormat=DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; }
        }

        /// <summary>
        /// FixedSize stores the float in four bytes.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="scale", DataFormat=DataFormat.FixedSize)]
        [DefaultValue(1f)]
        public float scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        /// <summary>
        /// IsRequired makes this member always serialized, even when it holds its default value.
        /// </summary>
        [ProtoMember(7, IsRequired=true, Name="position", DataFormat=DataFormat.Default)]
        public LVector3 position
        {
            get { return _position; }
            set { _position = value; }
        }

        [ProtoMember(8, IsRequired=false, Name="placeToFoothol", DataFormat=DataFormat.Default)]
        [DefaultValue(false)]
        public bool placeToFoothol
        {
            get { return _placeToFoothol; }
            set { _placeToFoothol = value; }
        }

        [ProtoMember(9, IsRequired=true, Name="startAngle", DataFormat=DataFormat.Default)]
        public LVector3 startAngle
        {
            get { return _startAngle; }
            set { _startAngle = value; }
        }

        [ProtoMember(10, IsRequired=true, Name="randomAngleRange", DataFormat=DataFormat.Default)]
        public LVector3 randomAngleRange
        {
            get { return _randomAngleRange; }
            set { _randomAngleRange = value; }
        }

        [ProtoMember(11, IsRequired=false, Name="startSpeed", DataFormat=DataFormat.FixedSize)]
        [DefaultValue(5f)]
        public float startSpeed
        {
            get { return _startSpeed; }
            set { _startSpeed = value; }
        }

        [ProtoMember(12, IsRequired=false, Name="acceleration", DataFormat=DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float acceleration
        {
            get { return _acceleration; }
            set { _acceleration = value; }
        }

        [ProtoMember(13, IsRequired=true, Name="fieldForce", DataFormat=DataFormat.Default)]
        public LVector3 fieldForce
        {
            get { return _fieldForce; }
            set { _fieldForce = value; }
        }

        /// <summary>
        /// The enum is written as its ProtoEnum number, and CURRENT_CAMP (0) is omitted as the
        /// default.
        /// </summary>
        [ProtoMember(14, IsRequired=false, Name="camp", DataFormat=DataFormat.TwosComplement)]
        [DefaultValue(LAddCustomProjectile.Camp.CURRENT_CAMP)]
        public LAddCustomProjectile.Camp camp
        {
            get { return _camp; }
            set { _camp = value; }
        }

        [ProtoMember(15, IsRequired=false, Name="bindBone", DataFormat=DataFormat.Default)]
        [DefaultValue(false)]
        public bool bindBone
        {
            get { return _bindBone; }
            set { _bindBone = value; }
        }

        [ProtoMember(16, IsRequired=false, Name="bindName", DataFormat=DataFormat.Default)]
        [DefaultValue("")]
        public string bindName
        {
            get { return _bindName; }
            set { _bindName = value; }
        }

        [ProtoMember(17, IsRequired=true, Name="eventType", DataFormat=DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through IExtensible. Passing
        /// createIfMissing true allocates extensionObject when it is absent.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// The wire values are the ProtoEnum numbers. Renumbering a member would change how already
        /// serialized data decodes.
        /// </summary>
        [ProtoContract(Name="Camp")]
        public enum Camp
        {
            [ProtoEnum(Name="CURRENT_CAMP", Value=0)]
            CURRENT_CAMP = 0,
            [ProtoEnum(Name="INVERSE_CAMP", Value=1)]
            INVERSE_CAMP = 1,
            [ProtoEnum(Name="NEUTRAL_CAMP", Value=2)]
            NEUTRAL_CAMP = 2
        }
    }
}
