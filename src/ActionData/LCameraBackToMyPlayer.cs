/*
 * Holds the serialized settings of an event that returns the camera to the player: an isImm flag,
 * an integer time, a float delay and a required event type, mapped by protobuf-net. Values equal
 * to their DefaultValue are omitted on write and come back from the field initializers on read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ActionData
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="LCameraBackToMyPlayer")]
	public class LCameraBackToMyPlayer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// No initializer is needed because a bool already starts false, matching its DefaultValue.
		/// </summary>
		private bool _isImm;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="isImm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool isImm
		{
			get { return _isImm; }
			set { _isImm = value; }
		}

		/// <summary>
		/// The initializer and the attribute both hold 120, so an omitted time reads back as 120.
		/// Changing one without the other would alter what an omitted time means.
		/// </summary>
		private int _time = 120;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(120)]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		/// <summary>
		/// FixedSize float, four bytes when written, omitted at 0.
		/// </summary>
		private float _delay = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float delay
		{
			get { return _delay; }
			set { _delay = value; }
		}

		private LTimeEventProType _eventType;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LTimeEventProType eventType
		{
			get { return _eventType; }
			set { _eventType = value; }
		}
		/// <summary>
		/// Holds fields whose tags match no member, so they survive a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
