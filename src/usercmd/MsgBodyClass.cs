/*
 * Defines protobuf-net message contracts for a user command protocol: player summaries and
 * per-room lists of them, corp records with member ids, an error reply, user and room records with
 * coordinates, and small icon and balance records. Each class only holds data, with private fields
 * behind get/set properties whose ProtoMember tags fix the field numbers on the wire. Lists are
 * created once per instance and exposed without setters, so callers fill them with Add and the
 * serializer adds decoded elements to the same list. Container messages reuse element types:
 * WatchedPlayer sits in three list messages, PlayCorpInfo in PlayerCorpList, RetUser in
 * UsersNearby and RetRoom in UsersNearRoom. Every class implements IExtensible, so fields it
 * doesn't declare can be kept through a decode and re-encode.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace usercmd {
	/// <summary>
	/// Player summary used as the element of WatchedPlayerList, HotGameRoom and AncherPlayerList.
	/// Only UID is required. Every other field is optional with a DefaultValue, so protobuf-net
	/// leaves a field out when it equals that default. A decoded message that lacks a field leaves
	/// the field at its initial value.
	/// </summary>
	[Serializable, ProtoContract(Name = @"WatchedPlayer")]
	public class WatchedPlayer : IExtensible
	{
		/// <summary>
		/// Numeric fields start at zero, which matches their DefaultValue, so a freshly built
		/// instance encodes only UID.
		/// </summary>
		private ulong _UID;
		private uint _Sex;
		private uint _Icon;
		private uint _Level;
		private uint _Scores;
		private uint _WatchNum;
		private uint _IsAnchor;
		private uint _VipLevel;
		private uint _VipCard;
		/// <summary>
		/// Holds unknown fields captured during decoding. It stays null until GetExtensionObject is
		/// asked to create it.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Account and PassIcon start as empty strings, matching DefaultValue(""), so a new or
		/// decoded instance that never got them reads back empty rather than null.
		/// </summary>
		private string _Account = string.Empty;
		private string _PassIcon = string.Empty;

		public WatchedPlayer()
		{}

		/// <summary>
		/// Tag 1 is required, so it is written even when zero. TwosComplement here means a plain
		/// varint rather than zigzag. For example, UID 300 encodes as the two bytes 0xAC 0x02 after
		/// the tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong UID
		{
			get { return _UID; }
			set { _UID = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint Sex
		{
			get { return _Sex; }
			set { _Sex = value; }
		}

		/// <summary>
		/// Account is declared third but carries tag 3, between Sex and Icon. The tag number, not
		/// the property's position, identifies a field on the wire, so renumbering any tag breaks
		/// decoding against peers that still use the old numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string Account
		{
			get { return _Account; }
			set { _Account = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint Icon
		{
			get { return _Icon; }
			set { _Icon = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string PassIcon
		{
			get { return _PassIcon; }
			set { _PassIcon = value; }
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint Scores
		{
			get { return _Scores; }
			set { _Scores = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"WatchNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint WatchNum
		{
			get { return _WatchNum; }
			set { _WatchNum = value; }
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"IsAnchor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint IsAnchor
		{
			get { return _IsAnchor; }
			set { _IsAnchor = value; }
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint VipLevel
		{
			get { return _VipLevel; }
			set { _VipLevel = value; }
		}

		/// <summary>
		/// VipCard is the highest tag, 11. A new field needs an unused number above the existing
		/// ones to stay readable by older decoders, which keep it only as an extension.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint VipCard
		{
			get { return _VipCard; }
			set { _VipCard = value; }
		}

		/// <summary>
		/// Explicit IExtensible member that protobuf-net calls. Extensible.GetExtensionObject
		/// returns the stored extension and creates and stores one in extensionObject only when
		/// createIfMissing is true. When it is false and nothing was captured, the result can be
		/// null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Room id paired with the WatchedPlayer entries for that room.
	/// </summary>
	[Serializable, ProtoContract(Name = @"WatchedPlayerList")]
	public class WatchedPlayerList : IExtensible
	{
		private ulong _RoomId;
		private IExtension extensionObject;
		/// <summary>
		/// Readonly field with a getter-only property, so the list reference never changes.
		/// Clearing or refilling must go through the list itself.
		/// </summary>
		private readonly List<WatchedPlayer> _PlayerList = new List<WatchedPlayer>();

		public WatchedPlayerList()
		{}

		/// <summary>
		/// Repeated message field: each WatchedPlayer is written as its own length-delimited entry
		/// under tag 1, in list order. An empty list writes nothing, and decoding it yields an
		/// empty list, not null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = @"PlayerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<WatchedPlayer> PlayerList
		{
			get { return _PlayerList; }
		}

		/// <summary>
		/// Tag 2 follows the list. The serializer writes fields in tag order, so the players come
		/// before RoomId in the encoded bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"RoomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0f)]
		public ulong RoomId
		{
			get { return _RoomId; }
			set { _RoomId = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Same tags, types and shapes as WatchedPlayerList, and the wire format carries no type names.
	/// Bytes encoded from one of these classes therefore decode into the other unchanged.
	/// </summary>
	[Serializable, ProtoContract(Name = @"HotGameRoom")]
	public class HotGameRoom : IExtensible
	{
		private ulong _RoomId;
		private IExtension extensionObject;
		/// <summary>
		/// Created once per instance. Deserializing into an existing instance appends decoded
		/// players to what the list already holds.
		/// </summary>
		private readonly List<WatchedPlayer> _PlayerList = new List<WatchedPlayer>();

		public HotGameRoom()
		{}

		[global::ProtoBuf.ProtoMember(1, Name = @"PlayerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<WatchedPlayer> PlayerList
		{
			get { return _PlayerList; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"RoomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0f)]
		public ulong RoomId
		{
			get { return _RoomId; }
			set { _RoomId = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Corp record keyed by the required CorpId, with optional name, counters and logo fields, and
	/// a list of ulong member ids under tag 7.
	/// </summary>
	[Serializable, ProtoContract(Name = @"PlayCorpInfo")]
	public class PlayCorpInfo : IExtensible
	{
		private ulong _CorpId;
		private uint _CupNum;
		private uint _Level;
		/// <summary>
		/// ClassicLogo is the only signed integer in this file. Under TwosComplement a negative
		/// value is sign-extended to 64 bits before varint encoding, so -1 takes ten bytes, while
		/// small positive values take one.
		/// </summary>
		private int _ClassicLogo;
		private uint _WNum;
		private IExtension extensionObject;
		private string _Name = string.Empty;
		private string _Logo = string.Empty;
		/// <summary>
		/// Member ids are stored as raw ulong values, not WatchedPlayer objects, so resolving them
		/// to players is left to the caller.
		/// </summary>
		private readonly List<ulong> _PlayerList = new List<ulong>();

		public PlayCorpInfo()
		{}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"CorpId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong CorpId
		{
			get { return _CorpId; }
			set { _CorpId = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"CupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint CupNum
		{
			get { return _CupNum; }
			set { _CupNum = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint Level
		{
			get { return _Level; }
			set { _Level = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"ClassicLogo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int ClassicLogo
		{
			get { return _ClassicLogo; }
			set { _ClassicLogo = value; }
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Logo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string Logo
		{
			get { return _Logo; }
			set { _Logo = value; }
		}

		/// <summary>
		/// Repeated scalar without IsPacked, so each id is written as a separate tag-7 varint.
		/// Three ids produce three tag/value pairs, and an empty list produces none.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name = @"PlayerList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> PlayerList
		{
			get { return _PlayerList; }
		}

		/// <summary>
		/// WNum takes tag 8, after the list, so it follows the ids on the wire even though it is
		/// declared last among the fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"WNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint WNum
		{
			get { return _WNum; }
			set { _WNum = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Room id plus a list of PlayCorpInfo entries. It has the same layout as WatchedPlayerList,
	/// but its elements are corps.
	/// </summary>
	[Serializable, ProtoContract(Name = @"PlayerCorpList")]
	public class PlayerCorpList : IExtensible
	{
		private ulong _RoomId;
		private IExtension extensionObject;
		private readonly List<PlayCorpInfo> _CorpList = new List<PlayCorpInfo>();

		public PlayerCorpList()
		{}

		/// <summary>
		/// Each PlayCorpInfo is written as a nested message under tag 1. Its own PlayerList ids
		/// travel inside that nested message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = @"CorpList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayCorpInfo> CorpList
		{
			get { return _CorpList; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"RoomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0f)]
		public ulong RoomId
		{
			get { return _RoomId; }
			set { _RoomId = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Third message with the same tag 1 player list and tag 2 room id as WatchedPlayerList and
	/// HotGameRoom, so all three are interchangeable on the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"AncherPlayerList")]
	public class AncherPlayerList : IExtensible
	{
		private ulong _RoomId;
		private IExtension extensionObject;
		private readonly List<WatchedPlayer> _PlayerList = new List<WatchedPlayer>();

		public AncherPlayerList()
		{}

		[global::ProtoBuf.ProtoMember(1, Name = @"PlayerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<WatchedPlayer> PlayerList
		{
			get { return _PlayerList; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"RoomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0f)]
		public ulong RoomId
		{
			get { return _RoomId; }
			set { _RoomId = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Error reply: a required RetCode plus two optional extras. A RetCode of 0 is still written
	/// because the field is required.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RetErrorMsg")]
	public class RetErrorMsg : IExtensible
	{
		private uint _RetCode;
		/// <summary>
		/// Params and JsonParam are optional. Params is omitted at 0 and JsonParam at the empty
		/// string, so a bare error code encodes as tag 1 alone.
		/// </summary>
		private uint _Params;
		private IExtension extensionObject;
		private string _JsonParam = string.Empty;

		public RetErrorMsg()
		{}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RetCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint RetCode
		{
			get { return _RetCode; }
			set { _RetCode = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Params", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint Params
		{
			get { return _Params; }
			set { _Params = value; }
		}

		/// <summary>
		/// JsonParam travels as an opaque string, and nothing here parses or checks it as JSON.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"JsonParam", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string JsonParam
		{
			get { return _JsonParam; }
			set { _JsonParam = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// User record used as the element of UsersNearby. Tags 1 to 7 are required, and tags 8 to 17
	/// are optional, each with a DefaultValue that suppresses it when unchanged.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RetUser")]
	public class RetUser : IExtensible
	{
		private ulong _Id;
		/// <summary>
		/// Account and Name have no initializer, unlike PassIcon, so they are null on a new RetUser
		/// until set or decoded.
		/// </summary>
		private string _Account;
		private uint _Icon;
		private uint _Sex;
		private string _Name;
		private uint _State;
		/// <summary>
		/// Bools use the default format, a varint of 0 or 1. IsLeader is required, so false is
		/// still written. IsNewbie is optional, so false is omitted.
		/// </summary>
		private bool _IsLeader;
		private bool _IsNewbie;
		/// <summary>
		/// Longitude and Latitude default to 0.0 and are omitted at that value, so a position of
		/// exactly 0,0 is not sent and decodes back to 0,0.
		/// </summary>
		private double _Longitude;
		private double _Latitude;
		private uint _Level;
		private uint _Scores;
		private uint _RelType;
		private uint _YaoPlay;
		private uint _VipLevel;
		private uint _VipCard;
		private IExtension extensionObject;
		private string _PassIcon = string.Empty;

		public RetUser()
		{}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Account
		{
			get { return _Account; }
			set { _Account = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Icon
		{
			get { return _Icon; }
			set { _Icon = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Sex
		{
			get { return _Sex; }
			set { _Sex = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint State
		{
			get { return _State; }
			set { _State = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"IsLeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsLeader
		{
			get { return _IsLeader; }
			set { _IsLeader = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string PassIcon
		{
			get { return _PassIcon; }
			set { _PassIcon = value; }
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"IsNewbie", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
		public bool IsNewbie
		{
			get { return _IsNewbie; }
			set { _IsNewbie = value; }
		}

		/// <summary>
		/// DataFormat does not change how a double is stored: protobuf writes it as a fixed 64-bit
		/// value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"Longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(double))]
		public double Longitude
		{
			get { return _Longitude; }
			set { _Longitude = value; }
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"Latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(double))]
		public double Latitude
		{
			get { return _Latitude; }
			set { _Latitude = value; }
		}
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"Scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint Scores
		{
			get { return _Scores; }
			set { _Scores = value; }
		}

		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"RelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint RelType
		{
			get { return _RelType; }
			set { _RelType = value; }
		}

		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"YaoPlay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint YaoPlay
		{
			get { return _YaoPlay; }
			set { _YaoPlay = value; }
		}

		/// <summary>
		/// VipLevel and VipCard use the same tags relative to each other as in WatchedPlayer, but
		/// the numbers differ (16 and 17 here, 10 and 11 there). The two types are therefore not
		/// wire-compatible.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint VipLevel
		{
			get { return _VipLevel; }
			set { _VipLevel = value; }
		}

		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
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

	/// <summary>
	/// Pairs the requesting side's coordinates with a list of RetUser entries. Nothing here
	/// computes or filters by distance, so the list holds whatever the sender put in.
	/// </summary>
	[Serializable, ProtoContract(Name = @"UsersNearby")]
	public class UsersNearby : IExtensible
	{
		/// <summary>
		/// Both coordinates are required, so they are written even when 0.0.
		/// </summary>
		private double _MyLongi;
		private double _MyLati;
		private IExtension extensionObject;
		private readonly List<RetUser> _Users = new List<RetUser>();

		public UsersNearby()
		{}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"MyLongi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double MyLongi
		{
			get { return _MyLongi; }
			set { _MyLongi = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"MyLati", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double MyLati
		{
			get { return _MyLati; }
			set { _MyLati = value; }
		}
		/// <summary>
		/// Each RetUser is nested under tag 3. Its required fields are written inside each entry.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = @"Users", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RetUser> Users
		{
			get { return _Users; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Room record used by UsersNearRoom. All fields are required except Longitude and Latitude,
	/// which are omitted when 0.0.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RetRoom")]
	public class RetRoom : IExtensible
	{
		private ulong _UserId;
		/// <summary>
		/// Account, Name and City start null. They are required fields, so a sender normally sets
		/// them before encoding.
		/// </summary>
		private string _Account;
		private string _Name;
		private uint _Sex;
		private uint _RType;
		private uint _Priv;
		private uint _MemNum;
		private uint _NowNum;
		private string _City;
		private double _Longitude;
		private double _Latitude;
		/// <summary>
		/// Time is a required uint varint. Its unit and epoch are not defined here.
		/// </summary>
		private uint _Time;
		private IExtension extensionObject;

		public RetRoom()
		{}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Account
		{
			get { return _Account; }
			set { _Account = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Sex
		{
			get { return _Sex; }
			set { _Sex = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"RType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint RType
		{
			get { return _RType; }
			set { _RType = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Priv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Priv
		{
			get { return _Priv; }
			set { _Priv = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"MemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint MemNum
		{
			get { return _MemNum; }
			set { _MemNum = value; }
		}
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"NowNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint NowNum
		{
			get { return _NowNum; }
			set { _NowNum = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"City", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string City
		{
			get { return _City; }
			set { _City = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"Longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(double))]
		public double Longitude
		{
			get { return _Longitude; }
			set { _Longitude = value; }
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"Latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(double))]
		public double Latitude
		{
			get { return _Latitude; }
			set { _Latitude = value; }
		}
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Time
		{
			get { return _Time; }
			set { _Time = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Same shape as UsersNearby, with RetRoom entries under tag 3 instead of users. The required
	/// coordinates take tags 1 and 2.
	/// </summary>
	[Serializable, ProtoContract(Name = @"UsersNearRoom")]
	public class UsersNearRoom : IExtensible
	{
		private double _MyLongi;
		private double _MyLati;
		private IExtension extensionObject;
		/// <summary>
		/// Created once and never replaced. Decoded rooms are added to this list.
		/// </summary>
		private readonly List<RetRoom> _Rooms = new List<RetRoom>();

		public UsersNearRoom()
		{}
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"MyLongi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double MyLongi
		{
			get { return _MyLongi; }
			set { _MyLongi = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"MyLati", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double MyLati
		{
			get { return _MyLati; }
			set { _MyLati = value; }
		}
		[global::ProtoBuf.ProtoMember(3, Name = @"Rooms", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<RetRoom> Rooms
		{
			get { return _Rooms; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Pair of required uints, so both are always written. With values under 128 the whole message
	/// is four bytes: two one-byte tags and two one-byte varints.
	/// </summary>
	[Serializable, ProtoContract(Name = @"IconBoxInfo")]
	public class IconBoxInfo : IExtensible
	{
		private uint _Id;
		private uint _Level;
		private IExtension extensionObject;

		public IconBoxInfo()
		{}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Level
		{
			get { return _Level; }
			set { _Level = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Per-user totals keyed by the required Id. The three counters are optional, so any that are
	/// zero are left out of the encoded message.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RetUserSumInfo")]
	public class RetUserSumInfo : IExtensible
	{
		private ulong _Id;
		private uint _MushRoom;
		private uint _EMoney;
		private uint _Money;
		private IExtension extensionObject;

		public RetUserSumInfo()
		{}

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong Id
		{
			get { return _Id; }
			set { _Id = value; }
		}

		/// <summary>
		/// MushRoom, EMoney and Money are independent counters, and no sum or conversion between
		/// them happens in this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"MushRoom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint MushRoom
		{
			get { return _MushRoom; }
			set { _MushRoom = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"EMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint EMoney
		{
			get { return _EMoney; }
			set { _EMoney = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint Money
		{
			get { return _Money; }
			set { _Money = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

}

#pragma warning restore 1591, 0612, 3021
