/*
 * Defines protobuf-net message contracts for room, team, corp and battle traffic. Each class is a
 * plain data holder whose properties map to numbered protobuf fields, and the serializer reads the
 * attributes to turn instances into bytes and back. Many classes come in Req/Ret pairs, and six
 * carry no fields at all, so for those the type is the whole message. Members marked IsRequired
 * are written even when they hold zero. Optional members declare a DefaultValue that the
 * serializer checks when deciding whether to write them. Every class keeps an extension object so
 * that fields it does not declare survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace usercmd
{
    /// <summary>
    /// Describes the sender of a room invite. Only LeaderId is required; every other member is
    /// optional and starts at zero or an empty string, so a reader sees those values whenever the
    /// sender left them out.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetRoomInvite")]
    public class RetRoomInvite : IExtensible
    {
        public RetRoomInvite() {}
        
        /// <summary>
        /// Field 1 uses plain varint encoding. For example, a LeaderId of 300 is written as tag
        /// byte 0x08 followed by 0xAC 0x02, while values up to 127 take a single byte after the
        /// tag.
        /// </summary>
        private ulong _LeaderId;
        [ProtoMember(1, IsRequired = true, Name = @"LeaderId", DataFormat = DataFormat.TwosComplement)]
        public ulong LeaderId
        {
            get { return _LeaderId; }
            set { _LeaderId = value; }
        }
        private ulong _InvId;
        [DefaultValue(0f), ProtoMember(2, IsRequired = false, Name = @"InvId", DataFormat = DataFormat.TwosComplement)]
        public ulong InvId
        {
            get { return _InvId; }
            set { _InvId = value; }
        }
        /// <summary>
        /// Starts as string.Empty rather than null, so a message read without field 3 still yields
        /// a usable string. The DefaultValue("") lets the serializer skip writing it while it is
        /// empty.
        /// </summary>
        private string _InvName = string.Empty;
        [DefaultValue(""), ProtoMember(3, IsRequired = false, Name = @"InvName", DataFormat = DataFormat.Default)]
        public string InvName
        {
            get { return _InvName; }
            set { _InvName = value; }
        }
        /// <summary>
        /// An unsigned 32-bit varint, so even the largest value needs at most five payload bytes.
        /// </summary>
        private uint _InvIcon;
        [DefaultValue(0L), ProtoMember(4, IsRequired = false, Name = @"InvIcon", DataFormat = DataFormat.TwosComplement)]
        public uint InvIcon
        {
            get { return _InvIcon; }
            set { _InvIcon = value; }
        }
        private string _InvPassIcon = string.Empty;
        [DefaultValue(""), ProtoMember(5, IsRequired = false, Name = @"InvPassIcon", DataFormat = DataFormat.Default)]
        public string InvPassIcon
        {
            get { return _InvPassIcon; }
            set { _InvPassIcon = value; }
        }
        private uint _InvLevel;
        [DefaultValue(0L), ProtoMember(6, IsRequired = false, Name = @"InvLevel", DataFormat = DataFormat.TwosComplement)]
        public uint InvLevel
        {
            get { return _InvLevel; }
            set { _InvLevel = value; }
        }
        private uint _Model;
        [DefaultValue(0L), ProtoMember(7, IsRequired = false, Name = @"Model", DataFormat = DataFormat.TwosComplement)]
        public uint Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        private uint _InvScores;
        [DefaultValue(0L), ProtoMember(8, IsRequired = false, Name = @"InvScores", DataFormat = DataFormat.TwosComplement)]
        public uint InvScores
        {
            get { return _InvScores; }
            set { _InvScores = value; }
        }
        private uint _IVipLevel;
        [DefaultValue(0L), ProtoMember(9, IsRequired = false, Name = @"IVipLevel", DataFormat = DataFormat.TwosComplement)]
        public uint IVipLevel
        {
            get { return _IVipLevel; }
            set { _IVipLevel = value; }
        }
        /// <summary>
        /// Field 10 is the highest number in this message. Field numbers up to 15 still fit in a
        /// one-byte tag, so a new field numbered 16 or above would cost a two-byte tag.
        /// </summary>
        private uint _IVipCard;
        [DefaultValue(0L), ProtoMember(10, IsRequired = false, Name = @"IVipCard", DataFormat = DataFormat.TwosComplement)]
        public uint IVipCard
        {
            get { return _IVipCard; }
            set { _IVipCard = value; }
        }
        /// <summary>
        /// Filled lazily by Extensible.GetExtensionObject and only when createIfMissing is true. It
        /// holds fields read from the wire whose numbers this class does not declare, so they are
        /// written back out instead of being dropped.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference and
        /// stays off the class's public members.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Both members are required, so even an Options of 0 is sent, as tag 0x10 followed by 0x00.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqDoRoomInvite")]
    public class ReqDoRoomInvite : IExtensible
    {
        public ReqDoRoomInvite() {}
        
        private ulong _LeaderId;
        [ProtoMember(1, IsRequired = true, Name = @"LeaderId", DataFormat = DataFormat.TwosComplement)]
        public ulong LeaderId
        {
            get { return _LeaderId; }
            set { _LeaderId = value; }
        }
        /// <summary>
        /// Whatever this value means is decided by the code that builds or reads the message; the
        /// contract itself accepts any uint.
        /// </summary>
        private uint _Options;
        [ProtoMember(2, IsRequired = true, Name = @"Options", DataFormat = DataFormat.TwosComplement)]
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
    /// Carries one required result code, so a code of 0 still goes out as the two bytes 0x08 0x00.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetDoRoomInvite")]
    public class RetDoRoomInvite : IExtensible
    {
        public RetDoRoomInvite() {}
        
        private uint _RetCode;
        [ProtoMember(1, IsRequired = true, Name = @"RetCode", DataFormat = DataFormat.TwosComplement)]
        public uint RetCode
        {
            get { return _RetCode; }
            set { _RetCode = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Has no fields, so it serializes to zero bytes. Nothing in the body tells it apart from any
    /// other empty message, and its type has to travel with whatever wraps the payload.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqDissRoom")]
    public class ReqDissRoom : IExtensible
    {
        public ReqDissRoom() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Also an empty body, identical on the wire to ReqDissRoom.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetDissRoom")]
    public class RetDissRoom : IExtensible
    {
        public RetDissRoom() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [Serializable, ProtoContract(Name = @"ReqRChgName")]
    public class ReqRChgName : IExtensible
    {
        public ReqRChgName() {}
        
        /// <summary>
        /// Unlike the optional strings in RetRoomInvite, this required string has no initializer,
        /// so a freshly constructed ReqRChgName holds null in Name until it is assigned.
        /// </summary>
        private string _Name;
        [ProtoMember(1, IsRequired = true, Name = @"Name", DataFormat = DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// The two layouts are not interchangeable. Field 1 is a string (tag 0x0A) in ReqRChgName but a
    /// varint UId (tag 0x08) here, and Name moves to field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetRChgName")]
    public class RetRChgName : IExtensible
    {
        public RetRChgName() {}
        
        private ulong _UId;
        [ProtoMember(1, IsRequired = true, Name = @"UId", DataFormat = DataFormat.TwosComplement)]
        public ulong UId
        {
            get { return _UId; }
            set { _UId = value; }
        }
        private string _Name;
        [ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// TeamId and UData are both required, so the serializer writes them even when TeamId is 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetIntoRoom")]
    public class RetIntoRoom : IExtensible
    {
        public RetIntoRoom() {}
        
        private uint _TeamId;
        [ProtoMember(1, IsRequired = true, Name = @"TeamId", DataFormat = DataFormat.TwosComplement)]
        public uint TeamId
        {
            get { return _TeamId; }
            set { _TeamId = value; }
        }
        /// <summary>
        /// A nested message, written length-delimited under tag 0x12. Its inner bytes come from
        /// UserData's own contract, and it starts as null until assigned.
        /// </summary>
        private UserData _UData;
        [ProtoMember(2, IsRequired = true, Name = @"UData", DataFormat = DataFormat.Default)]
        public UserData UData
        {
            get { return _UData; }
            set { _UData = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Required fields only: the team id as field 1 and the user id as field 2, both plain varints.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetExitRoom")]
    public class RetExitRoom : IExtensible
    {
        public RetExitRoom() {}
        
        private uint _TeamId;
        [ProtoMember(1, IsRequired = true, Name = @"TeamId", DataFormat = DataFormat.TwosComplement)]
        public uint TeamId
        {
            get { return _TeamId; }
            set { _TeamId = value; }
        }
        private ulong _UId;
        [ProtoMember(2, IsRequired = true, Name = @"UId", DataFormat = DataFormat.TwosComplement)]
        public ulong UId
        {
            get { return _UId; }
            set { _UId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Both team ids are required and sent even when zero. Nothing in the contract checks that they
    /// differ or fall in any range.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqChangeTeam")]
    public class ReqChangeTeam : IExtensible
    {
        public ReqChangeTeam() {}
        
        private uint _OldTId;
        [ProtoMember(1, IsRequired = true, Name = @"OldTId", DataFormat = DataFormat.TwosComplement)]
        public uint OldTId
        {
            get { return _OldTId; }
            set { _OldTId = value; }
        }
        private uint _NewTId;
        [ProtoMember(2, IsRequired = true, Name = @"NewTId", DataFormat = DataFormat.TwosComplement)]
        public uint NewTId
        {
            get { return _NewTId; }
            set { _NewTId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Keeps the request's numbering for fields 1 and 2 and adds UId as field 3. A reader using
    /// ReqChangeTeam on these bytes would still get both team ids and keep UId in its extension
    /// object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetChangeTeam")]
    public class RetChangeTeam : IExtensible
    {
        public RetChangeTeam() {}
        
        private uint _OldTId;
        [ProtoMember(1, IsRequired = true, Name = @"OldTId", DataFormat = DataFormat.TwosComplement)]
        public uint OldTId
        {
            get { return _OldTId; }
            set { _OldTId = value; }
        }
        private uint _NewTId;
        [ProtoMember(2, IsRequired = true, Name = @"NewTId", DataFormat = DataFormat.TwosComplement)]
        public uint NewTId
        {
            get { return _NewTId; }
            set { _NewTId = value; }
        }
        private ulong _UId;
        [ProtoMember(3, IsRequired = true, Name = @"UId", DataFormat = DataFormat.TwosComplement)]
        public ulong UId
        {
            get { return _UId; }
            set { _UId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// The name is a required string with no initializer, so TName is null on a new instance until
    /// set.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqSetTeamName")]
    public class ReqSetTeamName : IExtensible
    {
        public ReqSetTeamName() {}
        
        private uint _TeamId;
        [ProtoMember(1, IsRequired = true, Name = @"TeamId", DataFormat = DataFormat.TwosComplement)]
        public uint TeamId
        {
            get { return _TeamId; }
            set { _TeamId = value; }
        }
        private string _TName;
        [ProtoMember(2, IsRequired = true, Name = @"TName", DataFormat = DataFormat.Default)]
        public string TName
        {
            get { return _TName; }
            set { _TName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Same field numbers and types as ReqSetTeamName, so the same bytes parse as either class.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetSetTeamName")]
    public class RetSetTeamName : IExtensible
    {
        public RetSetTeamName() {}
        
        private uint _TeamId;
        [ProtoMember(1, IsRequired = true, Name = @"TeamId", DataFormat = DataFormat.TwosComplement)]
        public uint TeamId
        {
            get { return _TeamId; }
            set { _TeamId = value; }
        }
        private string _TName;
        [ProtoMember(2, IsRequired = true, Name = @"TName", DataFormat = DataFormat.Default)]
        public string TName
        {
            get { return _TName; }
            set { _TName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Another empty body that serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqStartRGame")]
    public class ReqStartRGame : IExtensible
    {
        public ReqStartRGame() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// All four members are required. RoomName is the only string, has no initializer, and stays
    /// null until set.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetTReConnect")]
    public class RetTReConnect : IExtensible
    {
        public RetTReConnect() {}
        
        private uint _Model;
        [ProtoMember(1, IsRequired = true, Name = @"Model", DataFormat = DataFormat.TwosComplement)]
        public uint Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        private string _RoomName;
        [ProtoMember(2, IsRequired = true, Name = @"RoomName", DataFormat = DataFormat.Default)]
        public string RoomName
        {
            get { return _RoomName; }
            set { _RoomName = value; }
        }
        private uint _UserNum;
        [ProtoMember(3, IsRequired = true, Name = @"UserNum", DataFormat = DataFormat.TwosComplement)]
        public uint UserNum
        {
            get { return _UserNum; }
            set { _UserNum = value; }
        }
        /// <summary>
        /// A plain uint varint. Its unit and epoch are not fixed by this contract, so reader and
        /// writer have to agree on them.
        /// </summary>
        private uint _EndTime;
        [ProtoMember(4, IsRequired = true, Name = @"EndTime", DataFormat = DataFormat.TwosComplement)]
        public uint EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Only UserId is required. Passwd and QrCode are optional strings skipped while empty, so on
    /// the wire an empty string sent looks the same as one left out.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqJoinTRoom")]
    public class ReqJoinTRoom : IExtensible
    {
        public ReqJoinTRoom() {}
        
        private ulong _UserId;
        [ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = DataFormat.TwosComplement)]
        public ulong UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private string _Passwd = string.Empty;
        [DefaultValue(""), ProtoMember(2, IsRequired = false, Name = @"Passwd", DataFormat = DataFormat.Default)]
        public string Passwd
        {
            get { return _Passwd; }
            set { _Passwd = value; }
        }
        private string _QrCode = string.Empty;
        [DefaultValue(""), ProtoMember(3, IsRequired = false, Name = @"QrCode", DataFormat = DataFormat.Default)]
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
    /// The target user's id is the only field: required, and sent as a varint under tag 0x08.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqTKickUser")]
    public class ReqTKickUser : IExtensible
    {
        public ReqTKickUser() {}
        
        private ulong _UId;
        [ProtoMember(1, IsRequired = true, Name = @"UId", DataFormat = DataFormat.TwosComplement)]
        public ulong UId
        {
            get { return _UId; }
            set { _UId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// An empty body; zero bytes on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetTKickUser")]
    public class RetTKickUser : IExtensible
    {
        public RetTKickUser() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Both members are required and go out even when zero. The contract does not restrict which
    /// Priv values are allowed.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqSetTMemPriv")]
    public class ReqSetTMemPriv : IExtensible
    {
        public ReqSetTMemPriv() {}
        
        private ulong _UId;
        [ProtoMember(1, IsRequired = true, Name = @"UId", DataFormat = DataFormat.TwosComplement)]
        public ulong UId
        {
            get { return _UId; }
            set { _UId = value; }
        }
        private uint _Priv;
        [ProtoMember(2, IsRequired = true, Name = @"Priv", DataFormat = DataFormat.TwosComplement)]
        public uint Priv
        {
            get { return _Priv; }
            set { _Priv = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Same field numbers and types as ReqSetTMemPriv, so the two messages share one byte layout.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetSetTMemPriv")]
    public class RetSetTMemPriv : IExtensible
    {
        public RetSetTMemPriv() {}
        
        private ulong _UId;
        [ProtoMember(1, IsRequired = true, Name = @"UId", DataFormat = DataFormat.TwosComplement)]
        public ulong UId
        {
            get { return _UId; }
            set { _UId = value; }
        }
        private uint _Priv;
        [ProtoMember(2, IsRequired = true, Name = @"Priv", DataFormat = DataFormat.TwosComplement)]
        public uint Priv
        {
            get { return _Priv; }
            set { _Priv = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// A single required varint, sent even when 0 as 0x08 0x00.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqRandomUserNum")]
    public class ReqRandomUserNum : IExtensible
    {
        public ReqRandomUserNum() {}
        
        private uint _RType;
        [ProtoMember(1, IsRequired = true, Name = @"RType", DataFormat = DataFormat.TwosComplement)]
        public uint RType
        {
            get { return _RType; }
            set { _RType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Wraps a repeated list of UserData messages with no other fields. An empty list serializes to
    /// zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CorpUserData")]
    public class CorpUserData : IExtensible
    {
        public CorpUserData() {}
        
        /// <summary>
        /// The list is readonly and exposed only through a getter. The serializer therefore adds
        /// decoded items into this existing list instead of replacing it, and reading into an
        /// instance that already holds players appends to them. Each element is written
        /// length-delimited under tag 0x0A.
        /// </summary>
        private readonly List<UserData> _Players = new List<UserData>();
        [ProtoMember(1, Name = @"Players", DataFormat = DataFormat.Default)]
        public List<UserData> Players
        {
            get { return _Players; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// CorpName and ClassicLogo are required; the other four members are optional and skipped while
    /// they hold their defaults.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetCorpInfo")]
    public class RetCorpInfo : IExtensible
    {
        public RetCorpInfo() {}
        
        /// <summary>
        /// The only signed member. It uses TwosComplement rather than ZigZag, so -1 is written as
        /// ten varint bytes after tag 0x08, while small positive values take one byte.
        /// </summary>
        private int _ClassicLogo;
        [ProtoMember(1, IsRequired = true, Name = @"ClassicLogo", DataFormat = DataFormat.TwosComplement)]
        public int ClassicLogo
        {
            get { return _ClassicLogo; }
            set { _ClassicLogo = value; }
        }
        private string _CorpName;
        [ProtoMember(2, IsRequired = true, Name = @"CorpName", DataFormat = DataFormat.Default)]
        public string CorpName
        {
            get { return _CorpName; }
            set { _CorpName = value; }
        }
        /// <summary>
        /// Starts as string.Empty and is omitted from output while empty, as is Param below.
        /// </summary>
        private string _Logo = string.Empty;
        [DefaultValue(""), ProtoMember(3, IsRequired = false, Name = @"Logo", DataFormat = DataFormat.Default)]
        public string Logo
        {
            get { return _Logo; }
            set { _Logo = value; }
        }
        private ulong _CorpId;
        [DefaultValue(0f), ProtoMember(4, IsRequired = false, Name = @"CorpId", DataFormat = DataFormat.TwosComplement)]
        public ulong CorpId
        {
            get { return _CorpId; }
            set { _CorpId = value; }
        }
        private uint _Type;
        [DefaultValue(0L), ProtoMember(5, IsRequired = false, Name = @"Type", DataFormat = DataFormat.TwosComplement)]
        public uint Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private string _Param = string.Empty;
        [DefaultValue(""), ProtoMember(6, IsRequired = false, Name = @"Param", DataFormat = DataFormat.Default)]
        public string Param
        {
            get { return _Param; }
            set { _Param = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// An empty body; zero bytes on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqCreateBattle")]
    public class ReqCreateBattle : IExtensible
    {
        public ReqCreateBattle() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Same single required RetCode layout as RetDoRoomInvite.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetCreateBattle")]
    public class RetCreateBattle : IExtensible
    {
        public RetCreateBattle() {}
        
        private uint _RetCode;
        [ProtoMember(1, IsRequired = true, Name = @"RetCode", DataFormat = DataFormat.TwosComplement)]
        public uint RetCode
        {
            get { return _RetCode; }
            set { _RetCode = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// An empty body, on the wire identical to ReqCreateBattle.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqBattleMemList")]
    public class ReqBattleMemList : IExtensible
    {
        public ReqBattleMemList() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Mems is a repeated field and LeaderId is required. With no members the output is only
    /// LeaderId under tag 0x10.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RetBattleMemList")]
    public class RetBattleMemList : IExtensible
    {
        public RetBattleMemList() {}
        
        /// <summary>
        /// Readonly and get-only like CorpUserData.Players, so decoding appends into this list.
        /// Order and duplicates are kept as received.
        /// </summary>
        private readonly List<UserData> _Mems = new List<UserData>();
        [ProtoMember(1, Name = @"Mems", DataFormat = DataFormat.Default)]
        public List<UserData> Mems
        {
            get { return _Mems; }
        }
        private ulong _LeaderId;
        [ProtoMember(2, IsRequired = true, Name = @"LeaderId", DataFormat = DataFormat.TwosComplement)]
        public ulong LeaderId
        {
            get { return _LeaderId; }
            set { _LeaderId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The ids are a repeated varint field that is not marked packed, so each id gets its own tag.
    /// For example, ids 5 and 7 become 0x08 0x05 0x08 0x07, and an empty list writes nothing.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ReqBattleInvite")]
    public class ReqBattleInvite : IExtensible
    {
        public ReqBattleInvite() {}
        
        /// <summary>
        /// Duplicates are kept and nothing removes them. Like the other get-only lists here, it is
        /// filled in place during deserialization.
        /// </summary>
        private readonly List<ulong> _Ids = new List<ulong>();
        [ProtoMember(1, Name = @"Ids", DataFormat = DataFormat.TwosComplement)]
        public List<ulong> Ids
        {
            get { return _Ids; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
