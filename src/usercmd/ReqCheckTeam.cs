/*
 * Request message with a single value, OpenTime, which protobuf-net serializes. Any unknown fields
 * received with it are kept through the extension hook.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace usercmd {
  [Serializable, ProtoContract(Name="ReqCheckTeam")]
  public class ReqCheckTeam : IExtensible
  {
    private uint _OpenTime;
    private IExtension extensionObject;

    /// <summary>
    /// Required, so it is written even when zero. A value of 300 encodes as the bytes 08 AC 02.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"OpenTime", DataFormat = DataFormat.TwosComplement)]
    public uint OpenTime
    {
      get { return _OpenTime; }
      set { _OpenTime = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
