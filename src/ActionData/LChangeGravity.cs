/*
 * Holds the serialized settings of a gravity change event: a vertical speed, a gravity value and a
 * required event type, mapped by protobuf-net. Both floats default to 0, so an event that changes
 * neither carries only its event type on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ActionData
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="LChangeGravity")]
	public class LChangeGravity : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// FixedSize float, four bytes when non-zero and absent when 0.
		/// </summary>
		private float _speedY = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="speedY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float speedY
		{
			get { return _speedY; }
			set { _speedY = value; }
		}

		/// <summary>
		/// Gravity has the same encoding as speedY. An omitted field reads back as 0 from the
		/// initializer, matching its DefaultValue.
		/// </summary>
		private float _gravity = default(float);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="gravity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float gravity
		{
			get { return _gravity; }
			set { _gravity = value; }
		}

		private LTimeEventProType _eventType;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LTimeEventProType eventType
		{
			get { return _eventType; }
			set { _eventType = value; }
		}
		/// <summary>
		/// Holds unrecognised fields from a read so they are written again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
