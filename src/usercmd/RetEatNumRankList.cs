/*
 * Reply message listing EatUser entries, each pairing a player's identity with IncEatNum and
 * AllEatNum counts, a signed RankChange and optional VIP values. protobuf-net fills Players from
 * repeated field 1, one nested message per entry, keeping the order in which entries arrive.
 * Unknown fields on the list message or on any entry are kept in that object's extension store and
 * written back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace usercmd {
  [Serializable, ProtoContract(Name="RetEatNumRankList")]
  public class RetEatNumRankList : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Never null and has no setter, so decoding appends to whatever the list already holds.
    /// </summary>
    private readonly List<EatUser> _Players = new List<EatUser>();
    [ProtoMember(1, Name=@"Players", DataFormat = DataFormat.Default)]
    public List<EatUser> Players
    {
      get { return _Players; }
    }
    [Serializable, ProtoContract(Name="EatUser")]
    public class EatUser : IExtensible
    {
      private ulong _Id;
      private string _Account;
      private uint _Icon;
      private uint _Sex;
      private uint _IncEatNum;
      private uint _AllEatNum;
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

      /// <summary>
      /// IncEatNum and AllEatNum are both required, so zero counts are still written. Nothing in
      /// this class relates one to the other.
      /// </summary>
      [ProtoMember(5, IsRequired = true, Name = @"IncEatNum", DataFormat = DataFormat.TwosComplement)]
      public uint IncEatNum
      {
        get { return _IncEatNum; }
        set { _IncEatNum = value; }
      }

      [ProtoMember(6, IsRequired = true, Name = @"AllEatNum", DataFormat = DataFormat.TwosComplement)]
      public uint AllEatNum
      {
        get { return _AllEatNum; }
        set { _AllEatNum = value; }
      }
      [ProtoMember(7, IsRequired = false, Name = @"PassIcon", DataFormat = DataFormat.Default), DefaultValue("")]
      public string PassIcon
      {
        get { return _PassIcon; }
        set { _PassIcon = value; }
      }

      /// <summary>
      /// Signed, with TwosComplement rather than ZigZag encoding. A value of +1 costs one byte
      /// after the tag, but -1 is sign-extended to a ten-byte varint. A value of 0 equals the
      /// default and is not written.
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

      [ProtoMember(10, IsRequired = false, Name = @"VipCard", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
      public uint VipCard
      {
        get { return _VipCard; }
        set { _VipCard = value; }
      }
      /// <summary>
      /// Per-entry store for unknown fields. It is created on first need when createIfMissing is
      /// true and stays with this entry only.
      /// </summary>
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
