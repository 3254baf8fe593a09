/*
 * A protobuf-net message with a required int ID under tag 2 and an optional string res under tag
 * 4; Sky_Game_ARRAY carries a list of them.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace proto_sg
{
	[Serializable, ProtoContract(Name="Sky_Game")]
	public class Sky_Game : IExtensible
	{
		private int _ID;
		/// <summary>
		/// IsRequired writes ID even when it is 0; TwosComplement is a plain varint, so 300 takes
		/// two bytes but -1 takes ten.
		/// </summary>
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
		private string _res = string.Empty;
		[ProtoMember(4, IsRequired=false, Name="res", DataFormat=DataFormat.Default), DefaultValue("")]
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
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
