/*
 * Describes one action as a protobuf-net message: a name, a float time length, two flags, one
 * required LActionBaseInfo and a long run of repeated lists of the L-prefixed types. Scalar
 * members have public setters. Every list is created once by its field initializer and exposed
 * through a getter only, so the serializer and callers fill the existing list rather than replace
 * it. Fields met while reading that match no member are kept in an extension object, so they
 * survive a read-then-write round trip. The Serializable attribute also lets .NET runtime
 * serializers copy the same fields.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace ActionData
{
	/// <summary>
	/// ProtoContract marks the class for protobuf-net. On the wire each member is identified by its
	/// tag number, not by its C# name or its Name string, so renaming a property does not change
	/// the data format, while changing or reusing a number makes earlier data read into the wrong
	/// member.
	/// </summary>
	[Serializable, ProtoContract(Name="OneActionData")]
	public class OneActionData : IExtensible
	{
		/// <summary>
		/// The initializer must match DefaultValue(""). protobuf-net skips writing a member equal
		/// to its default, and on read it leaves an absent member as the constructor left it, so
		/// the two sides agree only while these values are the same. A null assigned through the
		/// setter is not written either, so it reads back as the empty string.
		/// </summary>
		private string _actionName = string.Empty;
		/// <summary>
		/// DataFormat.Default for a string means length-prefixed UTF-8: a key byte ((1 &lt;&lt; 3)
		/// | 2 = 10), the byte count as a varint, then the bytes, so the name "Run" takes 1 + 1 + 3
		/// = 5 bytes.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="actionName", DataFormat=DataFormat.Default), DefaultValue("")]
		public string actionName
		{
			get
			{
				return this._actionName;
			}
			set
			{
				this._actionName = value;
			}
		}
		private float _MoviceTimeLength;
		/// <summary>
		/// FixedSize stores the float as four raw bytes after a one-byte key, (2 &lt;&lt; 3) | 5 =
		/// 21, so 1.5f costs five bytes; 0 matches both DefaultValue(0f) and the field's implicit
		/// initial value and is omitted entirely.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="MoviceTimeLength", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float MoviceTimeLength
		{
			get
			{
				return this._MoviceTimeLength;
			}
			set
			{
				this._MoviceTimeLength = value;
			}
		}
		/// <summary>
		/// Repeated members have no setter: protobuf-net calls the getter and adds each decoded
		/// element to this list in wire order. Deserializing into an instance that already holds
		/// entries, as a merge does, appends rather than replaces, so reading the same bytes twice
		/// doubles the list. An empty list writes nothing.
		/// </summary>
		private readonly List<LHitBoxGroupInput> _hitBoxGroupInputList = new List<LHitBoxGroupInput>();
		/// <summary>
		/// DataFormat.Default on a list of message types writes each element as its own
		/// length-delimited record under tag 3, each with its own key, rather than as one packed
		/// block.
		/// </summary>
		[ProtoMember(3, Name="hitBoxGroupInputList", DataFormat=DataFormat.Default)]
		public List<LHitBoxGroupInput> hitBoxGroupInputList
		{
			get
			{
				return this._hitBoxGroupInputList;
			}
		}
		private bool _noe;
		/// <summary>
		/// A bool is a varint of 0 or 1; with DefaultValue(false) only true is written, as the key
		/// byte (4 &lt;&lt; 3) | 0 = 32 followed by 1.
		/// </summary>
		[ProtoMember(4, IsRequired=false, Name="noe", DataFormat=DataFormat.Default), DefaultValue(false)]
		public bool noe
		{
			get
			{
				return this._noe;
			}
			set
			{
				this._noe = value;
			}
		}
		/// <summary>
		/// This is the one scalar whose default is true, so only false reaches the wire and an
		/// absent member keeps the initializer's true. If the initializer were changed without
		/// changing DefaultValue(true) to match, a written true would be skipped and then read back
		/// as the new initial value.
		/// </summary>
		private bool _oneActionEnalbe = true;
		[ProtoMember(5, IsRequired=false, Name="oneActionEnalbe", DataFormat=DataFormat.Default), DefaultValue(true)]
		public bool oneActionEnalbe
		{
			get
			{
				return this._oneActionEnalbe;
			}
			set
			{
				this._oneActionEnalbe = value;
			}
		}
		private readonly List<LPlaySelfAnimation> _PlaySelfAnimation = new List<LPlaySelfAnimation>();
		[ProtoMember(6, Name="PlaySelfAnimation", DataFormat=DataFormat.Default)]
		public List<LPlaySelfAnimation> PlaySelfAnimation
		{
			get
			{
				return this._PlaySelfAnimation;
			}
		}
		private readonly List<LToAction> _ToAction = new List<LToAction>();
		[ProtoMember(7, Name="ToAction", DataFormat=DataFormat.Default)]
		public List<LToAction> ToAction
		{
			get
			{
				return this._ToAction;
			}
		}
		private readonly List<LAddCancelPoint> _AddCancelPoint = new List<LAddCancelPoint>();
		/// <summary>
		/// Tags 1 through 15 fit their key in one byte; for this list (8 &lt;&lt; 3) | 2 = 66.
		/// </summary>
		[ProtoMember(8, Name="AddCancelPoint", DataFormat=DataFormat.Default)]
		public List<LAddCancelPoint> AddCancelPoint
		{
			get
			{
				return this._AddCancelPoint;
			}
		}
		private readonly List<LChangeDirection> _ChangeDirection = new List<LChangeDirection>();
		[ProtoMember(9, Name="ChangeDirection", DataFormat=DataFormat.Default)]
		public List<LChangeDirection> ChangeDirection
		{
			get
			{
				return this._ChangeDirection;
			}
		}
		private readonly List<LChangeDirectionByKeyState> _ChangeDirectionByKeyState = new List<LChangeDirectionByKeyState>();
		[ProtoMember(10, Name="ChangeDirectionByKeyState", DataFormat=DataFormat.Default)]
		public List<LChangeDirectionByKeyState> ChangeDirectionByKeyState
		{
			get
			{
				return this._ChangeDirectionByKeyState;
			}
		}
		private readonly List<LAutoMove> _AutoMove = new List<LAutoMove>();
		[ProtoMember(11, Name="AutoMove", DataFormat=DataFormat.Default)]
		public List<LAutoMove> AutoMove
		{
			get
			{
				return this._AutoMove;
			}
		}
		private readonly List<LAutoMoveDuration> _AutoMoveDuration = new List<LAutoMoveDuration>();
		[ProtoMember(12, Name="AutoMoveDuration", DataFormat=DataFormat.Default)]
		public List<LAutoMoveDuration> AutoMoveDuration
		{
			get
			{
				return this._AutoMoveDuration;
			}
		}
		private readonly List<LChangeAutoMoveSpeed> _ChangeAutoMoveSpeed = new List<LChangeAutoMoveSpeed>();
		[ProtoMember(13, Name="ChangeAutoMoveSpeed", DataFormat=DataFormat.Default)]
		public List<LChangeAutoMoveSpeed> ChangeAutoMoveSpeed
		{
			get
			{
				return this._ChangeAutoMoveSpeed;
			}
		}
		private readonly List<LStopAutoMove> _StopAutoMove = new List<LStopAutoMove>();
		[ProtoMember(14, Name="StopAutoMove", DataFormat=DataFormat.Default)]
		public List<LStopAutoMove> StopAutoMove
		{
			get
			{
				return this._StopAutoMove;
			}
		}
		private readonly List<LMoveByKeyState> _MoveByKeyState = new List<LMoveByKeyState>();
		/// <summary>
		/// From tag 16 upward each key needs two varint bytes. For example (16 &lt;&lt; 3) | 2 =
		/// 130 is encoded as 0x82 0x01, so every element of this and each later list carries one
		/// byte more overhead than those tagged 1 to 15.
		/// </summary>
		[ProtoMember(15, Name="MoveByKeyState", DataFormat=DataFormat.Default)]
		public List<LMoveByKeyState> MoveByKeyState
		{
			get
			{
				return this._MoveByKeyState;
			}
		}
		private readonly List<LMoveByKeyStateDuration> _MoveByKeyStateDuration = new List<LMoveByKeyStateDuration>();
		[ProtoMember(16, Name="MoveByKeyStateDuration", DataFormat=DataFormat.Default)]
		public List<LMoveByKeyStateDuration> MoveByKeyStateDuration
		{
			get
			{
				return this._MoveByKeyStateDuration;
			}
		}
		private readonly List<LStopMoveByKey> _StopMoveByKey = new List<LStopMoveByKey>();
		[ProtoMember(17, Name="StopMoveByKey", DataFormat=DataFormat.Default)]
		public List<LStopMoveByKey> StopMoveByKey
		{
			get
			{
				return this._StopMoveByKey;
			}
		}
		private readonly List<LJump> _Jump = new List<LJump>();
		[ProtoMember(18, Name="Jump", DataFormat=DataFormat.Default)]
		public List<LJump> Jump
		{
			get
			{
				return this._Jump;
			}
		}
		private readonly List<LCrossPlatform> _CrossPlatform = new List<LCrossPlatform>();
		[ProtoMember(19, Name="CrossPlatform", DataFormat=DataFormat.Default)]
		public List<LCrossPlatform> CrossPlatform
		{
			get
			{
				return this._CrossPlatform;
			}
		}
		private readonly List<LAddEffect> _AddEffect = new List<LAddEffect>();
		[ProtoMember(20, Name="AddEffect", DataFormat=DataFormat.Default)]
		public List<LAddEffect> AddEffect
		{
			get
			{
				return this._AddEffect;
			}
		}
		private readonly List<LAddProjectile> _AddProjectile = new List<LAddProjectile>();
		[ProtoMember(21, Name="AddProjectile", DataFormat=DataFormat.Default)]
		public List<LAddProjectile> AddProjectile
		{
			get
			{
				return this._AddProjectile;
			}
		}
		private readonly List<LAddCustomProjectile> _AddCustomProjectile = new List<LAddCustomProjectile>();
		[ProtoMember(22, Name="AddCustomProjectile", DataFormat=DataFormat.Default)]
		public List<LAddCustomProjectile> AddCustomProjectile
		{
			get
			{
				return this._AddCustomProjectile;
			}
		}
		private readonly List<LModifyProjectile> _ModifyProjectile = new List<LModifyProjectile>();
		[ProtoMember(23, Name="ModifyProjectile", DataFormat=DataFormat.Default)]
		public List<LModifyProjectile> ModifyProjectile
		{
			get
			{
				return this._ModifyProjectile;
			}
		}
		private readonly List<LCameraMove> _CameraMove = new List<LCameraMove>();
		/// <summary>
		/// Numbers run 23 then 25 here; any new member needs a number not already taken anywhere in
		/// this contract.
		/// </summary>
		[ProtoMember(25, Name="CameraMove", DataFormat=DataFormat.Default)]
		public List<LCameraMove> CameraMove
		{
			get
			{
				return this._CameraMove;
			}
		}
		private readonly List<LCameraBackToMyPlayer> _CameraBackToMyPlayer = new List<LCameraBackToMyPlayer>();
		[ProtoMember(26, Name="CameraBackToMyPlayer", DataFormat=DataFormat.Default)]
		public List<LCameraBackToMyPlayer> CameraBackToMyPlayer
		{
			get
			{
				return this._CameraBackToMyPlayer;
			}
		}
		private readonly List<LCameraBackToCharacter> _CameraBackToCharacter = new List<LCameraBackToCharacter>();
		[ProtoMember(27, Name="CameraBackToCharacter", DataFormat=DataFormat.Default)]
		public List<LCameraBackToCharacter> CameraBackToCharacter
		{
			get
			{
				return this._CameraBackToCharacter;
			}
		}
		private readonly List<LMoveToNearTarget> _MoveToNearTarget = new List<LMoveToNearTarget>();
		[ProtoMember(28, Name="MoveToNearTarget", DataFormat=DataFormat.Default)]
		public List<LMoveToNearTarget> MoveToNearTarget
		{
			get
			{
				return this._MoveToNearTarget;
			}
		}
		private readonly List<LFaceToNearTarget> _FaceToNearTarget = new List<LFaceToNearTarget>();
		[ProtoMember(29, Name="FaceToNearTarget", DataFormat=DataFormat.Default)]
		public List<LFaceToNearTarget> FaceToNearTarget
		{
			get
			{
				return this._FaceToNearTarget;
			}
		}
		private readonly List<LChangeGravity> _ChangeGravity = new List<LChangeGravity>();
		[ProtoMember(30, Name="ChangeGravity", DataFormat=DataFormat.Default)]
		public List<LChangeGravity> ChangeGravity
		{
			get
			{
				return this._ChangeGravity;
			}
		}
		private readonly List<LAddSoundEvent> _AddSoundEvent = new List<LAddSoundEvent>();
		[ProtoMember(31, Name="AddSoundEvent", DataFormat=DataFormat.Default)]
		public List<LAddSoundEvent> AddSoundEvent
		{
			get
			{
				return this._AddSoundEvent;
			}
		}
		private readonly List<LAddRandomSoundEvent> _AddRandomSoundEvent = new List<LAddRandomSoundEvent>();
		[ProtoMember(32, Name="AddRandomSoundEvent", DataFormat=DataFormat.Default)]
		public List<LAddRandomSoundEvent> AddRandomSoundEvent
		{
			get
			{
				return this._AddRandomSoundEvent;
			}
		}
		private readonly List<LAddShock> _AddShock = new List<LAddShock>();
		[ProtoMember(33, Name="AddShock", DataFormat=DataFormat.Default)]
		public List<LAddShock> AddShock
		{
			get
			{
				return this._AddShock;
			}
		}
		private LActionBaseInfo _ActionData;
		/// <summary>
		/// IsRequired=true makes protobuf-net write this member even where it would otherwise be
		/// treated as a default; its key, (34 &lt;&lt; 3) | 2 = 274, takes two bytes. The field has
		/// no initializer, so it is null until set or read from data.
		/// </summary>
		[ProtoMember(34, IsRequired=true, Name="ActionData", DataFormat=DataFormat.Default)]
		public LActionBaseInfo ActionData
		{
			get
			{
				return this._ActionData;
			}
			set
			{
				this._ActionData = value;
			}
		}
		private readonly List<LAddComboRespond> _AddComboRespond = new List<LAddComboRespond>();
		[ProtoMember(35, Name="AddComboRespond", DataFormat=DataFormat.Default)]
		public List<LAddComboRespond> AddComboRespond
		{
			get
			{
				return this._AddComboRespond;
			}
		}
		private readonly List<LTeleport> _Teleport = new List<LTeleport>();
		[ProtoMember(36, Name="Teleport", DataFormat=DataFormat.Default)]
		public List<LTeleport> Teleport
		{
			get
			{
				return this._Teleport;
			}
		}
		private readonly List<LSummonCharacter> _SummonCharacter = new List<LSummonCharacter>();
		[ProtoMember(37, Name="SummonCharacter", DataFormat=DataFormat.Default)]
		public List<LSummonCharacter> SummonCharacter
		{
			get
			{
				return this._SummonCharacter;
			}
		}
		private readonly List<LDestroyMe> _DestroyMe = new List<LDestroyMe>();
		[ProtoMember(38, Name="DestroyMe", DataFormat=DataFormat.Default)]
		public List<LDestroyMe> DestroyMe
		{
			get
			{
				return this._DestroyMe;
			}
		}
		private readonly List<LAddBuff> _AddBuff = new List<LAddBuff>();
		[ProtoMember(39, Name="AddBuff", DataFormat=DataFormat.Default)]
		public List<LAddBuff> AddBuff
		{
			get
			{
				return this._AddBuff;
			}
		}
		private readonly List<LChangeCamp> _ChangeCamp = new List<LChangeCamp>();
		[ProtoMember(42, Name="ChangeCamp", DataFormat=DataFormat.Default)]
		public List<LChangeCamp> ChangeCamp
		{
			get
			{
				return this._ChangeCamp;
			}
		}
		private readonly List<LAddSkillCollider> _AddSkillCollider = new List<LAddSkillCollider>();
		[ProtoMember(43, Name="AddSkillCollider", DataFormat=DataFormat.Default)]
		public List<LAddSkillCollider> AddSkillCollider
		{
			get
			{
				return this._AddSkillCollider;
			}
		}
		private readonly List<LTransfiguration> _Transfiguration = new List<LTransfiguration>();
		[ProtoMember(45, Name="Transfiguration", DataFormat=DataFormat.Default)]
		public List<LTransfiguration> Transfiguration
		{
			get
			{
				return this._Transfiguration;
			}
		}
		private readonly List<LChangeBehaviorType> _ChangeBehaviorType = new List<LChangeBehaviorType>();
		[ProtoMember(46, Name="ChangeBehaviorType", DataFormat=DataFormat.Default)]
		public List<LChangeBehaviorType> ChangeBehaviorType
		{
			get
			{
				return this._ChangeBehaviorType;
			}
		}
		private readonly List<LJumpToTarget> _JumpToTarget = new List<LJumpToTarget>();
		[ProtoMember(47, Name="JumpToTarget", DataFormat=DataFormat.Default)]
		public List<LJumpToTarget> JumpToTarget
		{
			get
			{
				return this._JumpToTarget;
			}
		}
		private readonly List<LMarkTarget> _MarkTarget = new List<LMarkTarget>();
		[ProtoMember(48, Name="MarkTarget", DataFormat=DataFormat.Default)]
		public List<LMarkTarget> MarkTarget
		{
			get
			{
				return this._MarkTarget;
			}
		}
		private readonly List<LResetActionState> _ResetActionState = new List<LResetActionState>();
		[ProtoMember(49, Name="ResetActionState", DataFormat=DataFormat.Default)]
		public List<LResetActionState> ResetActionState
		{
			get
			{
				return this._ResetActionState;
			}
		}
		private readonly List<LInvincible> _Invincible = new List<LInvincible>();
		[ProtoMember(50, Name="Invincible", DataFormat=DataFormat.Default)]
		public List<LInvincible> Invincible
		{
			get
			{
				return this._Invincible;
			}
		}
		private readonly List<LClearComboCatch> _ClearComboCatch = new List<LClearComboCatch>();
		[ProtoMember(51, Name="ClearComboCatch", DataFormat=DataFormat.Default)]
		public List<LClearComboCatch> ClearComboCatch
		{
			get
			{
				return this._ClearComboCatch;
			}
		}
		private readonly List<LAddForceField> _AddForceField = new List<LAddForceField>();
		[ProtoMember(52, Name="AddForceField", DataFormat=DataFormat.Default)]
		public List<LAddForceField> AddForceField
		{
			get
			{
				return this._AddForceField;
			}
		}
		private readonly List<LChangeAnimationSpeed> _ChangeAnimationSpeed = new List<LChangeAnimationSpeed>();
		[ProtoMember(53, Name="ChangeAnimationSpeed", DataFormat=DataFormat.Default)]
		public List<LChangeAnimationSpeed> ChangeAnimationSpeed
		{
			get
			{
				return this._ChangeAnimationSpeed;
			}
		}
		private readonly List<LEventData> _EventList = new List<LEventData>();
		[ProtoMember(54, Name="EventList", DataFormat=DataFormat.Default)]
		public List<LEventData> EventList
		{
			get
			{
				return this._EventList;
			}
		}
		private readonly List<LChangeBodyDirection> _ChangeBodyDirection = new List<LChangeBodyDirection>();
		[ProtoMember(55, Name="ChangeBodyDirection", DataFormat=DataFormat.Default)]
		public List<LChangeBodyDirection> ChangeBodyDirection
		{
			get
			{
				return this._ChangeBodyDirection;
			}
		}
		private readonly List<LShakeCamera> _ShakeCamera = new List<LShakeCamera>();
		[ProtoMember(56, Name="ShakeCamera", DataFormat=DataFormat.Default)]
		public List<LShakeCamera> ShakeCamera
		{
			get
			{
				return this._ShakeCamera;
			}
		}
		private readonly List<LAddSceneEffect> _AddSceneEffect = new List<LAddSceneEffect>();
		[ProtoMember(57, Name="AddSceneEffect", DataFormat=DataFormat.Default)]
		public List<LAddSceneEffect> AddSceneEffect
		{
			get
			{
				return this._AddSceneEffect;
			}
		}
		private readonly List<LModifyCamera> _ModifyCamera = new List<LModifyCamera>();
		[ProtoMember(58, Name="ModifyCamera", DataFormat=DataFormat.Default)]
		public List<LModifyCamera> ModifyCamera
		{
			get
			{
				return this._ModifyCamera;
			}
		}
		private readonly List<LResetCamera> _ResetCamera = new List<LResetCamera>();
		[ProtoMember(59, Name="ResetCamera", DataFormat=DataFormat.Default)]
		public List<LResetCamera> ResetCamera
		{
			get
			{
				return this._ResetCamera;
			}
		}
		private readonly List<LSwitchModel> _SwitchModel = new List<LSwitchModel>();
		[ProtoMember(60, Name="SwitchModel", DataFormat=DataFormat.Default)]
		public List<LSwitchModel> SwitchModel
		{
			get
			{
				return this._SwitchModel;
			}
		}
		private readonly List<LRandomToAction> _RandomToAction = new List<LRandomToAction>();
		[ProtoMember(61, Name="RandomToAction", DataFormat=DataFormat.Default)]
		public List<LRandomToAction> RandomToAction
		{
			get
			{
				return this._RandomToAction;
			}
		}
		private readonly List<LChangeStance> _ChangeStance = new List<LChangeStance>();
		/// <summary>
		/// Like every list here, this one is non-null on any newly constructed instance, because
		/// the field initializer runs before protobuf-net fills it.
		/// </summary>
		[ProtoMember(62, Name="ChangeStance", DataFormat=DataFormat.Default)]
		public List<LChangeStance> ChangeStance
		{
			get
			{
				return this._ChangeStance;
			}
		}
		private readonly List<LCheckKeyState> _CheckKeyState = new List<LCheckKeyState>();
		[ProtoMember(63, Name="CheckKeyState", DataFormat=DataFormat.Default)]
		public List<LCheckKeyState> CheckKeyState
		{
			get
			{
				return this._CheckKeyState;
			}
		}
		private readonly List<LFindTarget> _FindTarget = new List<LFindTarget>();
		[ProtoMember(64, Name="FindTarget", DataFormat=DataFormat.Default)]
		public List<LFindTarget> FindTarget
		{
			get
			{
				return this._FindTarget;
			}
		}
		private readonly List<LTargetOperation> _TargetOperation = new List<LTargetOperation>();
		[ProtoMember(65, Name="TargetOperation", DataFormat=DataFormat.Default)]
		public List<LTargetOperation> TargetOperation
		{
			get
			{
				return this._TargetOperation;
			}
		}
		private readonly List<LModifyCharacterView> _ModifyCharacterView = new List<LModifyCharacterView>();
		[ProtoMember(66, Name="ModifyCharacterView", DataFormat=DataFormat.Default)]
		public List<LModifyCharacterView> ModifyCharacterView
		{
			get
			{
				return this._ModifyCharacterView;
			}
		}
		private readonly List<LDestroyTarget> _DestroyTarget = new List<LDestroyTarget>();
		[ProtoMember(67, Name="DestroyTarget", DataFormat=DataFormat.Default)]
		public List<LDestroyTarget> DestroyTarget
		{
			get
			{
				return this._DestroyTarget;
			}
		}
		private readonly List<LSetValue> _SetValue = new List<LSetValue>();
		[ProtoMember(68, Name="SetValue", DataFormat=DataFormat.Default)]
		public List<LSetValue> SetValue
		{
			get
			{
				return this._SetValue;
			}
		}
		private readonly List<LGenericSwitcher> _GenericSwitcher = new List<LGenericSwitcher>();
		/// <summary>
		/// Tag 69 is the highest number used here. Keys stay two bytes up to tag 2047 ((2047
		/// &lt;&lt; 3) | 2 = 16378, below 16384), so a member added after this one costs no more
		/// per element.
		/// </summary>
		[ProtoMember(69, Name="GenericSwitcher", DataFormat=DataFormat.Default)]
		public List<LGenericSwitcher> GenericSwitcher
		{
			get
			{
				return this._GenericSwitcher;
			}
		}
		/// <summary>
		/// Holds fields read from the wire that match no member above. It stays null until such a
		/// field is read or GetExtensionObject is called with createIfMissing true, and
		/// protobuf-net writes its contents back out on the next serialize, so they are not lost in
		/// a round trip.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Implemented explicitly, so it is reachable only through an IExtensible reference, which
		/// is how protobuf-net calls it.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Passing the field by ref lets the helper create and store a new extension object on
			// first demand; when createIfMissing is false and nothing is stored, null comes back.
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
