/*
 * Holds the tunable settings of one hit behavior as a protobuf-net contract. It is a flat set of
 * private fields, each exposed through a plain property whose ProtoMember tag and DefaultValue
 * decide how it is written and read. Nothing is computed here: every getter returns its field, and
 * every setter stores the value unchanged without validating or clamping it. Field initializers
 * and DefaultValue attributes are kept equal, because a member equal to its default is left out of
 * the stream and an absent member keeps its initialized value when read. Tags the contract does
 * not declare are held in the extension object so they survive a read and rewrite.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace ActionData
{
    /// <summary>
    /// 
    ///             Use entity LHitBehaviorData in the server side. 
    ///             
    /// </summary>
    [Serializable, ProtoContract(Name="LHitBehaviorData_Input")]
    public class LHitBehaviorData_Input : IExtensible
    {
        /// <summary>
        /// _id starts at 0, which matches its DefaultValue, so a behavior with id 0 writes no tag 1
        /// at all.
        /// </summary>
        private int _id;
        /// <summary>
        /// _name starts as an empty string rather than null, matching DefaultValue(""), so an
        /// unnamed behavior is omitted from the stream and reads back as empty; the setter still
        /// accepts any value, null included.
        /// </summary>
        private string _name = string.Empty;
        /// <summary>
        /// A non-zero initializer such as this 1 must track the DefaultValue on its property. With
        /// both at 1, a hitTimes of 1 is skipped on write and restored from here on read. If only
        /// one of the two changed, a skipped value would come back as the other number.
        /// </summary>
        private int _hitTimes = 1;
        private int _life;
        private int _interval;
        /// <summary>
        /// Both hit depths start at 35, mirroring DefaultValue((float) 35f) on tags 5 and 6.
        /// </summary>
        private float _hitDepthIn = 35f;
        private float _hitDepthOut = 35f;
        private bool _hitLieDown;
        /// <summary>
        /// Ground power starts as (4, 0, 0) and air power as (0, 1, 0); each initializer equals the
        /// DefaultValue on its property, so these defaults cost nothing on the wire.
        /// </summary>
        private float _powerX = 4f;
        private float _powerY;
        private float _powerZ;
        private float _powerXAir;
        private float _powerYAir = 1f;
        private float _powerZAir;
        /// <summary>
        /// The six random spreads all start at 0 and use tags 70 to 75, kept apart from the main
        /// power tags 8 to 13.
        /// </summary>
        private float _powerX_Random;
        private float _powerY_Random;
        private float _powerZ_Random;
        private float _powerX_Air_Random;
        private float _powerY_Air_Random;
        private float _powerZ_Air_Random;
        private bool _isCenterPower;
        /// <summary>
        /// numbTime starts at 20 and both stop frames start at 3, again matching their DefaultValue
        /// attributes.
        /// </summary>
        private int _numbTime = 20;
        private int _numbType;
        private int _airNumbType;
        private int _hitStopFrame = 3;
        private int _bearStopFrame = 3;
        private bool _holdBearStopFrame;
        private bool _canGuard;
        private int _knockDown;
        private int _airDown;
        private int _airKnockOut;
        private bool _enforceLanden;
        private bool _enforceFlyying;
        private bool _enforceLocate;
        /// <summary>
        /// _locator gets no initializer, so it holds the default of LVector3 until it is set or
        /// read from a stream.
        /// </summary>
        private LVector3 _locator;
        /// <summary>
        /// _breakLevel starts at 1, matching DefaultValue(1) on tag 28, while the bounce and
        /// destroy levels below start at 0.
        /// </summary>
        private int _breakLevel = 1;
        private bool _gameObjectLinkHitStopFrame;
        private bool _high;
        private bool _middle;
        private bool _low;
        /// <summary>
        /// _hitTargetSwitch has no initializer, so it holds 0, which is CHARACTER and is also the
        /// property's DefaultValue.
        /// </summary>
        private LHitBehaviorData_Input.HitTargetSwitch _hitTargetSwitch;
        private int _bounceLevel;
        private int _destroyLevel;
        /// <summary>
        /// Created on demand by GetExtensionObject; it keeps any tags read from a stream that this
        /// contract does not declare.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Tag 1 is the wire identity of id. Readers match members by tag number, not by property
        /// name or declaration order, so renumbering any tag here stops data written earlier from
        /// being read into the right member. TwosComplement stores the int as a varint: ids from 0
        /// to 127 take one byte, while a negative id takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// DataFormat.Default writes a string length-prefixed in UTF-8; an empty name equals
        /// DefaultValue("") and is skipped.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// hitTimes keeps tag 3, and its setter stores zero or negative counts as given.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="hitTimes", DataFormat=DataFormat.TwosComplement), DefaultValue(1)]
        public int hitTimes
        {
            get
            {
                return this._hitTimes;
            }
            set
            {
                this._hitTimes = value;
            }
        }

        /// <summary>
        /// 
        ///             How many frames the hitBehavior's lifetime will be.
        ///             It will not be controled by it's category,its
        ///             hitTimes,if it's too long,then the target will be
        ///             hurt many times in a short frames.
        ///             
        /// </summary>
        [ProtoMember(30, IsRequired=false, Name="life", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int life
        {
            // life uses tag 30 even though it sits between tags 3 and 4 in the class; readers find
            // it by the number 30, so its position in the source has no effect on the stream.
            get
            {
                return this._life;
            }
            set
            {
                this._life = value;
            }
        }

        /// <summary>
        /// 
        ///             How many frames will pass when the
        ///             hitBehavior trigger twice.
        ///             
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="interval", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int interval
        {
            // interval is tag 4 with a default of 0. Like every int here, it is not compared with
            // life or hitTimes when it is set.
            get
            {
                return this._interval;
            }
            set
            {
                this._interval = value;
            }
        }

        /// <summary>
        /// FixedSize writes each float as four raw bytes; with DefaultValue((float) 35f), the usual
        /// depth of 35 is omitted entirely.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="hitDepthIn", DataFormat=DataFormat.FixedSize), DefaultValue((float) 35f)]
        public float hitDepthIn
        {
            get
            {
                return this._hitDepthIn;
            }
            set
            {
                this._hitDepthIn = value;
            }
        }

        /// <summary>
        /// hitDepthOut shares the default of 35 with hitDepthIn, but each one is written or skipped
        /// on its own.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="hitDepthOut", DataFormat=DataFormat.FixedSize), DefaultValue((float) 35f)]
        public float hitDepthOut
        {
            get
            {
                return this._hitDepthOut;
            }
            set
            {
                this._hitDepthOut = value;
            }
        }

        /// <summary>
        /// Booleans use DataFormat.Default and default to false, so only a true hitLieDown reaches
        /// the stream.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="hitLieDown", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool hitLieDown
        {
            get
            {
                return this._hitLieDown;
            }
            set
            {
                this._hitLieDown = value;
            }
        }

        /// <summary>
        /// 
        ///             The power apply to the hurted target.
        ///             
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="powerX", DataFormat=DataFormat.FixedSize), DefaultValue((float) 4f)]
        public float powerX
        {
            // With DefaultValue((float) 4f), a powerX of exactly 4 is not written, while 4.0001 is
            // written in full as four bytes.
            get
            {
                return this._powerX;
            }
            set
            {
                this._powerX = value;
            }
        }

        /// <summary>
        /// powerY, powerZ and the air triple at tags 9 to 13 follow the same float pattern; among
        /// them only powerYAir has a non-zero default.
        /// </summary>
        [ProtoMember(9, IsRequired=false, Name="powerY", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float powerY
        {
            get
            {
                return this._powerY;
            }
            set
            {
                this._powerY = value;
            }
        }

        [ProtoMember(10, IsRequired=false, Name="powerZ", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float powerZ
        {
            get
            {
                return this._powerZ;
            }
            set
            {
                this._powerZ = value;
            }
        }

        [ProtoMember(11, IsRequired=false, Name="powerXAir", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float powerXAir
        {
            get
            {
                return this._powerXAir;
            }
            set
            {
                this._powerXAir = value;
            }
        }

        /// <summary>
        /// powerYAir is the one air component that defaults to 1 instead of 0, matching the
        /// initializer of _powerYAir.
        /// </summary>
        [ProtoMember(12, IsRequired=false, Name="powerYAir", DataFormat=DataFormat.FixedSize), DefaultValue((float) 1f)]
        public float powerYAir
        {
            get
            {
                return this._powerYAir;
            }
            set
            {
                this._powerYAir = value;
            }
        }

        [ProtoMember(13, IsRequired=false, Name="powerZAir", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float powerZAir
        {
            get
            {
                return this._powerZAir;
            }
            set
            {
                this._powerZAir = value;
            }
        }

        /// <summary>
        /// The random members take tags 70 to 75, past the highest other tag in the class, 62. Any
        /// new member must pick a tag not already used by this contract.
        /// </summary>
        [ProtoMember(70, IsRequired=false, Name="powerX_Random", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float powerX_Random
        {
            get
            {
                return this._powerX_Random;
            }
            set
            {
                this._powerX_Random = value;
            }
        }

        [ProtoMember(71, IsRequired=false, Name="powerY_Random", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float powerY_Random
        {
            get
            {
                return this._powerY_Random;
            }
            set
            {
                this._powerY_Random = value;
            }
        }

        [ProtoMember(72, IsRequired=false, Name="powerZ_Random", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float powerZ_Random
        {
            get
            {
                return this._powerZ_Random;
            }
            set
            {
                this._powerZ_Random = value;
            }
        }

        [ProtoMember(73, IsRequired=false, Name="powerX_Air_Random", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float powerX_Air_Random
        {
            get
            {
                return this._powerX_Air_Random;
            }
            set
            {
                this._powerX_Air_Random = value;
            }
        }

        [ProtoMember(74, IsRequired=false, Name="powerY_Air_Random", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float powerY_Air_Random
        {
            get
            {
                return this._powerY_Air_Random;
            }
            set
            {
                this._powerY_Air_Random = value;
            }
        }

        [ProtoMember(75, IsRequired=false, Name="powerZ_Air_Random", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float powerZ_Air_Random
        {
            get
            {
                return this._powerZ_Air_Random;
            }
            set
            {
                this._powerZ_Air_Random = value;
            }
        }

        /// <summary>
        /// isCenterPower is a plain flag at tag 14; this class never reads it together with the
        /// power values.
        /// </summary>
        [ProtoMember(14, IsRequired=false, Name="isCenterPower", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool isCenterPower
        {
            get
            {
                return this._isCenterPower;
            }
            set
            {
                this._isCenterPower = value;
            }
        }

        /// <summary>
        /// numbTime defaults to 20, while numbType and airNumbType default to 0; all three are
        /// written as varints.
        /// </summary>
        [ProtoMember(15, IsRequired=false, Name="numbTime", DataFormat=DataFormat.TwosComplement), DefaultValue(20)]
        public int numbTime
        {
            get
            {
                return this._numbTime;
            }
            set
            {
                this._numbTime = value;
            }
        }

        [ProtoMember(16, IsRequired=false, Name="numbType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int numbType
        {
            get
            {
                return this._numbType;
            }
            set
            {
                this._numbType = value;
            }
        }

        [ProtoMember(17, IsRequired=false, Name="airNumbType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int airNumbType
        {
            get
            {
                return this._airNumbType;
            }
            set
            {
                this._airNumbType = value;
            }
        }

        /// <summary>
        /// 
        ///             The pauseframe of the hit.
        ///             
        /// </summary>
        [ProtoMember(18, IsRequired=false, Name="hitStopFrame", DataFormat=DataFormat.TwosComplement), DefaultValue(3)]
        public int hitStopFrame
        {
            // hitStopFrame and bearStopFrame both default to 3 but are separate tags, 18 and 19,
            // so each is skipped only when it alone equals 3.
            get
            {
                return this._hitStopFrame;
            }
            set
            {
                this._hitStopFrame = value;
            }
        }

        /// <summary>
        /// 
        ///             The pauseframe of the hit.
        ///             
        /// </summary>
        [ProtoMember(19, IsRequired=false, Name="bearStopFrame", DataFormat=DataFormat.TwosComplement), DefaultValue(3)]
        public int bearStopFrame
        {
            get
            {
                return this._bearStopFrame;
            }
            set
            {
                this._bearStopFrame = value;
            }
        }

        /// <summary>
        /// holdBearStopFrame uses tag 31, next to the 30 of life, rather than a number after the 19
        /// of bearStopFrame.
        /// </summary>
        [ProtoMember(31, IsRequired=false, Name="holdBearStopFrame", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool holdBearStopFrame
        {
            get
            {
                return this._holdBearStopFrame;
            }
            set
            {
                this._holdBearStopFrame = value;
            }
        }

        /// <summary>
        /// 
        ///             If this hitBehavior could be guard.
        ///             
        /// </summary>
        [ProtoMember(20, IsRequired=false, Name="canGuard", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool canGuard
        {
            get
            {
                return this._canGuard;
            }
            set
            {
                this._canGuard = value;
            }
        }

        /// <summary>
        /// 
        ///             If the hited target need to knockDown.
        ///             Frames of the recover of the hited target.
        ///             
        /// </summary>
        [ProtoMember(21, IsRequired=false, Name="knockDown", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int knockDown
        {
            // knockDown, airDown and airKnockOut are ints at tags 21 to 23 with a default of 0, so
            // a zero value is never written.
            get
            {
                return this._knockDown;
            }
            set
            {
                this._knockDown = value;
            }
        }

        /// <summary>
        /// 
        ///             Frames of the lie on the ground.
        ///             
        /// </summary>
        [ProtoMember(22, IsRequired=false, Name="airDown", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int airDown
        {
            get
            {
                return this._airDown;
            }
            set
            {
                this._airDown = value;
            }
        }

        [ProtoMember(23, IsRequired=false, Name="airKnockOut", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int airKnockOut
        {
            get
            {
                return this._airKnockOut;
            }
            set
            {
                this._airKnockOut = value;
            }
        }

        /// <summary>
        /// 
        ///             Enforce the hited target landen.
        ///             
        /// </summary>
        [ProtoMember(24, IsRequired=false, Name="enforceLanden", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool enforceLanden
        {
            get
            {
                return this._enforceLanden;
            }
            set
            {
                this._enforceLanden = value;
            }
        }

        /// <summary>
        /// 
        ///             Enforce the hited target flyyingat last.
        ///             
        /// </summary>
        [ProtoMember(25, IsRequired=false, Name="enforceFlyying", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool enforceFlyying
        {
            get
            {
                return this._enforceFlyying;
            }
            set
            {
                this._enforceFlyying = value;
            }
        }

        /// <summary>
        /// enforceLocate and locator sit at tags 26 and 27. This class does not tie them together,
        /// so either one can be set without the other.
        /// </summary>
        [ProtoMember(26, IsRequired=false, Name="enforceLocate", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool enforceLocate
        {
            get
            {
                return this._enforceLocate;
            }
            set
            {
                this._enforceLocate = value;
            }
        }

        /// <summary>
        /// DefaultValue((string) null) declares a null default for this LVector3 member, so a
        /// locator that is still unset counts as the default when written.
        /// </summary>
        [ProtoMember(27, IsRequired=false, Name="locator", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public LVector3 locator
        {
            get
            {
                return this._locator;
            }
            set
            {
                this._locator = value;
            }
        }

        /// <summary>
        /// breakLevel defaults to 1 while bounceLevel and destroyLevel default to 0, so a
        /// breakLevel of 0 is written rather than skipped.
        /// </summary>
        [ProtoMember(28, IsRequired=false, Name="breakLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(1)]
        public int breakLevel
        {
            get
            {
                return this._breakLevel;
            }
            set
            {
                this._breakLevel = value;
            }
        }

        [ProtoMember(29, IsRequired=false, Name="gameObjectLinkHitStopFrame", DataFormat=DataFormat.Default), DefaultValue(false)]
        public bool gameObjectLinkHitStopFrame
        {
            get
            {
                return this._gameObjectLinkHitStopFrame;
            }
            set
            {
                this._gameObjectLinkHitStopFrame = value;
            }
        }

        /// <summary>
        /// high, middle and low are three independent flags at tags 51 to 53; no member here stops
        /// all three from being true, or all from being false.
        /// </summary>
        [ProtoMember(51, IsRequired=false, Name="high", DataFormat=DataFormat.Default), DefaultValue(false)]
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

        [ProtoMember(52, IsRequired=false, Name="middle", DataFormat=DataFormat.Default), DefaultValue(false)]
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

        [ProtoMember(53, IsRequired=false, Name="low", DataFormat=DataFormat.Default), DefaultValue(false)]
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
        /// The enum is written as a varint of its value, and CHARACTER (0) is the default, so only
        /// PROJECTILE or ALL adds bytes.
        /// </summary>
        [ProtoMember(60, IsRequired=false, Name="hitTargetSwitch", DataFormat=DataFormat.TwosComplement), DefaultValue(LHitBehaviorData_Input.HitTargetSwitch.CHARACTER)]
        public LHitBehaviorData_Input.HitTargetSwitch hitTargetSwitch
        {
            get
            {
                return this._hitTargetSwitch;
            }
            set
            {
                this._hitTargetSwitch = value;
            }
        }

        /// <summary>
        /// bounceLevel (61) and destroyLevel (62) share their names with members of
        /// LHitBoxGroupInput, which carries them at tags 31 and 32 instead.
        /// </summary>
        [ProtoMember(61, IsRequired=false, Name="bounceLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

        [ProtoMember(62, IsRequired=false, Name="destroyLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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
        /// This explicit IExtensible member is what protobuf-net calls. Passing the field by ref
        /// lets Extensible create the store on first need when createIfMissing is true; otherwise
        /// it returns whatever is already there, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The ProtoEnum values 0, 1 and 2 follow the members' declaration order, so the C# values
        /// and the wire values agree. ALL is a separate third value, not a flag combination of the
        /// other two.
        /// </summary>
        [ProtoContract(Name="HitTargetSwitch")]
        public enum HitTargetSwitch
        {
            [ProtoEnum(Name="CHARACTER", Value=0)]
            CHARACTER,
            [ProtoEnum(Name="PROJECTILE", Value=1)]
            PROJECTILE,
            [ProtoEnum(Name="ALL", Value=2)]
            ALL
        }
    }
}
