/*
 * Declares protobuf-net message contracts for corp data: a pending-invite count, cup history, corp
 * profiles and lists, a creation sign-up schedule, member records, invitations and kick votes.
 * Each class only holds fields, and protobuf-net reads the ProtoMember tags and formats to turn
 * instances into wire bytes and back. The tag numbers, not the property names or their order in
 * the class, decide which bytes map to which field. Composite messages nest others: RetCorpDetail
 * carries a CorpInfo and a CreateCorpSchedule, CorpInfo and RetCorpMembersList carry CorpUser
 * lists, CorpList carries CorpInfo items and CorpCupsHistory carries its nested Cup. Every class
 * implements IExtensible, so fields that arrive with tags the contract does not declare are kept
 * rather than dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace usercmd
{
	#region Message Classes
	/// <summary>
	/// Single-field message. An instance left at its defaults serializes to zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CorpDynamicMsg")]
	public class CorpDynamicMsg : IExtensible
	{
		private uint _CorpInvitNum;
		/// <summary>
		/// Because the value matches DefaultValue, a zero is not written. For example, 300 is
		/// written as the key byte 0x08 (tag 1 shifted left three bits, wire type 0) followed by
		/// the varint bytes 0xAC 0x02.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"CorpInvitNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint CorpInvitNum
		{
			get { return _CorpInvitNum; }
			set { _CorpInvitNum = value; }
		}
		/// <summary>
		/// Starts null and stays null until protobuf-net meets an undeclared field or
		/// GetExtensionObject is called with createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation that protobuf-net calls to reach unknown-field
		/// storage. Extensible.GetExtensionObject allocates the store through the ref parameter
		/// only when asked to create it. Otherwise it returns whatever the field already holds.
		/// Every class below repeats this same pattern.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Wraps a repeated list of per-season cup records defined by the nested Cup class.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CorpCupsHistory")]
	public class CorpCupsHistory : IExtensible
	{
		/// <summary>
		/// Readonly with a getter only, so protobuf-net adds decoded items to this existing list
		/// instead of replacing it. Each element is written as its own tag-1 length-delimited
		/// entry, and an empty list writes nothing. Deserializing into an instance that already
		/// holds items appends to them.
		/// </summary>
		private readonly List<Cup> _Cups = new List<Cup>();
		[ProtoMember(1, Name=@"Cups", DataFormat = DataFormat.Default)]
		public List<Cup> Cups
		{
			get { return _Cups; }
		}

		/// <summary>
		/// Nested so that outside code refers to it as CorpCupsHistory.Cup. It is also the element
		/// type of the Cups list above.
		/// </summary>
		[Serializable, ProtoContract(Name=@"Cup")]
		public class Cup : IExtensible
		{
			private ulong _Rank;
			/// <summary>
			/// IsRequired makes protobuf-net write this field even when it is zero, unlike the
			/// optional fields in the same class.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name=@"Rank", DataFormat = DataFormat.TwosComplement)]
			public ulong Rank
			{
				get { return _Rank; }
				set { _Rank = value; }
			}
			private long _Level;
			/// <summary>
			/// Signed long stored as a plain varint under TwosComplement. A negative value such as
			/// -1 is sign-extended to 64 bits and takes ten bytes on the wire, while small positive
			/// values take one or two.
			/// </summary>
			[ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
			[DefaultValue(default(long))]
			public long Level
			{
				get { return _Level; }
				set { _Level = value; }
			}
			private ulong _Season;
			[ProtoMember(3, IsRequired = false, Name=@"Season", DataFormat = DataFormat.TwosComplement)]
			[DefaultValue(default(ulong))]
			public ulong Season
			{
				get { return _Season; }
				set { _Season = value; }
			}
			private long _CupNum;
			[ProtoMember(4, IsRequired = false, Name=@"CupNum", DataFormat = DataFormat.TwosComplement)]
			[DefaultValue(default(long))]
			public long CupNum
			{
				get { return _CupNum; }
				set { _CupNum = value; }
			}
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Corp profile message. It serves as the element type of CorpList and as the payload of
	/// RetCorpDetail, and it embeds member records through its CorpUser list.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CorpInfo")]
	public class CorpInfo : IExtensible
	{
		private ulong _CorpId;
		/// <summary>
		/// Required identifier, so it is always written, including the value 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"CorpId", DataFormat = DataFormat.TwosComplement)]
		public ulong CorpId
		{
			get { return _CorpId; }
			set { _CorpId = value; }
		}
		private int _Status;
		[ProtoMember(2, IsRequired = false, Name=@"Status", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int Status
		{
			get { return _Status; }
			set { _Status = value; }
		}
		/// <summary>
		/// Required string with no initializer. It stays null until it is assigned, which differs
		/// from the optional strings in this class that start as string.Empty.
		/// </summary>
		private string _Name;
		[ProtoMember(3, IsRequired = true, Name=@"Name", DataFormat = DataFormat.Default)]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		private int _ClassicLogo;
		[ProtoMember(4, IsRequired = false, Name=@"ClassicLogo", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ClassicLogo
		{
			get { return _ClassicLogo; }
			set { _ClassicLogo = value; }
		}
		/// <summary>
		/// The initializer and DefaultValue("") agree. An empty logo is therefore skipped when
		/// writing, and a message without tag 5 reads back as "" rather than null.
		/// </summary>
		private string _Logo = string.Empty;
		[ProtoMember(5, IsRequired = false, Name=@"Logo", DataFormat = DataFormat.Default), DefaultValue("")]
		public string Logo
		{
			get { return _Logo; }
			set { _Logo = value; }
		}
		private ulong _Leader;
		[ProtoMember(6, IsRequired = false, Name=@"Leader", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong Leader
		{
			get { return _Leader; }
			set { _Leader = value; }
		}
		private int _InviteRight;
		[ProtoMember(7, IsRequired = false, Name=@"InviteRight", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int InviteRight
		{
			get { return _InviteRight; }
			set { _InviteRight = value; }
		}
		private int _MaxMemCnt;
		[ProtoMember(8, IsRequired = false, Name=@"MaxMemCnt", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int MaxMemCnt
		{
			get { return _MaxMemCnt; }
			set { _MaxMemCnt = value; }
		}
		private int _MemCnt;
		[ProtoMember(9, IsRequired = false, Name=@"MemCnt", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int MemCnt
		{
			get { return _MemCnt; }
			set { _MemCnt = value; }
		}
		private string _Desc = string.Empty;
		[ProtoMember(10, IsRequired = false, Name=@"Desc", DataFormat = DataFormat.Default), DefaultValue("")]
		public string Desc
		{
			get { return _Desc; }
			set { _Desc = value; }
		}
		/// <summary>
		/// Declared with tag 12, and no member in this class uses tag 11. If a stream carries tag
		/// 11, protobuf-net stores it in the extension object, so it survives a read-then-write.
		/// </summary>
		private uint _Level;
		[ProtoMember(12, IsRequired = false, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		/// <summary>
		/// Tag 14 follows tag 12. Tag 13 is not declared here and is handled through the extension
		/// object in the same way.
		/// </summary>
		private ulong _FansNum;
		[ProtoMember(14, IsRequired = false, Name=@"FansNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong FansNum
		{
			get { return _FansNum; }
			set { _FansNum = value; }
		}
		private ulong _Rank;
		[ProtoMember(15, IsRequired = false, Name=@"Rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong Rank
		{
			get { return _Rank; }
			set { _Rank = value; }
		}
		private int _CupNum;
		[ProtoMember(16, IsRequired = false, Name=@"CupNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int CupNum
		{
			get { return _CupNum; }
			set { _CupNum = value; }
		}
		private uint _IsFans;
		[ProtoMember(17, IsRequired = false, Name=@"IsFans", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint IsFans
		{
			get { return _IsFans; }
			set { _IsFans = value; }
		}
		private string _LeaderAcc = string.Empty;
		[ProtoMember(18, IsRequired = false, Name=@"LeaderAcc", DataFormat = DataFormat.Default), DefaultValue("")]
		public string LeaderAcc
		{
			get { return _LeaderAcc; }
			set { _LeaderAcc = value; }
		}
		/// <summary>
		/// The property has the same name as the CorpUser type. Inside CorpInfo, C# still resolves
		/// List&lt;CorpUser&gt; to the type. The list is readonly, so decoding appends repeated
		/// tag-19 entries to the existing list.
		/// </summary>
		private readonly List<CorpUser> _CorpUser = new List<CorpUser>();
		[ProtoMember(19, Name=@"CorpUser", DataFormat = DataFormat.Default)]
		public List<CorpUser> CorpUser
		{
			get { return _CorpUser; }
		}

		private uint _MaxLevel;
		[ProtoMember(20, IsRequired = false, Name=@"MaxLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint MaxLevel
		{
			get { return _MaxLevel; }
			set { _MaxLevel = value; }
		}
		private int _MaxCups;
		[ProtoMember(21, IsRequired = false, Name=@"MaxCups", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int MaxCups
		{
			get { return _MaxCups; }
			set { _MaxCups = value; }
		}
		private uint _MemType;
		[ProtoMember(22, IsRequired = false, Name=@"MemType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint MemType
		{
			get { return _MemType; }
			set { _MemType = value; }
		}
		private uint _MaxFans;
		[ProtoMember(23, IsRequired = false, Name=@"MaxFans", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint MaxFans
		{
			get { return _MaxFans; }
			set { _MaxFans = value; }
		}
		/// <summary>
		/// Signed int stored under TwosComplement. A change of -3 is sign-extended and written as a
		/// ten-byte varint, and +3 is written as one byte.
		/// </summary>
		private int _RankChange;
		[ProtoMember(24, IsRequired = false, Name=@"RankChange", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int RankChange
		{
			get { return _RankChange; }
			set { _RankChange = value; }
		}
		private uint _Grade;
		[ProtoMember(25, IsRequired = false, Name=@"Grade", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint Grade
		{
			get { return _Grade; }
			set { _Grade = value; }
		}
		private uint _WeekCups;
		[ProtoMember(26, IsRequired = false, Name=@"WeekCups", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint WeekCups
		{
			get { return _WeekCups; }
			set { _WeekCups = value; }
		}
		private uint _TotalCups;
		[ProtoMember(27, IsRequired = false, Name=@"TotalCups", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint TotalCups
		{
			get { return _TotalCups; }
			set { _TotalCups = value; }
		}
		private bool _InBattle;
		/// <summary>
		/// A bool is encoded as a one-byte varint. False equals the DefaultValue, so it is omitted
		/// from the output.
		/// </summary>
		[ProtoMember(28, IsRequired = false, Name=@"InBattle", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool InBattle
		{
			get { return _InBattle; }
			set { _InBattle = value; }
		}
		private int _MatchNum;
		[ProtoMember(29, IsRequired = false, Name=@"MatchNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int MatchNum
		{
			get { return _MatchNum; }
			set { _MatchNum = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Page-style container that pairs a count with a list of corp profiles.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CorpList")]
	public class CorpList : IExtensible
	{
		/// <summary>
		/// Stored and transmitted separately from CorpInfoList.Count. Nothing in this class keeps
		/// the two values equal.
		/// </summary>
		private uint _TotalNum;
		[ProtoMember(1, IsRequired = true, Name=@"TotalNum", DataFormat = DataFormat.TwosComplement)]
		public uint TotalNum
		{
			get { return _TotalNum; }
			set { _TotalNum = value; }
		}
		private readonly List<CorpInfo> _CorpInfoList = new List<CorpInfo>();
		[ProtoMember(2, Name=@"CorpInfoList", DataFormat = DataFormat.Default)]
		public List<CorpInfo> CorpInfoList
		{
			get { return _CorpInfoList; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Both counters are required and are written even at zero. SignedAccount is optional and is
	/// omitted when empty.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CreateCorpSchedule")]
	public class CreateCorpSchedule : IExtensible
	{
		private int _RequiredSignNum;
		[ProtoMember(1, IsRequired = true, Name=@"RequiredSignNum", DataFormat = DataFormat.TwosComplement)]
		public int RequiredSignNum
		{
			get { return _RequiredSignNum; }
			set { _RequiredSignNum = value; }
		}
		private int _NowSignCnt;
		[ProtoMember(2, IsRequired = true, Name=@"NowSignCnt", DataFormat = DataFormat.TwosComplement)]
		public int NowSignCnt
		{
			get { return _NowSignCnt; }
			set { _NowSignCnt = value; }
		}
		private string _SignedAccount = string.Empty;
		[ProtoMember(3, IsRequired = false, Name=@"SignedAccount", DataFormat = DataFormat.Default), DefaultValue("")]
		public string SignedAccount
		{
			get { return _SignedAccount; }
			set { _SignedAccount = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Response message that bundles a corp profile with an optional creation schedule.
	/// </summary>
	[Serializable, ProtoContract(Name=@"RetCorpDetail")]
	public class RetCorpDetail : IExtensible
	{
		/// <summary>
		/// Required nested message written length-delimited under tag 1. It starts null until it is
		/// assigned.
		/// </summary>
		private CorpInfo _CorpInfo;
		[ProtoMember(1, IsRequired = true, Name=@"CorpInfo", DataFormat = DataFormat.Default)]
		public CorpInfo CorpInfo
		{
			get { return _CorpInfo; }
			set { _CorpInfo = value; }
		}
		private CreateCorpSchedule _CreateSchedule;
		/// <summary>
		/// DefaultValue(null) means a null schedule writes nothing. A message lacking tag 2
		/// therefore leaves this property null after decoding, and readers need to handle that
		/// case.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"CreateSchedule", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public CreateCorpSchedule CreateSchedule
		{
			get { return _CreateSchedule; }
			set { _CreateSchedule = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Member record used in CorpInfo.CorpUser and RetCorpMembersList.Players. Id and Account are
	/// required, and every other field is optional with a zero or empty default.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CorpUser")]
	public class CorpUser : IExtensible
	{
		private ulong _Id;
		[ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.TwosComplement)]
		public ulong Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		/// <summary>
		/// Required string with no initializer. It is null on a fresh instance, unlike Msg and
		/// PassIcon, which start empty.
		/// </summary>
		private string _Account;
		[ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = DataFormat.Default)]
		public string Account
		{
			get { return _Account; }
			set { _Account = value; }
		}
		private uint _Icon;
		[ProtoMember(3, IsRequired = false, Name=@"Icon", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint Icon
		{
			get { return _Icon; }
			set { _Icon = value; }
		}
		private uint _Sex;
		[ProtoMember(4, IsRequired = false, Name=@"Sex", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint Sex
		{
			get { return _Sex; }
			set { _Sex = value; }
		}
		private string _Msg = string.Empty;
		[ProtoMember(5, IsRequired = false, Name=@"Msg", DataFormat = DataFormat.Default), DefaultValue("")]
		public string Msg
		{
			get { return _Msg; }
			set { _Msg = value; }
		}
		private uint _State;
		[ProtoMember(6, IsRequired = false, Name=@"State", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint State
		{
			get { return _State; }
			set { _State = value; }
		}
		private uint _Level;
		[ProtoMember(7, IsRequired = false, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		private uint _Scores;
		[ProtoMember(8, IsRequired = false, Name=@"Scores", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint Scores
		{
			get { return _Scores; }
			set { _Scores = value; }
		}
		private string _PassIcon = string.Empty;
		[ProtoMember(9, IsRequired = false, Name=@"PassIcon", DataFormat = DataFormat.Default), DefaultValue("")]
		public string PassIcon
		{
			get { return _PassIcon; }
			set { _PassIcon = value; }
		}
		/// <summary>
		/// Signed long, unlike the unsigned Scores and WeekScores. Negative values are legal here
		/// and each one costs ten bytes on the wire.
		/// </summary>
		private long _CorpScores;
		[ProtoMember(10, IsRequired = false, Name=@"CorpScores", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long CorpScores
		{
			get { return _CorpScores; }
			set { _CorpScores = value; }
		}
		private uint _RelType;
		[ProtoMember(11, IsRequired = false, Name=@"RelType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint RelType
		{
			get { return _RelType; }
			set { _RelType = value; }
		}
		private uint _MemType;
		[ProtoMember(12, IsRequired = false, Name=@"MemType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint MemType
		{
			get { return _MemType; }
			set { _MemType = value; }
		}
		/// <summary>
		/// A false value is omitted. Only a true ValidUser adds bytes to the message.
		/// </summary>
		private bool _ValidUser;
		[ProtoMember(13, IsRequired = false, Name=@"ValidUser", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool ValidUser
		{
			get { return _ValidUser; }
			set { _ValidUser = value; }
		}
		private uint _WeekScores;
		[ProtoMember(14, IsRequired = false, Name=@"WeekScores", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint WeekScores
		{
			get { return _WeekScores; }
			set { _WeekScores = value; }
		}
		private uint _VipLevel;
		[ProtoMember(15, IsRequired = false, Name=@"VipLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint VipLevel
		{
			get { return _VipLevel; }
			set { _VipLevel = value; }
		}
		private uint _VipCard;
		[ProtoMember(16, IsRequired = false, Name=@"VipCard", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint VipCard
		{
			get { return _VipCard; }
			set { _VipCard = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Holds only a repeated list of member records. An empty list serializes to zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name=@"RetCorpMembersList")]
	public class RetCorpMembersList : IExtensible
	{
		/// <summary>
		/// Readonly list that protobuf-net fills by appending each decoded tag-1 entry.
		/// </summary>
		private readonly List<CorpUser> _Players = new List<CorpUser>();
		[ProtoMember(1, Name=@"Players", DataFormat = DataFormat.Default)]
		public List<CorpUser> Players
		{
			get { return _Players; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Invitation entry. It repeats a subset of the corp profile fields alongside InviteType and
	/// TTL, and its tag numbers differ from those used by CorpInfo.
	/// </summary>
	[Serializable, ProtoContract(Name=@"InvitingItem")]
	public class InvitingItem : IExtensible
	{
		private ulong _CorpId;
		[ProtoMember(1, IsRequired = true, Name=@"CorpId", DataFormat = DataFormat.TwosComplement)]
		public ulong CorpId
		{
			get { return _CorpId; }
			set { _CorpId = value; }
		}
		/// <summary>
		/// Required, so an InviteType of 0 is still written to the wire.
		/// </summary>
		private int _InviteType;
		[ProtoMember(2, IsRequired = true, Name=@"InviteType", DataFormat = DataFormat.TwosComplement)]
		public int InviteType
		{
			get { return _InviteType; }
			set { _InviteType = value; }
		}
		private string _CorpName = string.Empty;
		[ProtoMember(3, IsRequired = false, Name=@"CorpName", DataFormat = DataFormat.Default), DefaultValue("")]
		public string CorpName
		{
			get { return _CorpName; }
			set { _CorpName = value; }
		}
		private string _Account = string.Empty;
		[ProtoMember(4, IsRequired = false, Name=@"Account", DataFormat = DataFormat.Default), DefaultValue("")]
		public string Account
		{
			get { return _Account; }
			set { _Account = value; }
		}
		private int _ClassicLogo;
		[ProtoMember(5, IsRequired = false, Name=@"ClassicLogo", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int ClassicLogo
		{
			get { return _ClassicLogo; }
			set { _ClassicLogo = value; }
		}
		private string _Logo = string.Empty;
		[ProtoMember(6, IsRequired = false, Name=@"Logo", DataFormat = DataFormat.Default), DefaultValue("")]
		public string Logo
		{
			get { return _Logo; }
			set { _Logo = value; }
		}
		private int _Sex;
		[ProtoMember(7, IsRequired = false, Name=@"Sex", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int Sex
		{
			get { return _Sex; }
			set { _Sex = value; }
		}
		/// <summary>
		/// Signed long stored as a plain varint. Its unit is not defined in this class.
		/// </summary>
		private long _TTL;
		[ProtoMember(8, IsRequired = false, Name=@"TTL", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long TTL
		{
			get { return _TTL; }
			set { _TTL = value; }
		}
		/// <summary>
		/// Tag 10 follows tag 8. Tags 9 and 11 are not declared in this class, so values that
		/// arrive under them go to the extension object.
		/// </summary>
		private uint _Level;
		[ProtoMember(10, IsRequired = false, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint Level
		{
			get { return _Level; }
			set { _Level = value; }
		}
		private ulong _FansNum;
		[ProtoMember(12, IsRequired = false, Name=@"FansNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong FansNum
		{
			get { return _FansNum; }
			set { _FansNum = value; }
		}
		private ulong _Rank;
		[ProtoMember(13, IsRequired = false, Name=@"Rank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong Rank
		{
			get { return _Rank; }
			set { _Rank = value; }
		}
		private int _CupNum;
		[ProtoMember(14, IsRequired = false, Name=@"CupNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int CupNum
		{
			get { return _CupNum; }
			set { _CupNum = value; }
		}
		private string _Desc = string.Empty;
		[ProtoMember(15, IsRequired = false, Name=@"Desc", DataFormat = DataFormat.Default), DefaultValue("")]
		public string Desc
		{
			get { return _Desc; }
			set { _Desc = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Vote record identifying a corp and one member by id and account. All three fields are
	/// required and are always written.
	/// </summary>
	[Serializable, ProtoContract(Name=@"KickMemVoteItem")]
	public class KickMemVoteItem : IExtensible
	{
		private ulong _CorpId;
		[ProtoMember(1, IsRequired = true, Name=@"CorpId", DataFormat = DataFormat.TwosComplement)]
		public ulong CorpId
		{
			get { return _CorpId; }
			set { _CorpId = value; }
		}
		private ulong _MemId;
		[ProtoMember(2, IsRequired = true, Name=@"MemId", DataFormat = DataFormat.TwosComplement)]
		public ulong MemId
		{
			get { return _MemId; }
			set { _MemId = value; }
		}
		/// <summary>
		/// Required string with no initializer. It remains null until assigned.
		/// </summary>
		private string _Account;
		[ProtoMember(3, IsRequired = true, Name=@"Account", DataFormat = DataFormat.Default)]
		public string Account
		{
			get { return _Account; }
			set { _Account = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion
}
