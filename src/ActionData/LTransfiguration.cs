/*
 * Protobuf-net contract for a transformation event, giving a model ID, whether HP is carried over
 * and the event type. The string and flag are optional and skipped when equal to their defaults of
 * empty and false; the event type is always written.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ActionData {
    /// <summary>
    /// 变身
    /// </summary>
    [Serializable, ProtoContract(Name = @"LTransfiguration")]
    public class LTransfiguration : IExtensible {
        private string _modelID = "";
        /// <summary>
        /// Both "" here and the initializer mean an unset ID reads back as an empty string, never
        /// null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"modelID", DataFormat = DataFormat.Default), DefaultValue("")]
        public  string modelID {
            get { return _modelID; }
            set { _modelID = value; }
        }

        private bool _inheritanceHP;
        [ProtoMember(2, IsRequired = false, Name = @"inheritanceHP", DataFormat = DataFormat.Default), DefaultValue(false)]
        /// <summary>
        /// 继承血量
        /// </summary>
        public bool inheritanceHP
        {
            get { return _inheritanceHP; }
            set { _inheritanceHP = value; }
        }


        private LTimeEventProType _eventType;
        /// <summary>
        /// Tag 3 is required, so even a default event type is serialized.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        /// <summary>
        /// Keeps unknown tagged fields so they survive a read-write round trip.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
