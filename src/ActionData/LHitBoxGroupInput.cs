/*
 * Describes a group of hit-box cells, together with the settings shared by the whole group, as a
 * protobuf-net contract of plain properties. The cells live in a readonly list that is created
 * with the object and has no setter, so the list instance is never replaced; it only gains items.
 * Each scalar field's initializer matches its DefaultValue, so defaults are omitted on write and
 * restored on read, while localPosition and localScale are required and have no default. Tag
 * numbers do not follow declaration order: campTestType is tag 13 although it is declared fourth.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace ActionData
{
    [Serializable, ProtoContract(Name="LHitBoxGroupInput")]
    public class LHitBoxGroupInput : IExtensible
    {
        /// <summary>
        /// _campTestType has no initializer, so it holds 0, which is ENEMY and is also the
        /// property's DefaultValue.
        /// </summary>
        private LHitBoxGroupInput.CampTestType _campTestType;
        private float _minActionTime;
        private int _severId;
        private int _hitId;
        private LVector3 _localPosition;
        private string _hitBoxName = string.Empty;
        private bool _isAttackbox;
        private bool _isHurtbox;
        private int _endureLevel;
        /// <summary>
        /// _maxActionTime starts at 1 and _minActionTime at 0, matching DefaultValue on tags 5 and
        /// 4; a group with min 0 and max 1 writes neither tag.
        /// </summary>
        private float _maxActionTime = 1f;
        /// <summary>
        /// The list is readonly and created here, so it exists from construction. Deserializing
        /// into an existing instance appends cells to whatever the list already holds.
        /// </summary>
        private readonly List<LHitBoxCellInput> _hitBoxCellInputList = new List<LHitBoxCellInput>();
        private LVector3 _localScale;
        private bool _high;
        private bool _middle;
        private bool _low;
        /// <summary>
        /// _isAllRange starts false, and no member of this class links it to high, middle or low.
        /// </summary>
        private bool _isAllRange;
        private int _bounceLevel;
        private int _destroyLevel;
        private IExtension extensionObject;

        /// <summary>
        /// 
        ///             For ui editor.
        ///             
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="hitBoxName", DataFormat=DataFormat.Default), DefaultValue("")]
        public string hitBoxName
        {
            get
            {
                return this._hitBoxName;
            }
            set
            {
                this._hitBoxName = value;
            }
        }

        /// <summary>
        /// isAttackbox and isHurtbox are separate flags, and no member here checks them against
        /// each other, so a group may set both or neither.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="isAttackbox", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool isAttackbox
        {
            get
            {
                return this._isAttackbox;
            }
            set
            {
                this._isAttackbox = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="isHurtbox", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool isHurtbox
        {
            get
            {
                return this._isHurtbox;
            }
            set
            {
                this._isHurtbox = value;
            }
        }

        /// <summary>
        /// The tag 13 of campTestType lies past the 11 of localScale; a reader matches the number
        /// on the wire, not the order in the source.
        /// </summary>
        [ProtoMember(13, IsRequired=false, Name="campTestType", DataFormat=DataFormat.TwosComplement), DefaultValue(LHitBoxGroupInput.CampTestType.ENEMY)]
        public LHitBoxGroupInput.CampTestType campTestType
        {
            get
            {
                return this._campTestType;
            }
            set
            {
                this._campTestType = value;
            }
        }

        /// <summary>
        /// 
        ///             In what percentage the hitbox will be effective.
        ///             
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="minActionTime", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float minActionTime
        {
            // The setters do not compare minActionTime with maxActionTime; each value is stored
            // exactly as given.
            get
            {
                return this._minActionTime;
            }
            set
            {
                this._minActionTime = value;
            }
        }

        /// <summary>
        /// 
        ///             In what percentage the hitbox will be effective.
        ///             
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="maxActionTime", DataFormat=DataFormat.FixedSize), DefaultValue((float) 1f)]
        public float maxActionTime
        {
            get
            {
                return this._maxActionTime;
            }
            set
            {
                this._maxActionTime = value;
            }
        }

        /// <summary>
        /// 
        ///             For server file.
        ///             
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="severId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int severId
        {
            // severId and hitId are varint ints at tags 6 and 7 with a default of 0, so an id of 0
            // writes nothing.
            get
            {
                return this._severId;
            }
            set
            {
                this._severId = value;
            }
        }

        /// <summary>
        /// 
        ///             The hitBehavior id that the attackbox compared to.
        ///             
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="hitId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int hitId
        {
            get
            {
                return this._hitId;
            }
            set
            {
                this._hitId = value;
            }
        }

        /// <summary>
        /// localPosition and localScale are IsRequired=true and have no DefaultValue, unlike every
        /// other scalar member here.
        /// </summary>
        [ProtoMember(8, IsRequired=true, Name="localPosition", DataFormat=DataFormat.Default)]
        public LVector3 localPosition
        {
            get
            {
                return this._localPosition;
            }
            set
            {
                this._localPosition = value;
            }
        }

        /// <summary>
        /// The list member has no setter and no DefaultValue. protobuf-net fills it through the
        /// getter, each cell is written as a repeated tag 9 entry, and an empty list writes
        /// nothing.
        /// </summary>
        [ProtoMember(9, Name="hitBoxCellInputList", DataFormat=DataFormat.Default)]
        public List<LHitBoxCellInput> hitBoxCellInputList
        {
            get
            {
                return this._hitBoxCellInputList;
            }
        }

        /// <summary>
        /// endureLevel sits at tag 10 and defaults to 0.
        /// </summary>
        [ProtoMember(10, IsRequired=false, Name="endureLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int endureLevel
        {
            get
            {
                return this._endureLevel;
            }
            set
            {
                this._endureLevel = value;
            }
        }

        [ProtoMember(11, IsRequired=true, Name="localScale", DataFormat=DataFormat.Default)]
        public LVector3 localScale
        {
            get
            {
                return this._localScale;
            }
            set
            {
                this._localScale = value;
            }
        }

        /// <summary>
        /// Here high, middle and low use tags 21 to 23, while the hit behavior contract uses 51 to
        /// 53 for the same names; each contract reads only its own numbers.
        /// </summary>
        [ProtoMember(21, IsRequired=false, Name="high", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool high
        {
            get
            {
                return this._high;
            }
            set
            {
                this._high = value;
            }
        }

        [ProtoMember(22, IsRequired=false, Name="middle", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool middle
        {
            get
            {
                return this._middle;
            }
            set
            {
                this._middle = value;
            }
        }

        [ProtoMember(23, IsRequired=false, Name="low", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool low
        {
            get
            {
                return this._low;
            }
            set
            {
                this._low = value;
            }
        }

        /// <summary>
        /// isAllRange jumps to tag 25, so this contract leaves tag 24 unused.
        /// </summary>
        [ProtoMember(25, IsRequired=false, Name="isAllRange", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool isAllRange
        {
            get
            {
                return this._isAllRange;
            }
            set
            {
                this._isAllRange = value;
            }
        }

        /// <summary>
        /// bounceLevel and destroyLevel default to 0 and sit at tags 31 and 32.
        /// </summary>
        [ProtoMember(31, IsRequired=false, Name="bounceLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int bounceLevel
        {
            get
            {
                return this._bounceLevel;
            }
            set
            {
                this._bounceLevel = value;
            }
        }

        [ProtoMember(32, IsRequired=false, Name="destroyLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int destroyLevel
        {
            get
            {
                return this._destroyLevel;
            }
            set
            {
                this._destroyLevel = value;
            }
        }

        /// <summary>
        /// Returns the store of undeclared tags, creating it only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The wire values 0 to 3 follow declaration order. ENEMY at 0 is both the field's initial
        /// value and the DefaultValue, so ENEMY groups write no tag 13.
        /// </summary>
        [ProtoContract(Name="CampTestType")]
        public enum CampTestType
        {
            [ProtoEnum(Name="ENEMY", Value=0)]
            ENEMY,
            [ProtoEnum(Name="CURRENT", Value=1)]
            CURRENT,
            [ProtoEnum(Name="BOTH", Value=2)]
            BOTH,
            [ProtoEnum(Name="SELF", Value=3)]
            SELF
        }
    }
}
