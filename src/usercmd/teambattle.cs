/*
 * Defines protobuf-net message contracts for team play, most of them in pairs named Req and Ret:
 * opening and receiving a team box, a push message, creating a team, listing online friends,
 * sending and answering invites, listing team members and starting the game. Each class only holds
 * data; the ProtoMember tag numbers, not the property names, set the wire layout, and both ends
 * must agree on them. Nested classes are sub-messages written length-prefixed inside their parent.
 * RetPushMsgCmd is the only type here that embeds other top-level types, OpenTeamBox and
 * RecvTeamBox, as optional members. Each instance's only other state is its extension object,
 * which keeps fields it does not declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace usercmd{
    /// <summary>
    /// Both fields are required, so both are written on every serialization, even when UserId is 0.
    /// For example, UserId 300 and Account "ab" encode as 08 AC 02 12 02 61 62: key 0x08 and varint
    /// AC 02 for tag 1, then key 0x12, length 2 and the UTF-8 bytes for tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name=@"OpenTeamBox")]
    public class OpenTeamBox : IExtensible
    {
        private ulong _UserId;
        /// <summary>
        /// TwosComplement on an unsigned type gives a plain varint, so values below 128 take one
        /// byte and larger ones take more, up to ten bytes for a ulong.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = DataFormat.TwosComplement)]
        public ulong UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private string _Account;
        [ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = DataFormat.Default)]
        public string Account
        {
            get { return _Account; }
            set { _Account = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so they survive
        /// a read-then-write round trip. GetExtensionObject creates the holder only when
        /// createIfMissing is true, otherwise it may return null.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Unlike OpenTeamBox, UserId and Account are optional here with DefaultValue attributes. A
    /// UserId of 0 or an empty Account is left off the wire, and the reader gets the same value
    /// back from the field initializer.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RecvTeamBox")]
    public class RecvTeamBox : IExtensible
    {
        /// <summary>
        /// Readonly and exposed without a setter, so the serializer fills it through Add.
        /// Deserializing into an instance that already holds items appends to them rather than
        /// replacing them. An empty list writes nothing, and each ObjNode goes out as its own
        /// length-prefixed tag-1 entry.
        /// </summary>
        private readonly List<RecvTeamBox.ObjNode> _Objs = new List<RecvTeamBox.ObjNode>();
        [ProtoMember(1, Name=@"Objs", DataFormat = DataFormat.Default)]
        public List<RecvTeamBox.ObjNode> Objs
        {
            get { return _Objs; }
        }
    
        private ulong _UserId = default(ulong);
        [ProtoMember(2, IsRequired = false, Name=@"UserId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        /// <summary>
        /// This initializer must match the DefaultValue attribute. If the two differed, a value
        /// equal to the attribute default would be omitted on write and then read back as the
        /// initializer's value instead.
        /// </summary>
        private string _Account = "";
        [ProtoMember(3, IsRequired = false, Name=@"Account", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Account
        {
            get { return _Account; }
            set { _Account = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
          /// <summary>
          /// One entry of Objs. Id and Num are both required, so a Num of 0 is still written.
          /// Nothing here checks that Ids are unique within the list, so duplicates pass through as
          /// sent.
          /// </summary>
          [Serializable, ProtoContract(Name=@"ObjNode")]
          public class ObjNode : IExtensible
          {
            /// <summary>
            /// Id is a 32-bit varint here, while the user ids in this file are 64-bit; a value
            /// above uint.MaxValue cannot be carried in this field.
            /// </summary>
            private uint _Id;
            [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.TwosComplement)]
            public uint Id
            {
              get { return _Id; }
              set { _Id = value; }
            }
            private uint _Num;
            [ProtoMember(2, IsRequired = true, Name=@"Num", DataFormat = DataFormat.TwosComplement)]
            public uint Num
            {
              get { return _Num; }
              set { _Num = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }
        
    }
    
    /// <summary>
    /// MsgType is the only required field. The four sub-message members default to null, and a null
    /// member is not written, so a reader gets null for any member the sender left unset and must
    /// check before using it. Nothing in this class links a MsgType value to which members are set,
    /// and the serializer accepts any combination, including none or all four.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RetPushMsgCmd")]
    public class RetPushMsgCmd : IExtensible
    {
        private uint _MsgType;
        [ProtoMember(1, IsRequired = true, Name=@"MsgType", DataFormat = DataFormat.TwosComplement)]
        public uint MsgType
        {
            get { return _MsgType; }
            set { _MsgType = value; }
        }
        /// <summary>
        /// Null by default. With DefaultValue(null), an unset member costs no bytes at all on the
        /// wire.
        /// </summary>
        private RetPushMsgCmd.NewbieComm _NComm = null;
        [ProtoMember(2, IsRequired = false, Name=@"NComm", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RetPushMsgCmd.NewbieComm NComm
        {
            get { return _NComm; }
            set { _NComm = value; }
        }
        private RetPushMsgCmd.FollowUser _FUser = null;
        [ProtoMember(3, IsRequired = false, Name=@"FUser", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RetPushMsgCmd.FollowUser FUser
        {
            get { return _FUser; }
            set { _FUser = value; }
        }
        /// <summary>
        /// Reuses the top-level OpenTeamBox contract, written length-prefixed under tag 4 with key
        /// byte 0x22, so any change to OpenTeamBox's tags also changes the layout of this push.
        /// </summary>
        private OpenTeamBox _OBox = null;
        [ProtoMember(4, IsRequired = false, Name=@"OBox", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OpenTeamBox OBox
        {
            get { return _OBox; }
            set { _OBox = value; }
        }
        /// <summary>
        /// Embeds the full RecvTeamBox, including its repeated Objs list, under tag 5 with key byte
        /// 0x2A. An RBox whose fields are all at their defaults still writes a zero-length entry,
        /// which the reader can tell apart from a null member.
        /// </summary>
        private RecvTeamBox _RBox = null;
        [ProtoMember(5, IsRequired = false, Name=@"RBox", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RecvTeamBox RBox
        {
            get { return _RBox; }
            set { _RBox = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
          /// <summary>
          /// All four fields are required and written even when they are zero or empty. Id is a
          /// 64-bit varint, while CType and Flowers are 32-bit.
          /// </summary>
          [Serializable, ProtoContract(Name=@"NewbieComm")]
          public class NewbieComm : IExtensible
          {
            private ulong _Id;
            [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.TwosComplement)]
            public ulong Id
            {
              get { return _Id; }
              set { _Id = value; }
            }
            private string _Name;
            [ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = DataFormat.Default)]
            public string Name
            {
              get { return _Name; }
              set { _Name = value; }
            }
            private uint _CType;
            [ProtoMember(3, IsRequired = true, Name=@"CType", DataFormat = DataFormat.TwosComplement)]
            public uint CType
            {
              get { return _CType; }
              set { _CType = value; }
            }
            private uint _Flowers;
            [ProtoMember(4, IsRequired = true, Name=@"Flowers", DataFormat = DataFormat.TwosComplement)]
            public uint Flowers
            {
              get { return _Flowers; }
              set { _Flowers = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }
        
        
          /// <summary>
          /// Every field is required, including PassIcon. In FriendData and MemberData, PassIcon is
          /// optional with an empty-string default instead, so a reader of those gets "" when it is
          /// absent.
          /// </summary>
          [Serializable, ProtoContract(Name=@"FollowUser")]
          public class FollowUser : IExtensible
          {
            private ulong _UID;
            [ProtoMember(1, IsRequired = true, Name=@"UID", DataFormat = DataFormat.TwosComplement)]
            public ulong UID
            {
              get { return _UID; }
              set { _UID = value; }
            }
            private string _Account;
            [ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = DataFormat.Default)]
            public string Account
            {
              get { return _Account; }
              set { _Account = value; }
            }
            private uint _Sex;
            [ProtoMember(3, IsRequired = true, Name=@"Sex", DataFormat = DataFormat.TwosComplement)]
            public uint Sex
            {
              get { return _Sex; }
              set { _Sex = value; }
            }
            private uint _FollowType;
            [ProtoMember(4, IsRequired = true, Name=@"FollowType", DataFormat = DataFormat.TwosComplement)]
            public uint FollowType
            {
              get { return _FollowType; }
              set { _FollowType = value; }
            }
            private uint _Icon;
            [ProtoMember(5, IsRequired = true, Name=@"Icon", DataFormat = DataFormat.TwosComplement)]
            public uint Icon
            {
              get { return _Icon; }
              set { _Icon = value; }
            }
            private string _PassIcon;
            [ProtoMember(6, IsRequired = true, Name=@"PassIcon", DataFormat = DataFormat.Default)]
            public string PassIcon
            {
              get { return _PassIcon; }
              set { _PassIcon = value; }
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }
          
    }
    
    /// <summary>
    /// Declares no fields, so a fresh instance serializes to an empty payload. Any bytes received
    /// for it are kept only in the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReqCreateTeam")]
    public class ReqCreateTeam : IExtensible
    {
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Like ReqCreateTeam, this has no fields and its serialized form is empty unless extension
    /// data was carried over from a read.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RetCreateTeam")]
    public class RetCreateTeam : IExtensible
    {
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Empty request with no fields. Its serialized payload has zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReqOnlineFriendList")]
    public class ReqOnlineFriendList : IExtensible
    {
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries only the repeated Players field. An empty list and an absent field read back the
    /// same way, as an empty list.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RetOnlineFriendList")]
    public class RetOnlineFriendList : IExtensible
    {
        /// <summary>
        /// Getter only, so callers add friends to this list instead of assigning a new one. The
        /// list's order is the order written to and read from the wire.
        /// </summary>
        private readonly List<RetOnlineFriendList.FriendData> _Players = new List<RetOnlineFriendList.FriendData>();
        [ProtoMember(1, Name=@"Players", DataFormat = DataFormat.Default)]
        public List<RetOnlineFriendList.FriendData> Players
        {
            get { return _Players; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
          /// <summary>
          /// Fields 1 to 5 are required and always written, and fields 6 to 10 are optional. A
          /// friend whose Level, Scores, VipLevel and VipCard are all 0 and whose PassIcon is empty
          /// therefore costs only the five required fields on the wire.
          /// </summary>
          [Serializable, ProtoContract(Name=@"FriendData")]
          public class FriendData : IExtensible
          {
            private ulong _Id;
            [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.TwosComplement)]
            public ulong Id
            {
              get { return _Id; }
              set { _Id = value; }
            }
            private string _Account;
            [ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = DataFormat.Default)]
            public string Account
            {
              get { return _Account; }
              set { _Account = value; }
            }
            private uint _Icon;
            [ProtoMember(3, IsRequired = true, Name=@"Icon", DataFormat = DataFormat.TwosComplement)]
            public uint Icon
            {
              get { return _Icon; }
              set { _Icon = value; }
            }
            private uint _Sex;
            [ProtoMember(4, IsRequired = true, Name=@"Sex", DataFormat = DataFormat.TwosComplement)]
            public uint Sex
            {
              get { return _Sex; }
              set { _Sex = value; }
            }
            private uint _State;
            [ProtoMember(5, IsRequired = true, Name=@"State", DataFormat = DataFormat.TwosComplement)]
            public uint State
            {
              get { return _State; }
              set { _State = value; }
            }
            private string _PassIcon = "";
            [ProtoMember(6, IsRequired = false, Name=@"PassIcon", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string PassIcon
            {
              get { return _PassIcon; }
              set { _PassIcon = value; }
            }
            /// <summary>
            /// Omitted when 0. Level 5 is written as key 0x38 followed by the single byte 0x05.
            /// </summary>
            private uint _Level = default(uint);
            [ProtoMember(7, IsRequired = false, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(uint))]
            public uint Level
            {
              get { return _Level; }
              set { _Level = value; }
            }
            private uint _Scores = default(uint);
            [ProtoMember(8, IsRequired = false, Name=@"Scores", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(uint))]
            public uint Scores
            {
              get { return _Scores; }
              set { _Scores = value; }
            }
            private uint _VipLevel = default(uint);
            [ProtoMember(9, IsRequired = false, Name=@"VipLevel", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(uint))]
            public uint VipLevel
            {
              get { return _VipLevel; }
              set { _VipLevel = value; }
            }
            private uint _VipCard = default(uint);
            [ProtoMember(10, IsRequired = false, Name=@"VipCard", DataFormat = DataFormat.TwosComplement)]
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
        
    }
    
    /// <summary>
    /// Ids is not marked packed, so each id goes out as its own tag-1 varint: three ids cost three
    /// key bytes plus their values. Duplicate ids are kept as given, and an empty list writes
    /// nothing.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReqTeamInvite")]
    public class ReqTeamInvite : IExtensible
    {
        private readonly List<ulong> _Ids = new List<ulong>();
        [ProtoMember(1, Name=@"Ids", DataFormat = DataFormat.TwosComplement)]
        public List<ulong> Ids
        {
            get { return _Ids; }
        }
    
        /// <summary>
        /// Optional, so an InvType of 0 is not sent and the reader sees 0 from the initializer.
        /// </summary>
        private uint _InvType = default(uint);
        [ProtoMember(2, IsRequired = false, Name=@"InvType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint InvType
        {
            get { return _InvType; }
            set { _InvType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Only LeaderId and InvName are required. The other nine fields are optional and fall back to
    /// 0, false or an empty string when absent. InvType here sits at tag 8, while the InvType in
    /// ReqTeamInvite sits at tag 2: the two share a name but not a position on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RetTeamInvite")]
    public class RetTeamInvite : IExtensible
    {
        private ulong _LeaderId;
        [ProtoMember(1, IsRequired = true, Name=@"LeaderId", DataFormat = DataFormat.TwosComplement)]
        public ulong LeaderId
        {
            get { return _LeaderId; }
            set { _LeaderId = value; }
        }
        private string _InvName;
        [ProtoMember(2, IsRequired = true, Name=@"InvName", DataFormat = DataFormat.Default)]
        public string InvName
        {
            get { return _InvName; }
            set { _InvName = value; }
        }
        private uint _InvIcon = default(uint);
        [ProtoMember(3, IsRequired = false, Name=@"InvIcon", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint InvIcon
        {
            get { return _InvIcon; }
            set { _InvIcon = value; }
        }
        private string _InvPassIcon = "";
        [ProtoMember(4, IsRequired = false, Name=@"InvPassIcon", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string InvPassIcon
        {
            get { return _InvPassIcon; }
            set { _InvPassIcon = value; }
        }
        private uint _InvLevel = default(uint);
        [ProtoMember(5, IsRequired = false, Name=@"InvLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint InvLevel
        {
            get { return _InvLevel; }
            set { _InvLevel = value; }
        }
        private ulong _InvId = default(ulong);
        [ProtoMember(6, IsRequired = false, Name=@"InvId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong InvId
        {
            get { return _InvId; }
            set { _InvId = value; }
        }
        /// <summary>
        /// A bool is written as a 0 or 1 varint. With DefaultValue false, only true goes on the
        /// wire.
        /// </summary>
        private bool _IsNewbie = default(bool);
        [ProtoMember(7, IsRequired = false, Name=@"IsNewbie", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool IsNewbie
        {
            get { return _IsNewbie; }
            set { _IsNewbie = value; }
        }
        private uint _InvType = default(uint);
        [ProtoMember(8, IsRequired = false, Name=@"InvType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint InvType
        {
            get { return _InvType; }
            set { _InvType = value; }
        }
        private uint _InvScores = default(uint);
        [ProtoMember(9, IsRequired = false, Name=@"InvScores", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint InvScores
        {
            get { return _InvScores; }
            set { _InvScores = value; }
        }
        private uint _IVipLevel = default(uint);
        [ProtoMember(10, IsRequired = false, Name=@"IVipLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint IVipLevel
        {
            get { return _IVipLevel; }
            set { _IVipLevel = value; }
        }
        private uint _IVipCard = default(uint);
        [ProtoMember(11, IsRequired = false, Name=@"IVipCard", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint IVipCard
        {
            get { return _IVipCard; }
            set { _IVipCard = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// LeaderId and Options are required. IsNewbie, InvType and QrCode are optional, so a reply
    /// that leaves them at their defaults needs only the two required fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReqDoInvite")]
    public class ReqDoInvite : IExtensible
    {
        private ulong _LeaderId;
        [ProtoMember(1, IsRequired = true, Name=@"LeaderId", DataFormat = DataFormat.TwosComplement)]
        public ulong LeaderId
        {
            get { return _LeaderId; }
            set { _LeaderId = value; }
        }
        private uint _Options;
        [ProtoMember(2, IsRequired = true, Name=@"Options", DataFormat = DataFormat.TwosComplement)]
        public uint Options
        {
            get { return _Options; }
            set { _Options = value; }
        }
        private bool _IsNewbie = default(bool);
        [ProtoMember(3, IsRequired = false, Name=@"IsNewbie", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool IsNewbie
        {
            get { return _IsNewbie; }
            set { _IsNewbie = value; }
        }
        private uint _InvType = default(uint);
        [ProtoMember(4, IsRequired = false, Name=@"InvType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint InvType
        {
            get { return _InvType; }
            set { _InvType = value; }
        }
        /// <summary>
        /// Empty by default and then omitted. A non-empty value is written as length-prefixed UTF-8
        /// bytes under key 0x2A.
        /// </summary>
        private string _QrCode = "";
        [ProtoMember(5, IsRequired = false, Name=@"QrCode", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string QrCode
        {
            get { return _QrCode; }
            set { _QrCode = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Both fields are required, so a RetCode of 0 is still written and a reader can tell it apart
    /// from an absent field.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RetDoInvite")]
    public class RetDoInvite : IExtensible
    {
        private uint _RetCode;
        [ProtoMember(1, IsRequired = true, Name=@"RetCode", DataFormat = DataFormat.TwosComplement)]
        public uint RetCode
        {
            get { return _RetCode; }
            set { _RetCode = value; }
        }
        private uint _Options;
        [ProtoMember(2, IsRequired = true, Name=@"Options", DataFormat = DataFormat.TwosComplement)]
        public uint Options
        {
            get { return _Options; }
            set { _Options = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// No fields; the serialized payload is empty.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReqTeamInviteList")]
    public class ReqTeamInviteList : IExtensible
    {
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Players and QrCode are independent: either one may be empty or missing regardless of the
    /// other.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RetTeamInviteList")]
    public class RetTeamInviteList : IExtensible
    {
        /// <summary>
        /// Getter only; deserializing into a reused instance appends members after any already in
        /// the list.
        /// </summary>
        private readonly List<RetTeamInviteList.MemberData> _Players = new List<RetTeamInviteList.MemberData>();
        [ProtoMember(1, Name=@"Players", DataFormat = DataFormat.Default)]
        public List<RetTeamInviteList.MemberData> Players
        {
            get { return _Players; }
        }
    
        private string _QrCode = "";
        [ProtoMember(2, IsRequired = false, Name=@"QrCode", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string QrCode
        {
            get { return _QrCode; }
            set { _QrCode = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
          /// <summary>
          /// Seven fields are required. IsLeader is one of them, so false is still written for
          /// every member. Nothing here checks that exactly one member in Players has IsLeader set.
          /// </summary>
          [Serializable, ProtoContract(Name=@"MemberData")]
          public class MemberData : IExtensible
          {
            private ulong _Id;
            [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.TwosComplement)]
            public ulong Id
            {
              get { return _Id; }
              set { _Id = value; }
            }
            private string _Account;
            [ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = DataFormat.Default)]
            public string Account
            {
              get { return _Account; }
              set { _Account = value; }
            }
            private uint _Icon;
            [ProtoMember(3, IsRequired = true, Name=@"Icon", DataFormat = DataFormat.TwosComplement)]
            public uint Icon
            {
              get { return _Icon; }
              set { _Icon = value; }
            }
            private uint _Sex;
            [ProtoMember(4, IsRequired = true, Name=@"Sex", DataFormat = DataFormat.TwosComplement)]
            public uint Sex
            {
              get { return _Sex; }
              set { _Sex = value; }
            }
            private string _Name;
            [ProtoMember(5, IsRequired = true, Name=@"Name", DataFormat = DataFormat.Default)]
            public string Name
            {
              get { return _Name; }
              set { _Name = value; }
            }
            private uint _State;
            [ProtoMember(6, IsRequired = true, Name=@"State", DataFormat = DataFormat.TwosComplement)]
            public uint State
            {
              get { return _State; }
              set { _State = value; }
            }
            /// <summary>
            /// Required, unlike IsNewbie below. A member's IsLeader of false still costs two bytes,
            /// key 0x38 and value 0x00, whereas an IsNewbie of false costs none.
            /// </summary>
            private bool _IsLeader;
            [ProtoMember(7, IsRequired = true, Name=@"IsLeader", DataFormat = DataFormat.Default)]
            public bool IsLeader
            {
              get { return _IsLeader; }
              set { _IsLeader = value; }
            }
            private string _PassIcon = "";
            [ProtoMember(8, IsRequired = false, Name=@"PassIcon", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string PassIcon
            {
              get { return _PassIcon; }
              set { _PassIcon = value; }
            }
            private bool _IsNewbie = default(bool);
            [ProtoMember(9, IsRequired = false, Name=@"IsNewbie", DataFormat = DataFormat.Default)]
            [DefaultValue(default(bool))]
            public bool IsNewbie
            {
              get { return _IsNewbie; }
              set { _IsNewbie = value; }
            }
            /// <summary>
            /// VipLevel and VipCard repeat the optional pair from FriendData, here at tags 10 and
            /// 11 instead of 9 and 10, so the two contracts cannot be read as one another.
            /// </summary>
            private uint _VipLevel = default(uint);
            [ProtoMember(10, IsRequired = false, Name=@"VipLevel", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(uint))]
            public uint VipLevel
            {
              get { return _VipLevel; }
              set { _VipLevel = value; }
            }
            private uint _VipCard = default(uint);
            [ProtoMember(11, IsRequired = false, Name=@"VipCard", DataFormat = DataFormat.TwosComplement)]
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
        
    }
    
    /// <summary>
    /// Has no fields; sending it writes an empty payload, and any received extra fields go to the
    /// extension object.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ReqStartGame")]
    public class ReqStartGame : IExtensible
    {
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
