/*
 * Reply message carrying a list of BlackUser entries. Each entry is a nested message with
 * identity, icon and count values plus optional VIP and text fields. protobuf-net reads field 1
 * repeatedly, builds one BlackUser per occurrence and appends it to players. Writing emits one
 * length-delimited field 1 per entry, in list order. Both classes keep unrecognised fields in
 * their own extension object, so extra fields from a peer survive a read and re-write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace usercmd {
  [Serializable, ProtoContract(Name="RetBlackList")]
  public class RetBlackList : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Readonly and never null. With no setter, protobuf-net adds decoded entries to this existing
    /// list, so deserializing into a used instance appends rather than replaces. An empty list
    /// writes nothing.
    /// </summary>
    private readonly List<BlackUser> _players = new List<BlackUser>();
    [ProtoMember(1, Name=@"players", DataFormat = DataFormat.Default)]
    public List<BlackUser> players
    {
      get { return _players; }
    }
    /// <summary>
    /// Numbers 1 to 6 are required and always written, even as zero. Numbers 7 to 13 are skipped
    /// when equal to their DefaultValue.
    /// </summary>
    [Serializable, ProtoContract(Name="BlackUser")]
    public class BlackUser : IExtensible
    {
      private ulong _Id;
      private string _Account;
      private uint _Icon;
      private uint _Sex;
      private uint _BeEatNum;
      private uint _State;
      /// <summary>
      /// Initialised to match DefaultValue(""), so a message without field 7 reads back as an empty
      /// string, which is the same value that writing omits.
      /// </summary>
      private string _PassIcon = string.Empty;
      private uint _RelType;
      private string _Sign = string.Empty;
      private uint _IsNew = default(uint);
      private uint _OrderId = default(uint);
      private uint _VipLevel = default(uint);
      private uint _VipCard = default(uint);
      private IExtension extensionObject;

      /// <summary>
      /// Written as a plain varint. An Id of 1 takes one byte after tag 0x08, while large 64-bit
      /// values take up to ten.
      /// </summary>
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

      [ProtoMember(5, IsRequired = true, Name = @"BeEatNum", DataFormat = DataFormat.TwosComplement)]
      public uint BeEatNum
      {
        get { return _BeEatNum; }
        set { _BeEatNum = value; }
      }

      [ProtoMember(6, IsRequired = true, Name = @"State", DataFormat = DataFormat.TwosComplement)]
      public uint State
      {
        get { return _State; }
        set { _State = value; }
      }
      [ProtoMember(7, IsRequired = false, Name = @"PassIcon", DataFormat = DataFormat.Default), DefaultValue("")]
      public string PassIcon
      {
        get { return _PassIcon; }
        set { _PassIcon = value; }
      }

      [ProtoMember(8, IsRequired = false, Name = @"RelType", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
      public uint RelType
      {
        get { return _RelType; }
        set { _RelType = value; }
      }

      [ProtoMember(9, IsRequired = false, Name = @"Sign", DataFormat = DataFormat.Default), DefaultValue("")]
      public string Sign
      {
        get { return _Sign; }
        set { _Sign = value; }
      }

      [ProtoMember(10, IsRequired = false, Name = @"IsNew", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
      public uint IsNew
      {
        get { return _IsNew; }
        set { _IsNew = value; }
      }

      [ProtoMember(11, IsRequired = false, Name = @"OrderId", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
      public uint OrderId
      {
        get { return _OrderId; }
        set { _OrderId = value; }
      }

      [ProtoMember(12, IsRequired = false, Name = @"VipLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
      public uint VipLevel
      {
        get { return _VipLevel; }
        set { _VipLevel = value; }
      }

      /// <summary>
      /// Field 13 still fits a one-byte tag: (13 &lt;&lt; 3) | 0 = 104, or 0x68. Field numbers
      /// above 15 need two bytes.
      /// </summary>
      [ProtoMember(13, IsRequired = false, Name = @"VipCard", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
      public uint VipCard
      {
        get { return _VipCard; }
        set { _VipCard = value; }
      }
      /// <summary>
      /// protobuf-net calls this to store fields it does not recognise. With createIfMissing false,
      /// it returns the current store, which is null if nothing was kept.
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
