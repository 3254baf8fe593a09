/*
 * Holds the serialized settings of an animation-speed change event: a float speed and a required
 * event type, stored by protobuf-net.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ActionData
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="LChangeAnimationSpeed")]
	public class LChangeAnimationSpeed : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Speed starts at 1 in both the initializer and the attribute. A stored 1 is omitted on
		/// write and read back as 1. Any other float, including 0 or negatives, is written as four
		/// bytes.
		/// </summary>
		private float _speed = (float)1;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute((float)1)]
		public float speed
		{
			get { return _speed; }
			set { _speed = value; }
		}

		private LTimeEventProType _eventType;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LTimeEventProType eventType
		{
			get { return _eventType; }
			set { _eventType = value; }
		}
		/// <summary>
		/// Keeps fields with unknown tags so they are written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
