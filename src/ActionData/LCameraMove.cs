/*
 * Holds the serialized timing of a camera-move event: a float time, a float delay and a required
 * event type, stored by protobuf-net with defaults that stay the same across a round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ActionData
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="LCameraMove")]
	public class LCameraMove : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// time defaults to 2 in both the initializer and the attribute. A time of 2 is skipped on
		/// write and restored from the initializer on read.
		/// </summary>
		private float _time = (float)2;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute((float)2)]
		public float time
		{
			get { return _time; }
			set { _time = value; }
		}

		/// <summary>
		/// A delay of 0 equals the default and is not written.
		/// </summary>
		private float _delay = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float delay
		{
			get { return _delay; }
			set { _delay = value; }
		}

		private LTimeEventProType _eventType;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LTimeEventProType eventType
		{
			get { return _eventType; }
			set { _eventType = value; }
		}
		/// <summary>
		/// Unrecognised fields from a read are kept here for rewriting.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
