/*
 * Defines two Protocol Buffers message classes, LAddEffect and LAddForceField, that protobuf-net
 * maps to and from the wire through the tag numbers in their member attributes. Each class keeps
 * its data in private backing fields behind plain get/set properties, with no logic between them.
 * Each class also keeps an extension object through IExtensible, so fields the contract does not
 * declare can be held rather than lost. The two classes share no state, and no call order is
 * needed beyond setting fields before serializing.
 */
namespace ActionData {
  using System;
  using ProtoBuf;
  
  /// <summary>
  /// The contract name, not the CLR class name, is the message name protobuf-net uses, so renaming
  /// the class alone leaves the schema unchanged.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"LAddEffect")]
  [System.Serializable]
  public class LAddEffect : global::ProtoBuf.IExtensible {
    public LAddEffect() {}
    
    /// <summary>
    /// An optional string field starts as empty, not null. Because DefaultValue is also empty,
    /// protobuf-net skips writing an empty value, and a message without tag 1 reads back as empty.
    /// </summary>
    private string _effectName = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"effectName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string effectName
    {
      get { return _effectName; }
      set { _effectName = value; }
    }
    /// <summary>
    /// The tag numbers do not follow declaration order (15, 16, 17 come before 2). The tag alone
    /// identifies a field on the wire, so changing one makes stored data load into the wrong member
    /// or be dropped.
    /// </summary>
    private string _effectName_Blue = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"effectName_Blue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string effectName_Blue
    {
      get { return _effectName_Blue; }
      set { _effectName_Blue = value; }
    }
    private string _effectName_Red = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"effectName_Red", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string effectName_Red
    {
      get { return _effectName_Red; }
      set { _effectName_Red = value; }
    }
    /// <summary>
    /// A false value matches the declared default and is omitted on write, so only true adds bytes
    /// to the message.
    /// </summary>
    private bool _forceAdd = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"forceAdd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool forceAdd
    {
      get { return _forceAdd; }
      set { _forceAdd = value; }
    }
    /// <summary>
    /// Optional message-typed fields start null, matching the null DefaultValue. A missing tag 2
    /// leaves position null, so readers must check for null before use.
    /// </summary>
    private LVector3 _position = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute((string)null)]
    public LVector3 position
    {
      get { return _position; }
      set { _position = value; }
    }
    private bool _placeToFoothol = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"placeToFoothol", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool placeToFoothol
    {
      get { return _placeToFoothol; }
      set { _placeToFoothol = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue agree on MODEL. A stream that omits tag 4 therefore reads
    /// back as MODEL, and writing MODEL emits nothing.
    /// </summary>
    private ScaleMode _scaleMode = ScaleMode.MODEL;
    /// <summary>
    /// TwosComplement writes the enum as a plain varint of its numeric value, so MODEL goes out as
    /// 0 and COLLIDER as 1.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"scaleMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(ScaleMode.MODEL)]
    public ScaleMode scaleMode
    {
      get { return _scaleMode; }
      set { _scaleMode = value; }
    }
    private LVector3 _scale = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"scale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute((string)null)]
    public LVector3 scale
    {
      get { return _scale; }
      set { _scale = value; }
    }
    private LVector3 _rotation = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute((string)null)]
    public LVector3 rotation
    {
      get { return _rotation; }
      set { _rotation = value; }
    }
    private bool _isBindPosition = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"isBindPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool isBindPosition
    {
      get { return _isBindPosition; }
      set { _isBindPosition = value; }
    }
    private bool _isBindFrame = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"isBindFrame", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool isBindFrame
    {
      get { return _isBindFrame; }
      set { _isBindFrame = value; }
    }
    private bool _isBindAction = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"isBindAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool isBindAction
    {
      get { return _isBindAction; }
      set { _isBindAction = value; }
    }
    private bool _bindBone = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"bindBone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool bindBone
    {
      get { return _bindBone; }
      set { _bindBone = value; }
    }
    private string _bindName = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"bindName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string bindName
    {
      get { return _bindName; }
      set { _bindName = value; }
    }
    /// <summary>
    /// overrideLifeTime and LifeTime are stored separately, and nothing here links them; a LifeTime
    /// value is kept whether or not the flag is set.
    /// </summary>
    private bool _overrideLifeTime = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"overrideLifeTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool overrideLifeTime
    {
      get { return _overrideLifeTime; }
      set { _overrideLifeTime = value; }
    }
    /// <summary>
    /// FixedSize stores the float as four raw bytes instead of a varint. A value of 0 equals the
    /// default and is not written at all.
    /// </summary>
    private float _LifeTime = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"LifeTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    public float LifeTime
    {
      get { return _LifeTime; }
      set { _LifeTime = value; }
    }
    /// <summary>
    /// This is the only required member of LAddEffect. It has no initializer and no DefaultValue,
    /// so protobuf-net treats it as always written rather than omitted when it equals a default.
    /// </summary>
    private LTimeEventProType _eventType;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LTimeEventProType eventType
    {
      get { return _eventType; }
      set { _eventType = value; }
    }
    /// <summary>
    /// The numbers given in ProtoEnum are the wire values. Renumbering a member changes how
    /// existing data is read even if the name stays the same.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ScaleMode")]
    public enum ScaleMode {
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"MODEL", Value=0)]
      MODEL = 0,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"COLLIDER", Value=1)]
      COLLIDER = 1
    }
  
    /// <summary>
    /// Holds unknown fields read from the wire. It stays null until an extension is needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net, which creates the extension store on first use only when
    /// createIfMissing is true. Otherwise it returns whatever is already held, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Unlike LAddEffect, most of the vector members of LAddForceField are marked required, so a
  /// caller must fill them before writing.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"LAddForceField")]
  [System.Serializable]
  public class LAddForceField : global::ProtoBuf.IExtensible {
    public LAddForceField() {}

    /// <summary>
    /// Required but with no initializer, so a new instance has a null offset until one is assigned
    /// or read from a stream.
    /// </summary>
    private LVector3 _offset;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LVector3 offset
    {
      get { return _offset; }
      set { 
        _offset = value;
      }
    }
    private bool _isCenterPower = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isCenterPower", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool isCenterPower
    {
      get { return _isCenterPower; }
      set { _isCenterPower = value; }
    }
    /// <summary>
    /// Like offset, power is required yet starts null, so both must be set on a freshly built
    /// instance before it is serialized.
    /// </summary>
    private LVector3 _power;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LVector3 power
    {
      get { return _power; }
      set { 
        _power = value;
      }
    }
    /// <summary>
    /// The explicit null initializer gives the same starting state as offset and power; only the
    /// written form differs.
    /// </summary>
    private LVector3 _acceleration = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"acceleration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LVector3 acceleration
    {
      get { return _acceleration; }
      set { 
        _acceleration = value;
      }
    }
    private bool _lockDirection = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"lockDirection", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
    public bool lockDirection
    {
      get { return _lockDirection; }
      set { _lockDirection = value; }
    }
    /// <summary>
    /// Written as a fixed four-byte float. A radius of 0 matches the default and is left out of the
    /// message.
    /// </summary>
    private float _radius = default(float);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"radius", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValueAttribute(default(float))]
    public float radius
    {
      get { return _radius; }
      set { _radius = value; }
    }
    /// <summary>
    /// CURRENT is both the starting value and the declared default, so only ENEMY causes tag 7 to
    /// be written.
    /// </summary>
    private TargetCamp _targetCamp = TargetCamp.CURRENT;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"targetCamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(TargetCamp.CURRENT)]
    public TargetCamp targetCamp
    {
      get { return _targetCamp; }
      set { _targetCamp = value; }
    }
    /// <summary>
    /// Required in both classes but under different tags, 12 here versus 8, so the two messages
    /// cannot share a single field layout.
    /// </summary>
    private LTimeEventProType _eventType;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LTimeEventProType eventType
    {
      get { return _eventType; }
      set { _eventType = value; }
    }
    /// <summary>
    /// Wire values are 0 for CURRENT and 1 for ENEMY, written as a varint because the member uses
    /// TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"TargetCamp")]
    public enum TargetCamp {
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"CURRENT", Value=0)]
      CURRENT = 0,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"ENEMY", Value=1)]
      ENEMY = 1
    }
  
    /// <summary>
    /// Works the same way as in LAddEffect: it is created lazily and holds fields that this
    /// contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
