/*
 * Defines protobuf-net message classes that carry per-event settings for character actions: hit
 * effects, hit screen shake, hit sounds, invincibility, jumps, jumping to a target point, marking
 * a target, camera changes and hiding the model or GUI. Each class only holds data in private
 * backing fields wrapped by properties. Their ProtoMember tags fix the wire layout, and their
 * DefaultValue attributes let the serializer leave out fields still at their defaults. Six of the
 * classes carry an eventType of LTimeEventProType marked IsRequired, so it is written even when it
 * holds its default. Every class implements IExtensible, so fields with tags it does not know are
 * kept through a read and a later write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;

namespace ActionData
{
    /// <summary>
    /// 打击特效打击数据
    /// </summary>
    [Serializable, ProtoContract(Name = @"LHitEffectData_Input")]
    public class LHitEffectData_Input : IExtensible
    {
        /// <summary>
        /// The ProtoEnum Value on each member equals the member's own number, and these numbers go
        /// on the wire, spaced by hundreds. Changing one here makes data saved under the old number
        /// read back as a different effect or fail to match.
        /// </summary>
        [ProtoContract(Name = @"HitEffectType")]
        public enum HitEffectType {
            /// <summary>
            /// Zero is both the value an unset enum field holds and the DefaultValue on
            /// commonHitEffect, so None is never written to the stream.
            /// </summary>
            [ProtoEnum(Name = @"None", Value = 0)]
            None = 0,

            //普通拳头
            [ProtoEnum(Name = @"Hit_Punch_001", Value = 100)]
            Hit_Punch_001 = 100,

            //普通剑
            [ProtoEnum(Name = @"Hit_Sword_001", Value = 200)]
            Hit_Sword_001 = 200,

            //普通刀
            [ProtoEnum(Name = @"Hit_Knife_001", Value = 300)]
            Hit_Knife_001 = 300,

            //火（火焰攻击打击特效）
            [ProtoEnum(Name = @"Hit_Fire_001", Value = 400)]
            Hit_Fire_001 = 400,

            //火花
            [ProtoEnum(Name = @"Hit_Flame_001", Value = 500)]
            Hit_Flame_001 = 500,

            //光刃
            [ProtoEnum(Name = @"Hit_Lightsaber_001", Value = 600)]
            Hit_Lightsaber_001 = 600,

            //石头
            [ProtoEnum(Name = @"Hit_Stone_001", Value = 700)]
            Hit_Stone_001 = 700,

            //冰
            [ProtoEnum(Name = @"Hit_Ice_001", Value = 800)]
            Hit_Ice_001 = 800,

            //雷剑
            [ProtoEnum(Name = @"Hit_LightningSword_001", Value = 900)]
            Hit_LightningSword_001 = 900,

            //火炸，爆炸
            [ProtoEnum(Name = @"Rls_explode_002", Value = 1000)]
            Rls_explode_002 = 1000,

            //拳头，双手
            [ProtoEnum(Name = @"Hit_Hands_001", Value = 1100)]
            Hit_Hands_001 = 1100,
        }

        /// <summary>
        /// protobuf-net builds an instance through this parameterless constructor before filling in
        /// the fields found in the stream. The field initializers below run first, which is how
        /// fields absent from the stream keep their defaults.
        /// </summary>
        public LHitEffectData_Input() {}

        /// <summary>
        /// No initializer is needed here because an enum field starts at 0, which is None and
        /// matches the DefaultValue below.
        /// </summary>
        private LHitEffectData_Input.HitEffectType _commonHitEffect;
        /// <summary>
        /// Tag 11 is the wire identity of this field, so its position among the other members and
        /// its property name do not affect the format. TwosComplement writes the enum's number as a
        /// varint, so Hit_Sword_001 goes out as 200.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name=@"commonHitEffect", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(LHitEffectData_Input.HitEffectType.None)]
        public LHitEffectData_Input.HitEffectType commonHitEffect
        {
            get { return _commonHitEffect; }
            set { _commonHitEffect = value; }
        }

        /// <summary>
        /// Starting at string.Empty, the same value as DefaultValue(""), means an empty url is
        /// skipped on write. A read without tag 1 then leaves an empty string rather than null.
        /// </summary>
        private string _url = string.Empty;
        [ProtoMember(1, IsRequired = false, Name = @"url", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// The initializer and DefaultValue must agree. The serializer skips a size of exactly 1,
        /// and the reader relies on the initializer to bring that 1 back. If the two differed, a
        /// saved 1 would read back as the initializer's value.
        /// </summary>
        private float _size = 1f;
        [ProtoMember(2, IsRequired = false, Name = @"size", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(1f)]
        public float size
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// The same rule holds here: 0.2 is both the starting value and the skipped value.
        /// FixedSize stores the float in four bytes.
        /// </summary>
        private  float _randomSize = 0.2f;
        [ProtoMember(6, IsRequired = false, Name = @"randomSize", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0.2f)]
        public float randomSize
        {
            get { return _randomSize; }
            set { _randomSize = value; }
        }

        /// <summary>
        /// lifeTime starts at 0.5 and is left out of the stream while it still equals 0.5.
        /// </summary>
        private float _lifeTime = 0.5f;
        [ProtoMember(3, IsRequired = false, Name = @"lifeTime", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0.5f)]
        public float lifeTime
        {
            get { return _lifeTime; }
            set { _lifeTime = value; }
        }

        /// <summary>
        /// angle relies on the float default of 0, matching DefaultValue(0f), so a zero angle is
        /// not written.
        /// </summary>
        private float _angle;
        [ProtoMember(4, IsRequired = false, Name = @"angle", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0f)]
        public float angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        /// <summary>
        /// randomAngle starts at 360 and uses tag 7, even though it is declared after the tag 4
        /// field.
        /// </summary>
        private float _randomAngle = 360f;
        [ProtoMember(7, IsRequired = false, Name = @"randomAngle", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(360f)]
        public float randomAngle
        {
            get { return _randomAngle; }
            set { _randomAngle = value; }
        }
        /// <summary>
        /// This holds any fields read from the stream whose tags this class does not declare. It
        /// stays null until the Extensible helper creates it.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reached only through the IExtensible interface. The
        /// helper fills extensionObject by reference, creating it when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 打击震屏数据
    /// </summary>
    [Serializable, ProtoContract(Name = @"LHitShockData_Input")]
    public class LHitShockData_Input : IExtensible
    {
        /// <summary>
        /// This parameterless constructor lets protobuf-net create the object before applying
        /// stream values over the initializers.
        /// </summary>
        public LHitShockData_Input() {}

        /// <summary>
        /// power starts at 0, matching its DefaultValue, so it is written only when set to a
        /// nonzero value.
        /// </summary>
        private float _power;
        [ProtoMember(1, IsRequired = false, Name = @"power", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0f)]
        public float power
        {
            get { return _power; }
            set { _power = value; }
        }

        private float _angle;
        [ProtoMember(2, IsRequired = false, Name = @"angle", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0f)]
        public float angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        /// <summary>
        /// time and frequency both start at 1, and each initializer matches its DefaultValue so the
        /// omitted value of 1 reads back correctly.
        /// </summary>
        private float _time = 1f;
        [ProtoMember(3, IsRequired = false, Name = @"time", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(1f)]
        public float time
        {
            get { return _time; }
            set { _time = value; }
        }

        private float _frequency = 1f;
        [ProtoMember(4, IsRequired = false, Name = @"frequency", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(1f)]
        public float frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }

        /// <summary>
        /// The default check compares exact float values. A decay of exactly 0.98 is skipped on
        /// write, while a value such as 0.9800001 is written.
        /// </summary>
        private float _decay = 0.98f;
        [ProtoMember(5, IsRequired = false, Name = @"decay", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0.98f)]
        public float decay
        {
            get { return _decay; }
            set { _decay = value; }
        }

        /// <summary>
        /// randomAngle starts true, so only a false value reaches the stream. A read without tag 6
        /// leaves it true.
        /// </summary>
        private bool _randomAngle = true;
        [ProtoMember(6, IsRequired = false, Name = @"randomAngle", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(true)]
        public bool randomAngle
        {
            get { return _randomAngle; }
            set { _randomAngle = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 打击音效
    /// </summary>
    [Serializable, ProtoContract(Name = @"LHitSoundData_Input")]
    public class LHitSoundData_Input : IExtensible
    {
        /// <summary>
        /// This parameterless constructor is the one protobuf-net uses to create instances before
        /// reading.
        /// </summary>
        public LHitSoundData_Input() {}

        /// <summary>
        /// vol uses tag 2 and starts at 0.7, the same as its DefaultValue, so 0.7 is never written.
        /// </summary>
        private float _vol = 0.7f;
        [ProtoMember(2, IsRequired = false, Name=@"vol", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0.7f)]
        public float vol
        {
            get { return _vol; }
            set { _vol = value; }
        }
        /// <summary>
        /// The list is readonly with no setter, so it is never null. On read, protobuf-net adds
        /// items to this existing instance rather than replacing it. Callers change its contents in
        /// place, and an empty list writes nothing for tag 5.
        /// </summary>
        private readonly List<string> _rateList = new List<string>();
        [ProtoMember(5, Name=@"rateList", DataFormat = DataFormat.Default)]
        public List<string> rateList { get { return _rateList; } }

        /// <summary>
        /// fileName is a repeated string field on tag 6 and follows the same get-only list pattern
        /// as rateList.
        /// </summary>
        private readonly List<string> _fileName = new List<string>();
        [ProtoMember(6, Name=@"fileName", DataFormat = DataFormat.Default)]
        public List<string> fileName { get { return _fileName; } }

        /// <summary>
        /// bankName is a repeated string field on tag 7 and also follows the same get-only list
        /// pattern.
        /// </summary>
        private readonly List<string> _bankName = new List<string>();
        [ProtoMember(7, Name=@"bankName", DataFormat = DataFormat.Default)]
        public List<string> bankName { get { return _bankName; } }

        /// <summary>
        /// Unknown tags read into this object are stored here and written back out when the object
        /// is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 无敌事件定义
    /// </summary>
    [Serializable, ProtoContract(Name = @"LInvincible")]
    public class LInvincible : IExtensible
    {
        public LInvincible() {}

        /// <summary>
        /// time starts at 0 and, like the color channels below, is skipped while it equals its
        /// DefaultValue.
        /// </summary>
        private float _time;
        [ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0f)]
        public float time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// R, G and B use tags 3 to 5, because tag 2 belongs to eventType further down. With B
        /// starting at 0.5, an untouched instance holds (0, 0, 0.5).
        /// </summary>
        private float _R;
        [ProtoMember(3, IsRequired = false, Name = @"R", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0f)]
        public float R
        {
            get { return _R; }
            set { _R = value; }
        }

        private float _G;
        [ProtoMember(4, IsRequired = false, Name = @"G", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0f)]
        public float G
        {
            get { return _G; }
            set { _G = value; }
        }

        /// <summary>
        /// If the B initializer were changed without changing DefaultValue(0.5f), a saved 0.5 would
        /// no longer read back as 0.5.
        /// </summary>
        private float _B = 0.5f;
        [ProtoMember(5, IsRequired = false, Name = @"B", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0.5f)]
        public float B
        {
            get { return _B; }
            set { _B = value; }
        }

        /// <summary>
        /// Declared last but tagged 2. IsRequired means it has no DefaultValue and is always
        /// written, including when it holds its zero value.
        /// </summary>
        private LTimeEventProType _eventType;
        [ProtoMember(2, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 跳跃事件定义
    /// </summary>
    [Serializable, ProtoContract(Name = @"LJump")]
    public class LJump : IExtensible
    {
        public LJump() {}

        /// <summary>
        /// powerRate has no initializer and relies on the float default of 0, matching
        /// DefaultValue(0f).
        /// </summary>
        private float _powerRate;
        [ProtoMember(1, IsRequired = false, Name=@"powerRate", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0f)]
        public float powerRate
        {
            get { return _powerRate; }
            set { _powerRate = value; }
        }

        /// <summary>
        /// The five string fields start at the names given in their DefaultValue attributes. Only
        /// strings that differ from those names are written, and a read fills in the defaults
        /// through these initializers.
        /// </summary>
        private string _riseType = "Jump";
        [ProtoMember(2, IsRequired = false, Name = @"riseType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("Jump")]
        public string riseType
        {
            get { return _riseType; }
            set { _riseType = value; }
        }

        private string _riseLoopType = "JumpRiseLoop";
        [ProtoMember(3, IsRequired = false, Name = @"riseLoopType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("JumpRiseLoop")]
        public string riseLoopType
        {
            get { return _riseLoopType; }
            set { _riseLoopType = value; }
        }

        private string _fallType = "JumpFall";
        [ProtoMember(4, IsRequired = false, Name = @"fallType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("JumpFall")]
        public string fallType
        {
            get { return _fallType; }
            set { _fallType = value; }
        }

        private string _fallLoopType = "JumpFallLoop";
        [ProtoMember(5, IsRequired = false, Name = @"fallLoopType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("JumpFallLoop")]
        public string fallLoopType
        {
            get { return _fallLoopType; }
            set { _fallLoopType = value; }
        }

        private string _toGroundType = "JumpLand";
        [ProtoMember(6, IsRequired = false, Name = @"toGroundType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("JumpLand")]
        public string toGroundType
        {
            get { return _toGroundType; }
            set { _toGroundType = value; }
        }

        /// <summary>
        /// In this class eventType uses tag 7, which is the tag LJumpToTarget gives to offset. The
        /// two classes share field names but do not share a wire layout.
        /// </summary>
        private LTimeEventProType _eventType;
        [ProtoMember(7, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 跳向目标点
    /// </summary>
    [Serializable, ProtoContract(Name = @"LJumpToTarget")]
    public class LJumpToTarget : IExtensible
    {
        /// <summary>
        /// This parameterless constructor lets protobuf-net create the object and apply the string
        /// defaults before reading.
        /// </summary>
        public LJumpToTarget() {}

        /// <summary>
        /// The fields from powerRate through toGroundType repeat LJump's tags, types and defaults,
        /// with tags 1 to 6.
        /// </summary>
        private float _powerRate;
        [ProtoMember(1, IsRequired = false, Name=@"powerRate", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(0f)]
        public float powerRate
        {
            get { return _powerRate; }
            set { _powerRate = value; }
        }

        private string _riseType = "Jump";
        [ProtoMember(2, IsRequired = false, Name = @"riseType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("Jump")]
        public string riseType
        {
            get { return _riseType; }
            set { _riseType = value; }
        }

        private string _riseLoopType = "JumpRiseLoop";
        [ProtoMember(3, IsRequired = false, Name = @"riseLoopType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("JumpRiseLoop")]
        public string riseLoopType
        {
            get { return _riseLoopType; }
            set { _riseLoopType = value; }
        }

        private string _fallType = "JumpFall";
        [ProtoMember(4, IsRequired = false, Name = @"fallType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("JumpFall")]
        public string fallType
        {
            get { return _fallType; }
            set { _fallType = value; }
        }

        private string _fallLoopType = "JumpFallLoop";
        [ProtoMember(5, IsRequired = false, Name = @"fallLoopType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("JumpFallLoop")]
        public string fallLoopType
        {
            get { return _fallLoopType; }
            set { _fallLoopType = value; }
        }

        private string _toGroundType = "JumpLand";
        [ProtoMember(6, IsRequired = false, Name = @"toGroundType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("JumpLand")]
        public string toGroundType
        {
            get { return _toGroundType; }
            set { _toGroundType = value; }
        }

        /// <summary>
        /// offset has no initializer and is marked IsRequired, so the serializer always tries to
        /// write it on tag 7, whatever value it holds.
        /// </summary>
        private LVector3 _offset;
        [ProtoMember(7, IsRequired = true, Name = @"offset", DataFormat = DataFormat.Default)]
        public LVector3 offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        /// <summary>
        /// eventType sits on tag 8 here, one higher than in LJump, because offset takes tag 7.
        /// </summary>
        private LTimeEventProType _eventType;
        [ProtoMember(8, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 标记锁定的敌人
    /// </summary>
    [Serializable, ProtoContract(Name = @"LMarkTarget")]
    public class LMarkTarget : IExtensible
    {
        /// <summary>
        /// A parameterless constructor is needed for protobuf-net, since this message carries only
        /// an event type.
        /// </summary>
        public LMarkTarget() {}

        /// <summary>
        /// eventType is the only declared field, on tag 1. It is required, so it is always written.
        /// </summary>
        private LTimeEventProType _eventType;
        [ProtoMember(1, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        /// <summary>
        /// Unknown fields read from the stream are kept here, as in every class in this namespace.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 修改相机
    /// </summary>
    [Serializable, ProtoContract(Name = @"LModifyCamera")]
    public class LModifyCamera : IExtensible
    {
        public LModifyCamera() {}

        /// <summary>
        /// time starts at 1, matching its DefaultValue, so a duration of exactly 1 is not written.
        /// </summary>
        private float _time = 1f;
        [ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(1f)]
        public float time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// offset and rotation are optional, with DefaultValue(null), and have no initializer. They
        /// stay null after construction unless assigned or read from the stream.
        /// </summary>
        private LVector3 _offset;
        [ProtoMember(2, IsRequired = false, Name = @"offset", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public LVector3 offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        private LVector3 _rotation;
        [ProtoMember(3, IsRequired = false, Name = @"rotation", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public LVector3 rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        /// <summary>
        /// fov starts at 13.8 and is skipped on write while it still equals that value.
        /// </summary>
        private float _fov = 13.8f;
        [ProtoMember(4, IsRequired = false, Name = @"fov", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(13.8f)]
        public float fov
        {
            get { return _fov; }
            set { _fov = value; }
        }

        /// <summary>
        /// The tags in this class jump from 4 to 6. eventType is required and is always written on
        /// tag 6.
        /// </summary>
        private LTimeEventProType _eventType;
        [ProtoMember(6, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// 改变角色视野（控制隐藏与显示模型与UI)
    /// </summary>
    [Serializable, ProtoContract(Name = @"LModifyCharacterView")]
    public class LModifyCharacterView : IExtensible
    {
        /// <summary>
        /// This parameterless constructor lets protobuf-net create the object before reading.
        /// </summary>
        public LModifyCharacterView() {}

        /// <summary>
        /// Both flags start false, matching their DefaultValue, so each is written only when set to
        /// true.
        /// </summary>
        private bool _hideModel = false;
        [ProtoMember(1, IsRequired = false, Name = @"hideModel", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(false)]
        public bool hideModel
        {
            get { return _hideModel; }
            set { _hideModel = value; }
        }

        private bool _hideGUI = false;
        [ProtoMember(2, IsRequired = false, Name = @"hideGUI", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(false)]
        public bool hideGUI
        {
            get { return _hideGUI; }
            set { _hideGUI = value; }
        }

        /// <summary>
        /// eventType is on tag 3 and required, so it is written even at its zero value.
        /// </summary>
        private LTimeEventProType _eventType;
        [ProtoMember(3, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// This explicit IExtensible member hands the extension field to protobuf-net's Extensible
        /// helper by reference.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
