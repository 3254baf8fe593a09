/*
 * Describes one box-shaped collider cell as a protobuf-net contract with three vector members at
 * tags 1 to 3. All three are marked IsRequired=true and are read or written through plain
 * properties with no checks, and tags the contract does not declare are held in the extension
 * object.
 */
using ProtoBuf;
using System;

namespace ActionData
{
    [Serializable, ProtoContract(Name="LHitBoxCellInput")]
    public class LHitBoxCellInput : IExtensible
    {
        /// <summary>
        /// No vector field is initialized, so a new cell holds the LVector3 defaults until each one
        /// is set.
        /// </summary>
        private LVector3 _boxColliderCenter;
        private LVector3 _boxColliderSize;
        private LVector3 _localPosition;
        private IExtension extensionObject;

        /// <summary>
        /// 
        ///             The local position of the boxCollider.
        ///             
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="boxColliderCenter", DataFormat=DataFormat.Default)]
        public LVector3 boxColliderCenter
        {
            get
            {
                return this._boxColliderCenter;
            }
            set
            {
                this._boxColliderCenter = value;
            }
        }

        /// <summary>
        /// 
        ///             The size of the boxCollider.
        ///             
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="boxColliderSize", DataFormat=DataFormat.Default)]
        public LVector3 boxColliderSize
        {
            get
            {
                return this._boxColliderSize;
            }
            set
            {
                this._boxColliderSize = value;
            }
        }

        /// <summary>
        /// Like the other two vectors, localPosition is IsRequired=true and has no DefaultValue to
        /// be compared against when written.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="localPosition", DataFormat=DataFormat.Default)]
        public LVector3 localPosition
        {
            get
            {
                return this._localPosition;
            }
            set
            {
                this._localPosition = value;
            }
        }

        /// <summary>
        /// Same on-demand extension store as the other contracts in this namespace.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
