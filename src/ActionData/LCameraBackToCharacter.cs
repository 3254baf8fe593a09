/*
 * Holds the serialized settings of an event that returns the camera to a character: a target id
 * string, an integer type, an integer time and a required event type. Optional members are skipped
 * on write when they equal their DefaultValue and restored from matching field initializers on
 * read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ActionData
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="LCameraBackToCharacter")]
	public class LCameraBackToCharacter : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The initializer and DefaultValue are both the empty string, so an unset id is not
		/// written and reads back as the same empty string.
		/// </summary>
		private string _targetId = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="targetId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string targetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}

		/// <summary>
		/// Written as a varint. A negative value takes ten bytes.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// 120 appears in both the initializer and DefaultValue. A time of 120 is not written, and
		/// a reader still gets 120 because the field starts there.
		/// </summary>
		private int _time = 120;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(120)]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		/// <summary>
		/// Required, so it is always written, with no default to suppress it.
		/// </summary>
		private LTimeEventProType _eventType;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name="eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LTimeEventProType eventType
		{
			get { return _eventType; }
			set { _eventType = value; }
		}
		/// <summary>
		/// Unknown fields from a read are kept here and written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
