/*
 * Wraps a single buff id as a protobuf-net contract: buffId is tag 1, a varint int whose default
 * of 0 is omitted on write, and tags the contract does not declare are kept in the extension
 * object.
 */
using ProtoBuf;
using System;

using System.ComponentModel;
namespace ActionData
{
    [Serializable, ProtoContract(Name="LHitBuff_Input")]
    public class LHitBuff_Input : IExtensible
    {
        private int _buffId;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="buffId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int buffId
        {
            get
            {
                return this._buffId;
            }
            set
            {
                this._buffId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
