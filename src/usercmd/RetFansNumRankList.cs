/*
 * Reply message listing FansUser entries, each with identity fields, required IncFanNum and
 * AllFanNum counts, a signed RankChange and optional VIP values. Decoding builds one FansUser per
 * field-1 occurrence and appends it to Players in arrival order. Encoding writes each entry as its
 * own length-delimited field 1. Unknown fields are kept per object through the extension hooks and
 * re-emitted on write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace usercmd {
  [Serializable, ProtoContract(Name="RetFansNumRankList")]
  public class RetFansNumRankList : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Readonly, never null and exposed without a setter. Because protobuf-net appends into it,
    /// merging a second message into the same instance yields the entries of both.
    /// </summary>
    private readonly List<FansUser> _Players = new List<FansUser>();
    [ProtoMember(1, Name=@"Players", DataFormat = DataFormat.Default)]
    public List<FansUser> Players
    {
      get { return _Players; }
    }
    [Serializable, ProtoContract(Name="FansUser")]
    public class FansUser : IExtensible
    {
      private ulong _Id;
      private string _Account;
      private uint _Icon;
      private uint _Sex;
      private uint _IncFanNum;
      private uint _AllFanNum;
      /// <summary>
      /// Starts as string.Empty to agree with DefaultValue(""). An absent field 7 and an empty one
      /// therefore read back the same, and neither is written.
      /// </summary>
      private string _PassIcon = string.Empty;
      private int _RankChange = default(int);
      private uint _VipLevel = default(uint);
      private uint _VipCard = default(uint);
      private IExtension extensionObject;

      [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
      public ulong Id
      {
        get { return _Id; }
        set { _Id = value; }
      }

      [ProtoMember(2, IsRequired = true, Name = @"Account", DataFormat = DataFormat.Default)]
      public string Account
      {
        get { return _Account; }
        set { _Account = value; }
      }

      [ProtoMember(3, IsRequired = true, Name = @"Icon", DataFormat = DataFormat.TwosComplement)]
      public uint Icon
      {
        get { return _Icon; }
        set { _Icon = value; }
      }

      [ProtoMember(4, IsRequired = true, Name = @"Sex", DataFormat = DataFormat.TwosComplement)]
      public uint Sex
      {
        get { return _Sex; }
        set { _Sex = value; }
      }

      [ProtoMember(5, IsRequired = true, Name = @"IncFanNum", DataFormat = DataFormat.TwosComplement)]
      public uint IncFanNum
      {
        get { return _IncFanNum; }
        set { _IncFanNum = value; }
      }

      [ProtoMember(6, IsRequired = true, Name = @"AllFanNum", DataFormat = DataFormat.TwosComplement)]
      public uint AllFanNum
      {
        get { return _AllFanNum; }
        set { _AllFanNum = value; }
      }
      [ProtoMember(7, IsRequired = false, Name = @"PassIcon", DataFormat = DataFormat.Default), DefaultValue("")]
      public string PassIcon
      {
        get { return _PassIcon; }
        set { _PassIcon = value; }
      }

      /// <summary>
      /// Encoded as a sign-extended varint. A RankChange of 2 is the bytes 40 02, while -2 takes
      /// the tag plus ten bytes.
      /// </summary>
      [ProtoMember(8, IsRequired = false, Name = @"RankChange", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
      public int RankChange
      {
        get { return _RankChange; }
        set { _RankChange = value; }
      }

      [ProtoMember(9, IsRequired = false, Name = @"VipLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
      public uint VipLevel
      {
        get { return _VipLevel; }
        set { _VipLevel = value; }
      }

      /// <summary>
      /// A VipCard of 0 matches DefaultValue(0L) after conversion to uint and is left out. A value
      /// of 5 is written as 50 05.
      /// </summary>
      [ProtoMember(10, IsRequired = false, Name = @"VipCard", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
      public uint VipCard
      {
        get { return _VipCard; }
        set { _VipCard = value; }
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
