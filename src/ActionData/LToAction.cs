/*
 * Protobuf-net message contracts for an action-switch event: LToAction carries the action name, a
 * reset flag, a start frame, two check flags, an event type and a list of SwitchData entries, each
 * naming a target action with success and fail lists of strings. Members are matched on the wire
 * by their ProtoMember tag, not by declaration order, so tags must stay fixed once data exists.
 * Optional members equal to their DefaultValue are not written, and on read an absent member keeps
 * its field initializer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace ActionData
{
    [Serializable]
    [ProtoContract(Name = @"LToAction")]
    public class LToAction : IExtensible
    {
        private string _actionName = "";
        /// <summary>
        /// The initializer true must match DefaultValue(true): true is never written, so if they
        /// differed a stored true would read back as the initializer.
        /// </summary>
        private bool _reset = true;
        /// <summary>
        /// Read-only and created up front because protobuf-net adds decoded items through the
        /// getter; each repeated entry is appended in wire order.
        /// </summary>
        private readonly List<SwitchData> _switchDo = new List<SwitchData>();
        /// <summary>
        /// One candidate switch; several entries can sit in switchDo.
        /// </summary>
        [Serializable]
        [ProtoContract(Name = @"SwitchData")]
        public class SwitchData : IExtensible
        {
            private string _targetActionName = "";
            /// <summary>
            /// Both lists are get-only, so callers fill them in place rather than replacing them.
            /// </summary>
            private readonly List<string> _successLinkList = new List<string>();
            private readonly List<string> _failLinkList = new List<string>();

            [ProtoMember(1, IsRequired = false, Name = @"targetActionName", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            /// <summary>
            /// 目标动作名字
            /// </summary>
            public string targetActionName
            {
                get { return _targetActionName; }
                set { _targetActionName = value; }
            }

            [ProtoMember(2, Name = @"successLinkList", DataFormat = DataFormat.Default)]
            /// <summary>
            /// 成功带的TimeEventPro
            /// </summary>
            public List<string> successLinkList
            {
                get { return _successLinkList; }
            }

            [ProtoMember(3, Name = @"failLinkList", DataFormat = DataFormat.Default)]
            /// <summary>
            /// 失败带的TimeEventPro
            /// </summary>
            public List<string> failLinkList
            {
                get { return _failLinkList; }
            }

            /// <summary>
            /// Holds fields read with tags this class does not declare, so they are written back on
            /// re-serialization; created lazily when createIfMissing is true.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        [ProtoMember(1, IsRequired = false, Name = @"actionName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string actionName
        {
            get { return _actionName; }
            set { _actionName = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"reset", DataFormat = DataFormat.Default)]
        [DefaultValue(true)]
        public bool reset
        {
            get { return _reset; }
            set { _reset = value; }
        }

        private int _startFrame = default(int);
        /// <summary>
        /// TwosComplement encodes as a plain varint, so a negative frame takes ten bytes while 0 is
        /// skipped as the default.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"startFrame", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int startFrame
        {
            get { return _startFrame; }
            set { _startFrame = value; }
        }

        private bool _checkSkill;

        [ProtoMember(4, IsRequired = false, Name = @"checkSkill", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        /// <summary>
        /// 检查技能命中情况
        /// </summary>
        public bool checkSkill
        {
            get { return _checkSkill; }
            set { _checkSkill = value; }
        }

        private bool _checkCancelPriority;
        /// <summary>
        /// Tag 6 sits between tag 4 and the tag 5 below.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"checkCancelPriority", DataFormat = DataFormat.Default), DefaultValue(false)]
        /// <summary>
        /// 检查cancel优先级
        /// </summary>
        public bool checkCancelPriority
        {
            get { return _checkCancelPriority; }
            set { _checkCancelPriority = value; }
        }

        [ProtoMember(7, Name = @"switchDo", DataFormat = DataFormat.Default)]
        public List<LToAction.SwitchData> switchDo
        {
            get { return _switchDo; }
        }
        private LTimeEventProType _eventType;
        /// <summary>
        /// Required, so it is written even when it holds the enum's default value.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"eventType", DataFormat = DataFormat.Default)]
        public LTimeEventProType eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }

        /// <summary>
        /// Same unknown-field store as in SwitchData, for the outer message.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
