/*
 * A protobuf-net record that holds the inputs for one damage formula: an action name, an integer
 * formula type, two integer parameters, a constant and two float factors. Nothing here evaluates
 * the formula. Every field is optional with a default of "" or 0, so a value equal to its default
 * is left off the wire and comes back as that default when absent. Unknown fields are kept in
 * extensionObject through IExtensible.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ActionData {
  [ProtoContract(Name = @"LDamageFormula")]
  [Serializable]
  public class LDamageFormula : IExtensible
  {
    /// <summary>
    /// Initialised to "" to match DefaultValue(""), so a missing name never reads back as null.
    /// </summary>
    private string _actionName = string.Empty;
    private int _formulaType;
    private int _paraA;
    private int _paraB;
    private float _constPara;
    private float _factorA;
    private float _factorB;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"actionName", DataFormat = DataFormat.Default), DefaultValue("")]
    public string actionName
    {
      get { return _actionName; }
      set { _actionName = value; }
    }

    /// <summary>
    /// Stored as a plain int. This class gives no meaning to its values or checks them.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"formulaType", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
    public int formulaType
    {
      get { return _formulaType; }
      set { _formulaType = value; }
    }

    /// <summary>
    /// Both parameters are varint ints, so a negative value takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = @"paraA", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
    public int paraA
    {
      get { return _paraA; }
      set { _paraA = value; }
    }

    [ProtoMember(4, IsRequired = false, Name = @"paraB", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
    public int paraB
    {
      get { return _paraB; }
      set { _paraB = value; }
    }

    /// <summary>
    /// These are four-byte floats. 0f is their default, so 0 is omitted on write.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name = @"constPara", DataFormat = DataFormat.FixedSize), DefaultValue(0f)]
    public float constPara
    {
      get { return _constPara; }
      set { _constPara = value; }
    }

    [ProtoMember(6, IsRequired = false, Name = @"factorA", DataFormat = DataFormat.FixedSize), DefaultValue(0f)]
    public float factorA
    {
      get { return _factorA; }
      set { _factorA = value; }
    }

    [ProtoMember(7, IsRequired = false, Name = @"factorB", DataFormat = DataFormat.FixedSize), DefaultValue(0f)]
    public float factorB
    {
      get { return _factorB; }
      set { _factorB = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
