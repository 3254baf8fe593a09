/*
 * Protobuf wrapper for the repeated Sky_Pay rows in All_Table field 4. The list is never null and
 * gains one entry per row read, in stream order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto_sg
{
  [Serializable, ProtoContract(Name=@"Sky_Pay_ARRAY")]
  public class Sky_Pay_ARRAY : IExtensible
  {
    private readonly List<Sky_Pay> _sky_pay_items = new List<Sky_Pay>();
    [ProtoMember(1, Name=@"sky_pay_items", DataFormat = DataFormat.Default)]
    public List<Sky_Pay> sky_pay_items
    {
      get { return _sky_pay_items; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
