/*
 * Carries the settings for a camera shake as a protobuf-net message: ranges, intervals,
 * acceleration speeds, angle limits, scaling and offset bounds, plus a required event type. Only
 * eventType is required; every other member has a field value that matches its DefaultValue
 * attribute, so a new instance and one read from a message that leaves those fields out hold the
 * same values.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ActionData
{
    [ProtoContract(Name = @"LShakeCamera")]
    [Serializable]
    public class LShakeCamera : IExtensible
    {
        /// <summary>
        /// The initializer must stay equal to the DefaultValue on shakeRange: protobuf-net skips
        /// writing a value equal to the attribute, so with an initializer of 0.1 and an attribute
        /// of, say, 0.2, a stored 0.2 would be left out and read back as 0.1.
        /// </summary>
        private float _shakeRange = (float) 0.1;
        private float _shakeInterval = (float) 0.015;
        private float _shakeRangeAccSpeed = (float) -1;
        private float _firstMinAngle = (float) 0;
        private float _firstMaxAngle = (float) 360;
        private float _scale = (float) 1;
        private bool _isDoubleSidedAngle = true;
        /// <summary>
        /// minAngle has no initializer, so it starts at 0, which matches its DefaultValue of 0; the
        /// same holds for every other field here without one.
        /// </summary>
        private float _minAngle;
        private float _maxAngle = (float) 360;
        private bool _shakeUI;
        private float _cScaleRange;
        private float _scaleInterval;
        private float _scaleAccSpeed;
        private bool _isFirstMaxRange = true;
        private LTimeEventProType _eventType;
        private float _shakeAccInterval;
        /// <summary>
        /// The setters accept any float, so keeping shakeOffsetMin below shakeOffsetMax, and each
        /// min angle below its max, is up to whoever fills the message.
        /// </summary>
        private float _shakeOffsetMax = (float) 1.1;
        private float _shakeOffsetMin = (float) 0.9;

        /// <summary>
        /// Tag numbers, not property names, identify members on the wire, so changing a tag here
        /// breaks reading data already written; the tags in this class are all unique.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"shakeRange", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 0.1)]
        public float shakeRange
        {
            get { return _shakeRange; }
            set { _shakeRange = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"shakeInterval", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 0.015)]
        public float shakeInterval
        {
            get { return _shakeInterval; }
            set { _shakeInterval = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"shakeRangeAccSpeed", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) -1)]
        public float shakeRangeAccSpeed
        {
            get { return _shakeRangeAccSpeed; }
            set { _shakeRangeAccSpeed = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"firstMinAngle", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 0)]
        public float firstMinAngle
        {
            get { return _firstMinAngle; }
            set { _firstMinAngle = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"firstMaxAngle", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 360)]
        public float firstMaxAngle
        {
            get { return _firstMaxAngle; }
            set { _firstMaxAngle = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"scale", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 1)]
        public float scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        /// <summary>
        /// The default format writes a bool as a varint of 0 or 1; with DefaultValue(true), only
        /// false is actually written for this member.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"isDoubleSidedAngle", DataFormat = DataFormat.Default)]
        [DefaultValue(true)]
        public bool isDoubleSidedAngle
        {
            get { return _isDoubleSidedAngle; }
            set { _isDoubleSidedAngle = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"minAngle", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 0)]
        public float minAngle
        {
            get { return _minAngle; }
            set { _minAngle = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"maxAngle", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 360)]
        public float maxAngle
        {
            get { return _maxAngle; }
            set { _maxAngle = value; }
        }

        /// <summary>
        /// With DefaultValue(false), shakeUI is written only when set to true.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"shakeUI", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool shakeUI
        {
            get { return _shakeUI; }
            set { _shakeUI = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = @"cScaleRange", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 0)]
        public float cScaleRange
        {
            get { return _cScaleRange; }
            set { _cScaleRange = value; }
        }

        [ProtoMember(14, IsRequired = false, Name = @"scaleInterval", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 0)]
        public float scaleInterval
        {
            get { return _scaleInterval; }
            set { _scaleInterval = value; }
        }

        [ProtoMember(15, IsRequired = false, Name = @"scaleAccSpeed", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 0)]
        public float scaleAccSpeed
        {
            get { return _scaleAccSpeed; }
            set { _scaleAccSpeed = value; }
        }

        [ProtoMember(16, IsRequired = false, Name = @"isFirstMaxRange", DataFormat = DataFormat.Default)]
        [DefaultValue(true)]
        public bool isFirstMaxRange
        {
            get { return _isFirstMaxRange; }
            set { _isFirstMaxRange = value; }
        }

        /// <summary>
        /// Required, so eventType is written even when it holds its default value.
        /// </summary>
        [ProtoMember(17, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        [ProtoMember(19, IsRequired = false, Name = @"shakeAccInterval", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 0)]
        public float shakeAccInterval
        {
            get { return _shakeAccInterval; }
            set { _shakeAccInterval = value; }
        }

        [ProtoMember(20, IsRequired = false, Name = @"shakeOffsetMax", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 1.1)]
        public float shakeOffsetMax
        {
            get { return _shakeOffsetMax; }
            set { _shakeOffsetMax = value; }
        }

        [ProtoMember(21, IsRequired = false, Name = @"shakeOffsetMin", DataFormat = DataFormat.FixedSize)]
        [DefaultValue((float) 0.9)]
        public float shakeOffsetMin
        {
            get { return _shakeOffsetMin; }
            set { _shakeOffsetMin = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Keeps fields whose tags this class does not declare, such as 10, 11 or 18, so they
        /// survive being read and written back; the holder is created only when createIfMissing is
        /// true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
