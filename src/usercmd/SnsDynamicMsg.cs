/*
 * Sub-message of four optional counters (LoveNum, FollowNum, LeaveMsgNum and StarPhoneNum),
 * carried inside RetRelationStat as its SnsMsg field. Every member defaults to 0, so an all-zero
 * instance encodes to zero bytes and decodes back to all zeros.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace usercmd {
  [Serializable, ProtoContract(Name="SnsDynamicMsg")]
  public class SnsDynamicMsg : IExtensible
  {
    /// <summary>
    /// No initializers are needed because uint fields start at 0, which matches each
    /// DefaultValue(0L).
    /// </summary>
    private uint _LoveNum;
    private uint _FollowNum;
    private uint _LeaveMsgNum;
    private uint _StarPhoneNum;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = @"LoveNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
    public uint LoveNum
    {
      get { return _LoveNum; }
      set { _LoveNum = value; }
    }

    [ProtoMember(2, IsRequired = false, Name = @"FollowNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
    public uint FollowNum
    {
      get { return _FollowNum; }
      set { _FollowNum = value; }
    }

    [ProtoMember(3, IsRequired = false, Name = @"LeaveMsgNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
    public uint LeaveMsgNum
    {
      get { return _LeaveMsgNum; }
      set { _LeaveMsgNum = value; }
    }

    /// <summary>
    /// This is field 4, so a StarPhoneNum of 7 is written as 20 07.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name = @"StarPhoneNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
    public uint StarPhoneNum
    {
      get { return _StarPhoneNum; }
      set { _StarPhoneNum = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
