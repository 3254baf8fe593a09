/*
 * Protobuf message for one line in a level: an ID plus a list of points, kept in the order they
 * are read from the stream.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"PLine_One")]
  public class PLine_One : IExtensible
  {
    private int _ID;
    /// <summary>
    /// Never null, and empty when the line has no points.
    /// </summary>
    private readonly List<PPoint_One> _points = new List<PPoint_One>();
    [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    [ProtoMember(2, Name=@"points", DataFormat = DataFormat.Default)]
    public List<PPoint_One> points
    {
      get { return _points; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
