/*
 * A protobuf-net data contract that holds a character model's tuning values (gravity, lie-down
 * timing, speed rates, size, jump, flying height, collider and barrier boxes, type flags and
 * layer) plus nested lists of sub-characters, stances and combo links. Each property only reads or
 * writes its backing field, with no validation or derived values. The ProtoMember tag numbers
 * define the wire format, so changing a tag breaks data written earlier. The collections are
 * get-only and created with the object, so protobuf-net adds decoded items into those existing
 * lists. Every class here implements IExtensible, so fields the contract does not know are kept in
 * extensionObject and written back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ActionData
{
    [ProtoContract(Name       = @"LCharacterModelData")]
    [Serializable]
    public class LCharacterModelData : IExtensible
    {
        private float _gravityRate;
        private float _lieTime;
        private float _lieTimeRate;
        private int _movePoint;

        private float _moveSpeedRate;
        private float _attackSpeedRate;
        private float _spellSpeedRate;
        private int _height;
        private float _weight;
        private float _jumpPower;
        private float _jumpPowerRate;
        private float _scale;
        private float _flyingHeight;
        private bool _modifyAvaterRotation;
        private LVector3 _colliderCenter;
        private LVector3 _colliderSize;
        /// <summary>
        /// Box centers and sizes are stored as two separate lists, and nothing in this class ties
        /// their lengths together.
        /// </summary>
        private readonly List<LVector3> _barrierBoxCenters = new List<LVector3>();
        private readonly List<LVector3> _barrierBoxSize = new List<LVector3>();
        
        private bool _isFlying;
        private bool _isVoidBody;

        private bool _isBuilding;
        private bool _isBarrier;
        /// <summary>
        /// Starts as the empty string to match the DefaultValue("") on layer, so a new object's
        /// layer is skipped on write and an absent field reads back as the same value.
        /// </summary>
        private string _layer = string.Empty;

        private readonly List<LSubCharacterData> _subCharacterList = new List<LSubCharacterData>();
        private readonly List<LStanceData> _stanceDataList = new List<LStanceData>();
        private readonly List<LComboLinkData> _comboLinkDatas = new List<LComboLinkData>();

        /// <summary>
        /// Holds field data this contract does not declare. Extensible.GetExtensionObject only
        /// creates it when asked with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// IsRequired is true, so the value is written even when it is 0. FixedSize stores the
        /// float as four bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"gravityRate", DataFormat = DataFormat.FixedSize)]
        public float gravityRate
        {
            get { return _gravityRate; }
            set { _gravityRate = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"lieTime", DataFormat = DataFormat.FixedSize)]
        public float lieTime
        {
            get { return _lieTime; }
            set { _lieTime = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"lieTimeRate", DataFormat = DataFormat.FixedSize)]
        public float lieTimeRate
        {
            get { return _lieTimeRate; }
            set { _lieTimeRate = value; }
        }

        /// <summary>
        /// With TwosComplement the int is written as a plain varint, so 1 takes one byte on the
        /// wire but -1 takes ten.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"movePoint", DataFormat = DataFormat.TwosComplement)]
        public int movePoint
        {
            get { return _movePoint; }
            set { _movePoint = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"moveSpeedRate", DataFormat = DataFormat.FixedSize)]
        public float moveSpeedRate
        {
            get { return _moveSpeedRate; }
            set { _moveSpeedRate = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"attackSpeedRate", DataFormat = DataFormat.FixedSize)]
        public float attackSpeedRate
        {
            get { return _attackSpeedRate; }
            set { _attackSpeedRate = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"spellSpeedRate", DataFormat = DataFormat.FixedSize)]
        public float spellSpeedRate
        {
            get { return _spellSpeedRate; }
            set { _spellSpeedRate = value; }
        }

        [ProtoMember(8, IsRequired = true, Name = @"height", DataFormat = DataFormat.TwosComplement)]
        public int height
        {
            get { return _height; }
            set { _height = value; }
        }

        [ProtoMember(9, IsRequired = true, Name = @"weight", DataFormat = DataFormat.FixedSize)]
        public float weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        [ProtoMember(10, IsRequired = true, Name = @"jumpPower", DataFormat = DataFormat.FixedSize)]
        public float jumpPower
        {
            get { return _jumpPower; }
            set { _jumpPower = value; }
        }

        [ProtoMember(11, IsRequired = true, Name = @"jumpPowerRate", DataFormat = DataFormat.FixedSize)]
        public float jumpPowerRate
        {
            get { return _jumpPowerRate; }
            set { _jumpPowerRate = value; }
        }

        [ProtoMember(12, IsRequired = true, Name = @"scale", DataFormat = DataFormat.FixedSize)]
        public float scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        [ProtoMember(13, IsRequired = true, Name = @"flyingHeight", DataFormat = DataFormat.FixedSize)]
        public float flyingHeight
        {
            get { return _flyingHeight; }
            set { _flyingHeight = value; }
        }

        /// <summary>
        /// A bool with the default format is written as a varint of 0 or 1, and IsRequired means
        /// false is still written.
        /// </summary>
        [ProtoMember(14, IsRequired = true, Name = @"modifyAvaterRotation", DataFormat = DataFormat.Default)]
        public bool modifyAvaterRotation
        {
            get { return _modifyAvaterRotation; }
            set { _modifyAvaterRotation = value; }
        }

        /// <summary>
        /// This is an optional nested message. A null value writes nothing, and if the field is
        /// absent the property stays null after reading, so callers must check for null before
        /// using it.
        /// </summary>
        [ProtoMember(20, IsRequired = false, Name = @"colliderCenter", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public LVector3 colliderCenter
        {
            get { return _colliderCenter; }
            set { _colliderCenter = value; }
        }

        [ProtoMember(21, IsRequired = false, Name = @"colliderSize", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public LVector3 colliderSize
        {
            get { return _colliderSize; }
            set { _colliderSize = value; }
        }

        /// <summary>
        /// A repeated field with no setter. Reading into an object that already has items appends
        /// to them rather than replacing them.
        /// </summary>
        [ProtoMember(22, Name = @"barrierBoxCenters", DataFormat = DataFormat.Default)]
        public List<LVector3> barrierBoxCenters
        {
            get { return _barrierBoxCenters; }
        }

        [ProtoMember(23, Name = @"barrierBoxSize", DataFormat = DataFormat.Default)]
        public List<LVector3> barrierBoxSize
        {
            get { return _barrierBoxSize; }
        }
        
        /// <summary>
        /// The flags use tags 51 to 55. They are required, so false is written explicitly.
        /// </summary>
        [ProtoMember(51, IsRequired = true, Name = @"isFlying", DataFormat = DataFormat.Default)]
        public bool isFlying
        {
            get { return _isFlying; }
            set { _isFlying = value; }
        }

        [ProtoMember(52, IsRequired = true, Name = @"isVoidBody", DataFormat = DataFormat.Default)]
        public bool isVoidBody
        {
            get { return _isVoidBody; }
            set { _isVoidBody = value; }
        }

        [ProtoMember(53, IsRequired = true, Name = @"isBuilding", DataFormat = DataFormat.Default)]
        public bool isBuilding
        {
            get { return _isBuilding; }
            set { _isBuilding = value; }
        }

        [ProtoMember(54, IsRequired = true, Name = @"isBarrier", DataFormat = DataFormat.Default)]
        public bool isBarrier
        {
            get { return _isBarrier; }
            set { _isBarrier = value; }
        }

        /// <summary>
        /// This field is optional with a default of "", so an empty layer is left off the wire.
        /// </summary>
        [ProtoMember(55, IsRequired = false, Name = @"layer", DataFormat = DataFormat.Default), DefaultValue("")]
        public string layer
        {
            get { return _layer; }
            set { _layer = value; }
        }

        /// <summary>
        /// The nested lists at tags 61 to 63 behave like the barrier lists: they are never null,
        /// and decoded items are added to the existing instance.
        /// </summary>
        [ProtoMember(61, Name = @"subCharacterList", DataFormat = DataFormat.Default)]
        public List<LSubCharacterData> subCharacterList
        {
            get { return _subCharacterList; }
        }

        [ProtoMember(62, Name = @"stanceDataList", DataFormat = DataFormat.Default)]
        public List<LStanceData> stanceDataList
        {
            get { return _stanceDataList; }
        }

        [ProtoMember(63, Name = @"comboLinkDatas", DataFormat = DataFormat.Default)]
        public List<LComboLinkData> comboLinkDatas
        {
            get { return _comboLinkDatas; }
        }

        /// <summary>
        /// The explicit interface implementation keeps this hook off the public surface. When
        /// createIfMissing is false and no unknown fields were read, it may return null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Enum values are written as their numbers. ALL is 9999, which a TwosComplement varint
        /// stores in two bytes because 9999 is below 16384, while values 0 to 4 need one byte.
        /// </summary>
        [ProtoContract(Name = @"CharacterGroupLinkerType")]
        public enum CharacterGroupLinkerType
        {

            [ProtoEnum(Name = @"NONE", Value = 0)] NONE = 0,
            [ProtoEnum(Name = @"POSITION", Value = 1)] POSITION = 1,
            [ProtoEnum(Name = @"ACTION", Value = 2)] ACTION = 2,
            [ProtoEnum(Name = @"FOLLOW", Value = 3)] FOLLOW = 3,
            [ProtoEnum(Name = @"SKILL_NODE", Value = 4)] SKILL_NODE = 4,
            [ProtoEnum(Name = @"ALL", Value = 9999)] ALL = 9999,
        }

        /// <summary>
        /// Links a sub-character to the main one with a link type and an optional offset vector.
        /// </summary>
        [ProtoContract(Name = @"LSubCharacterLinkerData")]
        [Serializable]
        public class LSubCharacterLinkerData : IExtensible
        {
            private CharacterGroupLinkerType _linkType;
            private LVector3 _offset;
            private IExtension extensionObject;

            /// <summary>
            /// Because linkType is required, NONE (0) is still written rather than omitted.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = @"linkType", DataFormat = DataFormat.TwosComplement)]
            public CharacterGroupLinkerType linkType
            {
                get { return _linkType; }
                set { _linkType = value; }
            }

            /// <summary>
            /// Left null when it was never set or is absent from the data, so callers must check
            /// for null before reading its coordinates.
            /// </summary>
            [ProtoMember(10, IsRequired = false, Name = @"offset", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public LVector3 offset
            {
                get { return _offset; }
                set { _offset = value; }
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Names a sub-character model and lists the links that attach it.
        /// </summary>
        [ProtoContract(Name = @"LSubCharacterData")]
        [Serializable]
        public class LSubCharacterData : IExtensible
        {
            private string _modelName;

            /// <summary>
            /// Get-only like the outer lists; decoded links are added into this instance.
            /// </summary>
            private readonly List<LSubCharacterLinkerData> _links = new List<LSubCharacterLinkerData>();
            private IExtension extensionObject;

            [ProtoMember(1, IsRequired = true, Name = @"modelName", DataFormat = DataFormat.Default)]
            public string modelName
            {
                get { return _modelName; }
                set { _modelName = value; }
            }

            [ProtoMember(2, Name = @"links", DataFormat = DataFormat.Default)]
            public List<LSubCharacterLinkerData> links
            {
                get { return _links; }
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
        
        /// <summary>
        /// Carries only a stance name, stored at tag 1.
        /// </summary>
        [ProtoContract(Name = @"LStanceData")]
        [Serializable]
        public class LStanceData : IExtensible
        {
            private string _stanceName;
            private IExtension extensionObject;

            [ProtoMember(1, IsRequired = true, Name = @"stanceName", DataFormat = DataFormat.Default)]
            public string stanceName
            {
                get { return _stanceName; }
                set { _stanceName = value; }
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Describes a combo entry: the combo key, the ground and air action names, a priority and
        /// a frame extension.
        /// </summary>
        [ProtoContract(Name = @"LComboLinkData")]
        [Serializable]
        public class LComboLinkData : IExtensible
        {
            private string _combo;

            /// <summary>
            /// These are initialised to "" to match their DefaultValue attributes, so unset names
            /// are neither written nor read back as null.
            /// </summary>
            private string _groundAction = string.Empty;
            private string _airAction = string.Empty;
            private int _priority;

            private int _extendFrame;
            private IExtension extensionObject;

            [ProtoMember(1, IsRequired = true, Name = @"combo", DataFormat = DataFormat.Default)]
            public string combo
            {
                get { return _combo; }
                set { _combo = value; }
            }

            [ProtoMember(2, IsRequired = false, Name = @"groundAction", DataFormat = DataFormat.Default), DefaultValue("")]
            public string groundAction
            {
                get { return _groundAction; }
                set { _groundAction = value; }
            }

            [ProtoMember(3, IsRequired = false, Name = @"airAction", DataFormat = DataFormat.Default), DefaultValue("")]
            public string airAction
            {
                get { return _airAction; }
                set { _airAction = value; }
            }

            /// <summary>
            /// Priority and extendFrame default to 0. A value of 0 is omitted on write and restored
            /// as 0 when the field is absent.
            /// </summary>
            [ProtoMember(4, IsRequired = false, Name = @"priority", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
            public int priority
            {
                get { return _priority; }
                set { _priority = value; }
            }

            [ProtoMember(5, IsRequired = false, Name = @"extendFrame", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
            public int extendFrame
            {
                get { return _extendFrame; }
                set { _extendFrame = value; }
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
