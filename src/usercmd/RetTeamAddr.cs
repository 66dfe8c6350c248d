/*
 * Reply message carrying two strings, Address and Key, as protobuf fields 1 and 2, with unknown
 * fields kept through the extension hook.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace usercmd {
  [Serializable, ProtoContract(Name="RetTeamAddr")]
  public class RetTeamAddr : IExtensible
  {
    private string _Address;
    private string _Key;
    private IExtension extensionObject;

    /// <summary>
    /// Both strings are required and start as null. protobuf-net writes them as length-prefixed
    /// UTF-8.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"Address", DataFormat = DataFormat.Default)]
    public string Address
    {
      get { return _Address; }
      set { _Address = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"Key", DataFormat = DataFormat.Default)]
    public string Key
    {
      get { return _Key; }
      set { _Key = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
