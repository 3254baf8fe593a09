/*
 * Holds the serialized settings of an event that changes direction from key state: a required
 * event type and a required reverse flag, mapped with the short ProtoContract and ProtoMember
 * forms of the attributes.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ActionData
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LChangeDirectionByKeyState")]
	public class LChangeDirectionByKeyState : global::ProtoBuf.IExtensible
	{
		private LTimeEventProType _eventType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LTimeEventProType eventType
		{
			get { return this._eventType; }
			set { this._eventType= value; }
		}
		/// <summary>
		/// Required with no DefaultValue, so reverse is written on every serialization, false
		/// included.
		/// </summary>
		private bool _reverse;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="reverse", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool reverse
		{
			get { return this._reverse; }
			set { this._reverse= value; }
		}
		/// <summary>
		/// Keeps fields whose tags match no member for rewriting.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
