/*
 * Reply message listing StarsUser entries, each with identity fields, required IncStarNum and
 * AllStarNum counts, optional PassIcon and a signed RankChange. Unlike the eat and fans lists, it
 * has no VIP fields. protobuf-net appends one StarsUser to Players per field-1 occurrence and
 * writes them back in list order, keeping unknown fields per object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace usercmd {
  [Serializable, ProtoContract(Name="RetStarsNumRankList")]
  public class RetStarsNumRankList : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Getter-only and never null. Decoding adds to its current contents instead of replacing the
    /// list.
    /// </summary>
    private readonly List<StarsUser> _Players = new List<StarsUser>();
    [ProtoMember(1, Name=@"Players", DataFormat = DataFormat.Default)]
    public List<StarsUser> Players
    {
      get { return _Players; }
    }
    [Serializable, ProtoContract(Name="StarsUser")]
    public class StarsUser : IExtensible
    {
      private ulong _Id;
      private string _Account;
      private uint _Icon;
      private uint _Sex;
      private uint _IncStarNum;
      private uint _AllStarNum;
      private string _PassIcon = string.Empty;
      private int _RankChange = default(int);
      private IExtension extensionObject;

      [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
      public ulong Id
      {
        get { return _Id; }
        set { _Id = value; }
      }

      /// <summary>
      /// Required string with no initializer, so it stays null unless set or read from the wire.
      /// </summary>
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

      [ProtoMember(5, IsRequired = true, Name = @"IncStarNum", DataFormat = DataFormat.TwosComplement)]
      public uint IncStarNum
      {
        get { return _IncStarNum; }
        set { _IncStarNum = value; }
      }

      [ProtoMember(6, IsRequired = true, Name = @"AllStarNum", DataFormat = DataFormat.TwosComplement)]
      public uint AllStarNum
      {
        get { return _AllStarNum; }
        set { _AllStarNum = value; }
      }
      [ProtoMember(7, IsRequired = false, Name = @"PassIcon", DataFormat = DataFormat.Default), DefaultValue("")]
      public string PassIcon
      {
        get { return _PassIcon; }
        set { _PassIcon = value; }
      }

      /// <summary>
      /// A rank change of -1 is written as a ten-byte sign-extended varint. A value of 0 is
      /// omitted, and 3 becomes 40 03.
      /// </summary>
      [ProtoMember(8, IsRequired = false, Name = @"RankChange", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
      public int RankChange
      {
        get { return _RankChange; }
        set { _RankChange = value; }
      }
      /// <summary>
      /// Entry-level unknown-field store, separate from the list message's own, so extra fields
      /// stay attached to the entry they came with.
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
