/*
 * Wraps many Sky_Game records in one protobuf-net message; each item is written as its own
 * length-delimited entry under tag 1, and reading appends them to the getter-only list in file
 * order.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace proto_sg
{
	[Serializable, ProtoContract(Name="Sky_Game_ARRAY")]
	public class Sky_Game_ARRAY : IExtensible
	{
		private readonly List<Sky_Game> _sky_game_items = new List<Sky_Game>();
		[ProtoMember(1, Name="sky_game_items", DataFormat=DataFormat.Default)]
		public List<Sky_Game> sky_game_items
		{
			get
			{
				return this._sky_game_items;
			}
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
