/*
 * Holds the serialized settings of one auto-move event: speed and acceleration on each axis, a
 * rate with its on/off flag, a required event type and a body-move flag, all mapped by
 * protobuf-net. Every property wraps its field with no checks, so any float, negatives and NaN
 * included, is kept as given. An optional member that equals its DefaultValue is left out when
 * written and falls back to its field initializer when read, so each initializer has to match its
 * attribute. The tag numbers, not the property names, identify each member in stored data.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ActionData
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="LAutoMove")]
	public class LAutoMove : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Speeds and accelerations (tags 1 to 6) are FixedSize, so each float that is written
		/// takes four bytes on the wire. A value of 0 equals the default and is not written at all.
		/// </summary>
		private float _speedX = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="speedX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float speedX
		{
			get { return _speedX; }
			set { _speedX = value; }
		}

		private float _speedY = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="speedY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float speedY
		{
			get { return _speedY; }
			set { _speedY = value; }
		}

		private float _speedZ = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="speedZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float speedZ
		{
			get { return _speedZ; }
			set { _speedZ = value; }
		}

		private float _accelerationX = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="accelerationX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float accelerationX
		{
			get { return _accelerationX; }
			set { _accelerationX = value; }
		}

		private float _accelerationY = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="accelerationY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float accelerationY
		{
			get { return _accelerationY; }
			set { _accelerationY = value; }
		}

		private float _accelerationZ = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name="accelerationZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float accelerationZ
		{
			get { return _accelerationZ; }
			set { _accelerationZ = value; }
		}

		/// <summary>
		/// rate starts at 1 rather than 0. A stored 1 is omitted on write and the initializer gives
		/// 1 back on read. Changing only the initializer or only the attribute would make an
		/// omitted rate come back as a different number.
		/// </summary>
		private float _rate = (float)1;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute((float)1)]
		public float rate
		{
			get { return _rate; }
			set { _rate = value; }
		}

		private bool _useSpeedRate = default(bool);
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="useSpeedRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool useSpeedRate
		{
			get { return _useSpeedRate; }
			set { _useSpeedRate = value; }
		}

		/// <summary>
		/// IsRequired puts eventType on the wire every time, even when it holds the enum's zero
		/// value, which is why it carries no DefaultValue.
		/// </summary>
		private LTimeEventProType _eventType;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LTimeEventProType eventType
		{
			get { return _eventType; }
			set { _eventType = value; }
		}

		private bool _isBodyMove;
		/// <summary>
		/// Tag 21 leaves a gap after tag 9. Tags are what stored data refers to, so renumbering
		/// this or any other member would misread existing bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name="isBodyMove", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool isBodyMove
		{
			get { return _isBodyMove; }
			set { _isBodyMove = value; }
		}
		/// <summary>
		/// Keeps any field read from data whose tag matches no member above, so it is written back
		/// out unchanged. protobuf-net creates this object only when asked with createIfMissing.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
