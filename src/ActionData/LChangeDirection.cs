/*
 * Holds the serialized settings of a direction change event: one integer direction and a required
 * event type, stored by protobuf-net.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ActionData
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="LChangeDirection")]
	public class LChangeDirection : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Written as a varint: small non-negative values take few bytes, and any negative value
		/// takes ten. A direction of 0 equals the default and is left out, reading back as 0.
		/// </summary>
		private int _direction = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int direction
		{
			get { return _direction; }
			set { _direction = value; }
		}

		private LTimeEventProType _eventType;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LTimeEventProType eventType
		{
			get { return _eventType; }
			set { _eventType = value; }
		}
		/// <summary>
		/// Holds fields with unrecognised tags so a read and write cycle keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
