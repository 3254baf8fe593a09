/*
 * A protobuf-net message holding a required int ID and an optional name, res and modelID, under
 * the even tags 2, 4, 6 and 8.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace proto_sg
{
	[Serializable, ProtoContract(Name="Sky_Hero")]
	public class Sky_Hero : IExtensible
	{
		private int _ID;
		[ProtoMember(2, IsRequired=true, Name="ID", DataFormat=DataFormat.TwosComplement)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				this._ID = value;
			}
		}
		private string _name = string.Empty;
		[ProtoMember(4, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		private string _res = string.Empty;
		[ProtoMember(6, IsRequired=false, Name="res", DataFormat=DataFormat.Default), DefaultValue("")]
		public string res
		{
			get
			{
				return this._res;
			}
			set
			{
				this._res = value;
			}
		}
		private int _modelID;
		/// <summary>
		/// With DefaultValue(0), a modelID of 0 is not written and reads back as 0 from the field's
		/// implicit value; so unlike the required ID, a zero here costs no bytes.
		/// </summary>
		[ProtoMember(8, IsRequired=false, Name="modelID", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int modelID
		{
			get
			{
				return this._modelID;
			}
			set
			{
				this._modelID = value;
			}
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
