/*
 * Reply message of relation counters. It starts with four required Num/AddNum pairs in fields 1 to
 * 8, followed by optional counts, two nested messages, Reward and NewLeaderFlag. protobuf-net
 * writes the required members every time, zero or not, and writes an optional one only when it
 * differs from its default. SnsMsg and CorpMsg travel as length-delimited sub-messages decoded
 * into their own classes. Fields this class does not know are kept in its extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace usercmd {
  [Serializable, ProtoContract(Name="RetRelationStat")]
  public class RetRelationStat : IExtensible
  {
    private uint _FollowNum;
    private uint _FollowAddNum;
    private uint _FansNum;
    private uint _FansAddNum;
    private uint _BlackNum;
    private uint _BlackAddNum;
    private uint _StarNum;
    private uint _StarAddNum;
    private uint _MsgAddNum;
    private uint _BansNum;
    private uint _BansAddNum;
    private uint _FriendNum;
    /// <summary>
    /// Null until set or read. A message with no field 13 leaves it null, so callers must check
    /// before reading its counts.
    /// </summary>
    private SnsDynamicMsg _SnsMsg;
    private CorpDynamicMsg _CorpMsg;
    private uint _Reward;
    private uint _NewLeaderFlag;
    private IExtension extensionObject;

    /// <summary>
    /// Fields 1 to 8 are marked IsRequired, so a reply with all-zero counters still holds eight
    /// tag-and-zero pairs. At two bytes each, that is 16 bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"FollowNum", DataFormat = DataFormat.TwosComplement)]
    public uint FollowNum
    {
      get { return _FollowNum; }
      set { _FollowNum = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"FollowAddNum", DataFormat = DataFormat.TwosComplement)]
    public uint FollowAddNum
    {
      get { return _FollowAddNum; }
      set { _FollowAddNum = value; }
    }

    [ProtoMember(3, IsRequired = true, Name = @"FansNum", DataFormat = DataFormat.TwosComplement)]
    public uint FansNum
    {
      get { return _FansNum; }
      set { _FansNum = value; }
    }

    [ProtoMember(4, IsRequired = true, Name = @"FansAddNum", DataFormat = DataFormat.TwosComplement)]
    public uint FansAddNum
    {
      get { return _FansAddNum; }
      set { _FansAddNum = value; }
    }

    [ProtoMember(5, IsRequired = true, Name = @"BlackNum", DataFormat = DataFormat.TwosComplement)]
    public uint BlackNum
    {
      get { return _BlackNum; }
      set { _BlackNum = value; }
    }

    [ProtoMember(6, IsRequired = true, Name = @"BlackAddNum", DataFormat = DataFormat.TwosComplement)]
    public uint BlackAddNum
    {
      get { return _BlackAddNum; }
      set { _BlackAddNum = value; }
    }

    [ProtoMember(7, IsRequired = true, Name = @"StarNum", DataFormat = DataFormat.TwosComplement)]
    public uint StarNum
    {
      get { return _StarNum; }
      set { _StarNum = value; }
    }

    [ProtoMember(8, IsRequired = true, Name = @"StarAddNum", DataFormat = DataFormat.TwosComplement)]
    public uint StarAddNum
    {
      get { return _StarAddNum; }
      set { _StarAddNum = value; }
    }

    /// <summary>
    /// From here on each member is optional. A 0 equals DefaultValue(0L) and is omitted, and an
    /// absent field reads back as 0 from the field's default.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name = @"MsgAddNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
    public uint MsgAddNum
    {
      get { return _MsgAddNum; }
      set { _MsgAddNum = value; }
    }

    [ProtoMember(10, IsRequired = false, Name = @"BansNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
    public uint BansNum
    {
      get { return _BansNum; }
      set { _BansNum = value; }
    }

    [ProtoMember(11, IsRequired = false, Name = @"BansAddNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
    public uint BansAddNum
    {
      get { return _BansAddNum; }
      set { _BansAddNum = value; }
    }

    [ProtoMember(12, IsRequired = false, Name = @"FriendNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
    public uint FriendNum
    {
      get { return _FriendNum; }
      set { _FriendNum = value; }
    }

    /// <summary>
    /// DefaultValue(null) means a null SnsMsg is not written. A non-null one is still written as a
    /// sub-message, even when all its counts are 0.
    /// </summary>
    [ProtoMember(13, IsRequired = false, Name = @"SnsMsg", DataFormat = DataFormat.Default), DefaultValue(null)]
    public SnsDynamicMsg SnsMsg
    {
      get { return _SnsMsg; }
      set { _SnsMsg = value; }
    }

    [ProtoMember(14, IsRequired = false, Name = @"CorpMsg", DataFormat = DataFormat.Default), DefaultValue(null)]
    public CorpDynamicMsg CorpMsg
    {
      get { return _CorpMsg; }
      set { _CorpMsg = value; }
    }

    [ProtoMember(15, IsRequired = false, Name = @"Reward", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
    public uint Reward
    {
      get { return _Reward; }
      set { _Reward = value; }
    }

    /// <summary>
    /// Field 16 is past the one-byte tag range. Its tag is 16 &lt;&lt; 3 = 128, written as the two
    /// bytes 80 01.
    /// </summary>
    [ProtoMember(16, IsRequired = false, Name = @"NewLeaderFlag", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
    public uint NewLeaderFlag
    {
      get { return _NewLeaderFlag; }
      set { _NewLeaderFlag = value; }
    }
    /// <summary>
    /// Keeps unrecognised fields from a received reply, so re-serializing this object writes them
    /// back.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
