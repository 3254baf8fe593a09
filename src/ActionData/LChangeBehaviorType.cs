/*
 * Holds the serialized settings of a behavior-type change event: a nested two-value enum and a
 * required event type, mapped by protobuf-net. FLY is both the initializer and the DefaultValue,
 * so an event set to FLY carries no type field and reads back as FLY.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ActionData
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="LChangeBehaviorType")]
	public class LChangeBehaviorType : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// The ProtoEnum Value entries, not the member order, give the numbers written to data, so
		/// FLY stays 0 and LAND stays 1 on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoContractAttribute(Name="Type")]
		public enum Type
		{
			
			[global::ProtoBuf.ProtoEnumAttribute(Name="FLY", Value=0)]
			FLY = 0,
			
			[global::ProtoBuf.ProtoEnumAttribute(Name="LAND", Value=1)]
			LAND = 1
		}
	
		private LChangeBehaviorType.Type _type = LChangeBehaviorType.Type.FLY;
		/// <summary>
		/// Written as a varint of the enum's number. Only LAND, whose value is 1, adds bytes to the
		/// output.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(LChangeBehaviorType.Type.FLY)]
		public LChangeBehaviorType.Type type
		{
			get { return _type; }
			set { _type = value; }
		}

		private LTimeEventProType _eventType;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LTimeEventProType eventType
		{
			get { return _eventType; }
			set { _eventType = value; }
		}
		/// <summary>
		/// Holds fields whose tags match no member, so they are preserved on rewrite.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
