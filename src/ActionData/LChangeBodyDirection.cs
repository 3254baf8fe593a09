/*
 * Holds the serialized settings of a body-direction change event: a required angle of type
 * LVector3 and a required event type, mapped by protobuf-net.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ActionData
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="LChangeBodyDirection")]
	public class LChangeBodyDirection : global::ProtoBuf.IExtensible
	{
		private LVector3 _angle;
		/// <summary>
		/// Required, so the angle is always written. It has no initializer or DefaultValue to fall
		/// back on.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name="angle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LVector3 angle
		{
			get { return _angle; }
			set { _angle = value; }
		}

		private LTimeEventProType _eventType;
		/// <summary>
		/// eventType sits on tag 101 here rather than after the angle. Stored data identifies it by
		/// that number, so it must not be renumbered.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(101, IsRequired = true, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LTimeEventProType eventType
		{
			get { return _eventType; }
			set { _eventType = value; }
		}
		/// <summary>
		/// Unknown tags from a read are kept here and written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
