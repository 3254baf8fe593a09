/*
 * Holds the serialized settings of a stance change event: a stance name string and a required
 * event type, mapped by protobuf-net.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ActionData
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="LChangeStance")]
	public class LChangeStance : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The empty-string initializer matches DefaultValue(""), so an unset name is not written
		/// and reads back the same.
		/// </summary>
		private string _stanceName = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="stanceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string stanceName
		{
			get { return _stanceName; }
			set { _stanceName = value; }
		}

		private LTimeEventProType _eventType;
		/// <summary>
		/// Tag 10 leaves a gap after tag 1. Stored data refers to this number, so it must stay as
		/// it is.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LTimeEventProType eventType
		{
			get { return _eventType; }
			set { _eventType = value; }
		}
		/// <summary>
		/// Keeps fields whose tags match no member, so they survive a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
