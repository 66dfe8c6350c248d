using System;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd {
  /// <summary>
  /// The remark names the player gave to other players (reply to the remark list request).
  /// </summary>
  [Serializable, ProtoContract(Name="RetRemarkList")]
  public class RetRemarkList : IExtensible
  {
    private readonly List<RemarkNode> _Remarks = new List<RemarkNode>();
    private IExtension extensionObject;

    [ProtoMember(1, Name = @"Remarks", DataFormat = DataFormat.Default)]
    public List<RemarkNode> Remarks
    {
      get { return _Remarks; }
    }

    [Serializable, ProtoContract(Name="RemarkNode")]
    public class RemarkNode : IExtensible
    {
      private ulong _Id;
      private string _Remark = "";
      private IExtension extensionObject;

      [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
      public ulong Id
      {
        get { return _Id; }
        set { _Id = value; }
      }

      [ProtoMember(2, IsRequired = true, Name = @"Remark", DataFormat = DataFormat.Default)]
      public string Remark
      {
        get { return _Remark; }
        set { _Remark = value; }
      }

      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
