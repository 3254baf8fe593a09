/*
 * Protobuf message for one level-table row: a uint ID plus a list of levelArrary entries, each
 * pairing a diff value with a count. ConfigData.Init keys these rows by ID directly, because ID is
 * already a uint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"Sky_Level")]
  public class Sky_Level : IExtensible
  {
    private uint _ID;
    private readonly List<Sky_Level.levelArrary> _levelArraryTable = new List<Sky_Level.levelArrary>();
    /// <summary>
    /// The field numbers are 2 and 4 rather than 1 and 2. They must match the encoded table data,
    /// so changing them breaks reading existing bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
    public uint ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [ProtoMember(4, Name=@"levelArraryTable", DataFormat = DataFormat.Default)]
    public List<Sky_Level.levelArrary> levelArraryTable
    {
      get { return _levelArraryTable; }
    }

  [Serializable, ProtoContract(Name=@"levelArrary")]
  public class levelArrary : IExtensible
  {
    private uint _diff;
    private uint _count;
    /// <summary>
    /// Both values are uint varints with a default of 0. A 0 is not written, and an absent field
    /// reads as 0.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"diff", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
    public uint diff
    {
      get { return _diff; }
      set { _diff = value; }
    }
    [ProtoMember(4, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
