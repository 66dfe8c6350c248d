/*
 * Declares protobuf-net message contracts for two server replies: a detailed profile record, and a
 * room match list whose entries use a nested record type. Each class keeps its data in private
 * fields exposed through plain get/set properties. protobuf-net reads and writes those properties
 * by the tag numbers in their ProtoMember attributes, not by declaration order or name. Required
 * members are written every time, while each optional one carries a DefaultValue matching its
 * field initializer, so an omitted value reads back unchanged. Repeated members are read-only
 * lists the serializer fills, and every class keeps an extension object so fields with unknown
 * tags survive a read and re-write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd
{
    /// <summary>
    /// Profile reply message. Tags 1 through 16 are required, and tags 17 through 65 are optional
    /// or repeated. Tag numbers are the wire identity, so a new member needs an unused number, and
    /// existing numbers must keep their type and meaning for peers built against this contract.
    /// </summary>
    [ProtoContract(Name = "RetDetailInfo")]
    [Serializable]
    public class RetDetailInfo : IExtensible
    {
        /// <summary>
        /// Backing fields start at the type default (0, false or null). An instance built by new or
        /// by the serializer holds these values until a tag is read or a setter runs. More backing
        /// fields are declared next to their properties further down; where a field sits in the
        /// class has no effect on serialization.
        /// </summary>
        private ulong _Id = default(ulong);
        /// <summary>
        /// Required strings start as null rather than empty, unlike the optional string members
        /// below, which start as String.Empty. Code reading a freshly constructed instance must
        /// allow for null here.
        /// </summary>
        private string _Account = default(string);
        private string _Password = default(string);
        private uint _Icon = default(uint);
        private uint _Location = default(uint);
        private uint _Money = default(uint);
        private string _Sign = default(string);
        private uint _Sex = default(uint);
        private ulong _Weight = default(ulong);
        private uint _PlayNum = default(uint);
        private uint _EatNum = default(uint);
        private uint _FirstNum = default(uint);
        private ulong _MaxWeight = default(ulong);
        private uint _KillNum = default(uint);
        private bool _IsFollow = default(bool);
        private bool _CanModify = default(bool);
        private uint _FollowNum = default(uint);
        private uint _FansNum = default(uint);
        private uint _StarNum = default(uint);
        private bool _ShowPos = default(bool);
        private uint _Age = default(uint);
        private uint _Scores = default(uint);
        private bool _IsBind = default(bool);
        private uint _MaxScores = default(uint);
        private uint _IconBox = default(uint);
        private uint _AudienceNum = default(uint);
        private uint _LoveUseNum = default(uint);
        private uint _LoveNum = default(uint);
        private uint _OLState = default(uint);
        private uint _AudienceTime = default(uint);
        private uint _MaxFloor = default(uint);
        private uint _BanListNum = default(uint);
        private bool _IsBanList = default(bool);
        private uint _Flowers = default(uint);
        /// <summary>
        /// No initializer, so this stays null until tag 58 is read or the setter runs.
        /// </summary>
        private IconBoxInfo _BoxInfo;
        private uint _VipLevel = default(uint);
        private uint _VipExp = default(uint);
        private uint _VipCard = default(uint);
        /// <summary>
        /// The two lists are created once and never replaced, because their properties have no
        /// setter. The serializer adds decoded items into these same instances, so a caller holding
        /// a reference sees the filled contents.
        /// </summary>
        private readonly List<uint> _IBoxList = new List<uint>();
        private readonly List<IconBoxInfo> _BInfoList = new List<IconBoxInfo>();
        
        /// <summary>
        /// IsRequired = true makes protobuf-net write this member on every serialize, even when it
        /// holds 0, so the field is always present on the wire. TwosComplement encodes the value as
        /// a plain varint: 300 becomes the two bytes 0xAC 0x02, and a ulong near its maximum takes
        /// ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
        public ulong Id
        {
            // Accessors are plain pass-throughs with no validation, so callers and the serializer
            // see exactly the stored value.
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// DataFormat.Default on a string writes it as a length-prefixed UTF-8 run under its tag.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"Account", DataFormat = DataFormat.Default)]
        public string Account
        {
            get { return _Account; }
            set { _Account = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"Password", DataFormat = DataFormat.Default)]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"Icon", DataFormat = DataFormat.TwosComplement)]
        public uint Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"Location", DataFormat = DataFormat.TwosComplement)]
        public uint Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"Money", DataFormat = DataFormat.TwosComplement)]
        public uint Money
        {
            get { return _Money; }
            set { _Money = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"Sign", DataFormat = DataFormat.Default)]
        public string Sign
        {
            get { return _Sign; }
            set { _Sign = value; }
        }

        [ProtoMember(8, IsRequired = true, Name = @"Sex", DataFormat = DataFormat.TwosComplement)]
        public uint Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }

        /// <summary>
        /// This is a ulong, while most counters in this message are uint. Both widths use the same
        /// varint wire type, but values above the uint range stay intact only because this member
        /// is 64-bit.
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name = @"Weight", DataFormat = DataFormat.TwosComplement)]
        public ulong Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }

        [ProtoMember(10, IsRequired = true, Name = @"PlayNum", DataFormat = DataFormat.TwosComplement)]
        public uint PlayNum
        {
            get { return _PlayNum; }
            set { _PlayNum = value; }
        }

        [ProtoMember(11, IsRequired = true, Name = @"EatNum", DataFormat = DataFormat.TwosComplement)]
        public uint EatNum
        {
            get { return _EatNum; }
            set { _EatNum = value; }
        }

        [ProtoMember(12, IsRequired = true, Name = @"FirstNum", DataFormat = DataFormat.TwosComplement)]
        public uint FirstNum
        {
            get { return _FirstNum; }
            set { _FirstNum = value; }
        }

        [ProtoMember(13, IsRequired = true, Name = @"MaxWeight", DataFormat = DataFormat.TwosComplement)]
        public ulong MaxWeight
        {
            get { return _MaxWeight; }
            set { _MaxWeight = value; }
        }

        [ProtoMember(14, IsRequired = true, Name = @"KillNum", DataFormat = DataFormat.TwosComplement)]
        public uint KillNum
        {
            get { return _KillNum; }
            set { _KillNum = value; }
        }

        /// <summary>
        /// A bool with DataFormat.Default is written as a varint 0 or 1; because it is required,
        /// false is still emitted.
        /// </summary>
        [ProtoMember(15, IsRequired = true, Name = @"IsFollow", DataFormat = DataFormat.Default)]
        public bool IsFollow
        {
            get { return _IsFollow; }
            set { _IsFollow = value; }
        }

        [ProtoMember(16, IsRequired = true, Name = @"CanModify", DataFormat = DataFormat.Default)]
        public bool CanModify
        {
            get { return _CanModify; }
            set { _CanModify = value; }
        }

        /// <summary>
        /// From here most members are optional. protobuf-net skips writing the value when it equals
        /// the DefaultValue attribute, and when the tag is absent on read the backing field keeps
        /// its initializer. Both are 0 here, so a sender holding 0 and a sender omitting the field
        /// look the same to the receiver. Changing the attribute or the initializer without the
        /// other would make an omitted field read back as something other than what was sent.
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name = @"FollowNum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint FollowNum
        {
            get { return _FollowNum; }
            set { _FollowNum = value; }
        }

        [ProtoMember(18, IsRequired = false, Name = @"FansNum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint FansNum
        {
            get { return _FansNum; }
            set { _FansNum = value; }
        }

        [ProtoMember(19, IsRequired = false, Name = @"StarNum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint StarNum
        {
            get { return _StarNum; }
            set { _StarNum = value; }
        }

        [ProtoMember(20, IsRequired = false, Name = @"ShowPos", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool ShowPos
        {
            get { return _ShowPos; }
            set { _ShowPos = value; }
        }

        /// <summary>
        /// Optional strings start as String.Empty and declare DefaultValue(""). An empty string is
        /// therefore not written, and an absent tag reads back as empty rather than null.
        /// </summary>
        private string _Email = System.String.Empty;
        [ProtoMember(21, IsRequired = false, Name = @"Email", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        [ProtoMember(22, IsRequired = false, Name = @"Age", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint Age
        {
            get { return _Age; }
            set { _Age = value; }
        }

        /// <summary>
        /// _Level is declared after this property. C# field initializers run before any constructor
        /// body wherever they appear, so the value is 0 before any read.
        /// </summary>
        [ProtoMember(23, IsRequired = false, Name = @"Level", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private uint _Level = default(uint);

        [ProtoMember(24, IsRequired = false, Name = @"Scores", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint Scores
        {
            get { return _Scores; }
            set { _Scores = value; }
        }

        [ProtoMember(25, IsRequired = false, Name = @"IsBind", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool IsBind
        {
            get { return _IsBind; }
            set { _IsBind = value; }
        }

        private uint _MaxLevel = default(uint);
        [ProtoMember(26, IsRequired = false, Name = @"MaxLevel", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint MaxLevel
        {
            get { return _MaxLevel; }
            set { _MaxLevel = value; }
        }

        [ProtoMember(27, IsRequired = false, Name = @"MaxScores", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint MaxScores
        {
            get { return _MaxScores; }
            set { _MaxScores = value; }
        }

        [ProtoMember(28, IsRequired = false, Name = @"IconBox", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint IconBox
        {
            get { return _IconBox; }
            set { _IconBox = value; }
        }

        /// <summary>
        /// A repeated member, so no IsRequired or DefaultValue applies. IsPacked is not set, so
        /// each element is written as its own tag-29 varint entry: the list [1, 2, 3] produces
        /// three separate field entries. An empty list writes nothing.
        /// </summary>
        [ProtoMember(29, Name = @"IBoxList", DataFormat = DataFormat.TwosComplement)]
        public List<uint> IBoxList
        {
            // Getter only. protobuf-net fills the existing list on read, and callers change its
            // contents through Add or Clear rather than by assigning a new list.
            get
            {
                return _IBoxList;
            }
        }

        private string _NewIcon = System.String.Empty;
        [ProtoMember(30, IsRequired = false, Name = @"NewIcon", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string NewIcon
        {
            get { return _NewIcon; }
            set { _NewIcon = value; }
        }
        private string _PassIcon = System.String.Empty;
        [ProtoMember(31, IsRequired = false, Name = @"PassIcon", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string PassIcon
        {
            get { return _PassIcon; }
            set { _PassIcon = value; }
        }

        [ProtoMember(32, IsRequired = false, Name = @"AudienceNum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint AudienceNum
        {
            get { return _AudienceNum; }
            set { _AudienceNum = value; }
        }
        private string _AudienceUrl = System.String.Empty;
        [ProtoMember(33, IsRequired = false, Name = @"AudienceUrl", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string AudienceUrl
        {
            get { return _AudienceUrl; }
            set { _AudienceUrl = value; }
        }
        [ProtoMember(34, IsRequired = false, Name = @"LoveUseNum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint LoveUseNum
        {
            get { return _LoveUseNum; }
            set { _LoveUseNum = value; }
        }

        [ProtoMember(35, IsRequired = false, Name = @"LoveNum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint LoveNum
        {
            get { return _LoveNum; }
            set { _LoveNum = value; }
        }

        [ProtoMember(36, IsRequired = false, Name = @"OLState", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint OLState
        {
            get { return _OLState; }
            set { _OLState = value; }
        }

        [ProtoMember(37, IsRequired = false, Name = @"AudienceTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint AudienceTime
        {
            get { return _AudienceTime; }
            set { _AudienceTime = value; }
        }
        private string _Remark = System.String.Empty;
        [ProtoMember(38, IsRequired = false, Name = @"Remark", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        [ProtoMember(39, IsRequired = false, Name = @"BanListNum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint BanListNum
        {
            get { return _BanListNum; }
            set { _BanListNum = value; }
        }

        [ProtoMember(40, IsRequired = false, Name = @"IsBanList", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool IsBanList
        {
            get { return _IsBanList; }
            set { _IsBanList = value; }
        }

        [ProtoMember(41, IsRequired = false, Name = @"Flowers", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint Flowers
        {
            get { return _Flowers; }
            set { _Flowers = value; }
        }

        private string _Position = System.String.Empty;
        [ProtoMember(42, IsRequired = false, Name = @"Position", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        private ulong _CorpId = default(ulong);
        [ProtoMember(43, IsRequired = false, Name = @"CorpId", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong CorpId
        {
            get { return _CorpId; }
            set { _CorpId = value; }
        }

        private string _CorpName = System.String.Empty;
        [ProtoMember(44, IsRequired = false, Name = @"CorpName", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string CorpName
        {
            get { return _CorpName; }
            set { _CorpName = value; }
        }

        private uint _MvpNum = default(uint);
        [ProtoMember(45, IsRequired = false, Name = @"MvpNum", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint MvpNum
        {
            get { return _MvpNum; }
            set { _MvpNum = value; }
        }

        private uint _NewLocation = default(uint);
        [ProtoMember(46, IsRequired = false, Name = @"NewLocation", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint NewLocation
        {
            get { return _NewLocation; }
            set { _NewLocation = value; }
        }

        private uint _Floor = default(uint);
        [ProtoMember(47, IsRequired = false, Name = @"Floor", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint Floor
        {
            get { return _Floor; }
            set { _Floor = value; }
        }

        [ProtoMember(48, IsRequired = false, Name = @"MaxFloor", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint MaxFloor
        {
            get { return _MaxFloor; }
            set { _MaxFloor = value; }
        }

        private uint _FState = default(uint);
        [ProtoMember(49, IsRequired = false, Name = @"FState", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint FState
        {
            get { return _FState; }
            set { _FState = value; }
        }

        /// <summary>
        /// Unlike IsFollow and IsBind, this is a uint rather than a bool. Any nonzero value can be
        /// carried, so code reading it should not assume only 0 or 1.
        /// </summary>
        private uint _IsForceFollow = default(uint);
        [ProtoMember(50, IsRequired = false, Name = @"IsForceFollow", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint IsForceFollow
        {
            get { return _IsForceFollow; }
            set { _IsForceFollow = value; }
        }

        private uint _CorpLevel = default(uint);
        [ProtoMember(51, IsRequired = false, Name = @"CorpLevel", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint CorpLevel
        {
            get { return _CorpLevel; }
            set { _CorpLevel = value; }
        }

        private uint _CorpMemType = default(uint);
        [ProtoMember(52, IsRequired = false, Name = @"CorpMemType", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint CorpMemType
        {
            get { return _CorpMemType; }
            set { _CorpMemType = value; }
        }

        private uint _CorpCLogo = default(uint);
        [ProtoMember(53, IsRequired = false, Name = @"CorpCLogo", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint CorpCLogo
        {
            get { return _CorpCLogo; }
            set { _CorpCLogo = value; }
        }

        private string _CorpLogo = System.String.Empty;
        [ProtoMember(54, IsRequired = false, Name = @"CorpLogo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string CorpLogo
        {
            get { return _CorpLogo; }
            set { _CorpLogo = value; }
        }

        /// <summary>
        /// The serializer emits members in tag order, so tag 55 goes out before 56 even though
        /// _CorpStatus is declared after this property.
        /// </summary>
        [ProtoMember(55, IsRequired = false, Name = @"CorpStatus", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint CorpStatus
        {
            get { return _CorpStatus; }
            set { _CorpStatus = value; }
        }

        private uint _CorpStatus = default(uint);
        private uint _SeasonId = default(uint);
        [ProtoMember(56, IsRequired = false, Name = @"SeasonId", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint SeasonId
        {
            get { return _SeasonId; }
            set { _SeasonId = value; }
        }

        private uint _BFloor = default(uint);
        [ProtoMember(57, IsRequired = false, Name = @"BFloor", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint BFloor
        {
            get { return _BFloor; }
            set { _BFloor = value; }
        }

        /// <summary>
        /// A nested message under tag 58, written length-delimited. With DefaultValue(null),
        /// nothing is written while the field is null, and an absent tag leaves the property null
        /// on read. Readers must check for null before using it.
        /// </summary>
        [ProtoMember(58, IsRequired = false, Name = @"BoxInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public IconBoxInfo BoxInfo
        {
            get { return _BoxInfo; }
            set { _BoxInfo = value; }
        }

        /// <summary>
        /// Repeated nested messages. Each IconBoxInfo is written as its own length-delimited tag-59
        /// entry in list order, and read back in the same order.
        /// </summary>
        [ProtoMember(59, Name = @"BInfoList", DataFormat = DataFormat.Default)]
        public List<IconBoxInfo> BInfoList
        {
            get
            {
                return _BInfoList;
            }
        }

        [ProtoMember(60, IsRequired = false, Name = @"VipLevel", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; }
        }

        [ProtoMember(61, IsRequired = false, Name = @"VipExp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint VipExp
        {
            get { return _VipExp; }
            set { _VipExp = value; }
        }

        [ProtoMember(62, IsRequired = false, Name = @"VipCard", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint VipCard
        {
            get { return _VipCard; }
            set { _VipCard = value; }
        }

        private uint _Medals = default(uint);
        [ProtoMember(63, IsRequired = false, Name = @"Medals", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint Medals
        {
            get { return _Medals; }
            set { _Medals = value; }
        }

        private uint _PushType = default(uint);
        [ProtoMember(64, IsRequired = false, Name = @"PushType", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint PushType
        {
            get { return _PushType; }
            set { _PushType = value; }
        }
        /// <summary>
        /// DefaultValue(false) equals default(bool) used on the other bools, so false is not
        /// written and an absent tag reads back as false.
        /// </summary>
        private bool _IsBindFB = default(bool);
        [ProtoMember(65, IsRequired = false, Name = @"IsBindFB", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(false)]
        public bool IsBindFB
        {
            get { return _IsBindFB; }
            set { _IsBindFB = value; }
        }

        /// <summary>
        /// Holds tags this class does not declare. It is created lazily, so it stays null when the
        /// incoming data had only known tags.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls. With createIfMissing true,
        /// it creates the extension object and stores it through the ref parameter; with false, it
        /// returns the current one, which may be null. Unknown fields kept there are written back
        /// out on re-serialization, so tags added by a newer peer survive a read and re-write.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Match list reply with a single repeated tag of RoomMatchData entries and no count field. The
    /// number of entries is simply how many tag-1 records appear, and an empty list encodes as an
    /// empty message.
    /// </summary>
    [ProtoContract(Name = "RetRoomMatchList")]
    [Serializable]
    public class RetRoomMatchList : IExtensible
    {
        /// <summary>
        /// Filled in place by the serializer. With no setter, this list instance lives as long as
        /// the message.
        /// </summary>
        private readonly List<RoomMatchData> _Datas = new List<RoomMatchData>();
        
        [ProtoMember(1, Name = @"Datas", DataFormat = DataFormat.Default)]
        public List<RoomMatchData> Datas
        {
            get
            {
                return _Datas;
            }
        }

        private IExtension extensionObject;

        /// <summary>
        /// Same lazy extension pattern as the profile reply, kept separately for each instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// RoomMatchData is nested inside RetRoomMatchList in C#, but its contract name is the
        /// plain "RoomMatchData". The wire format carries no type names, so the nesting does not
        /// change the bytes. Outside this class, the type is reached as
        /// RetRoomMatchList.RoomMatchData.
        /// </summary>
        [ProtoContract(Name = "RoomMatchData")]
        [Serializable]
        public class RoomMatchData : IExtensible
        {
            /// <summary>
            /// As in the profile reply, required string members start as null, while the optional
            /// PassIcon starts as String.Empty.
            /// </summary>
            private ulong _Id = default(ulong);
            private string _Account = default(string);
            private uint _Sex = default(uint);
            private string _NickName = default(string);
            private uint _Rank = default(uint);
            private uint _EatNum = default(uint);
            private ulong _Weight = default(ulong);
            private uint _Icon = default(uint);
            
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

            [ProtoMember(3, IsRequired = true, Name = @"Sex", DataFormat = DataFormat.TwosComplement)]
            public uint Sex
            {
                get { return _Sex; }
                set { _Sex = value; }
            }

            [ProtoMember(4, IsRequired = true, Name = @"NickName", DataFormat = DataFormat.Default)]
            public string NickName
            {
                get { return _NickName; }
                set { _NickName = value; }
            }

            [ProtoMember(5, IsRequired = true, Name = @"Rank", DataFormat = DataFormat.TwosComplement)]
            public uint Rank
            {
                get { return _Rank; }
                set { _Rank = value; }
            }

            [ProtoMember(6, IsRequired = true, Name = @"EatNum", DataFormat = DataFormat.TwosComplement)]
            public uint EatNum
            {
                get { return _EatNum; }
                set { _EatNum = value; }
            }

            [ProtoMember(7, IsRequired = true, Name = @"Weight", DataFormat = DataFormat.TwosComplement)]
            public ulong Weight
            {
                get { return _Weight; }
                set { _Weight = value; }
            }

            /// <summary>
            /// PassIcon takes tag 8 and Icon takes tag 9, even though Icon's field is declared
            /// earlier. Tag numbers, not declaration order, bind each value, and protobuf-net
            /// writes them in tag order.
            /// </summary>
            private string _PassIcon = System.String.Empty;
            [ProtoMember(8, IsRequired = false, Name = @"PassIcon", DataFormat = DataFormat.Default)]
            [System.ComponentModel.DefaultValue("")]
            public string PassIcon
            {
                get { return _PassIcon; }
                set { _PassIcon = value; }
            }
            /// <summary>
            /// Required, so Icon is written even when it is 0, unlike the optional PassIcon before
            /// it.
            /// </summary>
            [ProtoMember(9, IsRequired = true, Name = @"Icon", DataFormat = DataFormat.TwosComplement)]
            public uint Icon
            {
                get { return _Icon; }
                set { _Icon = value; }
            }

            private IExtension extensionObject;

            /// <summary>
            /// Keeps unknown tags inside each entry, separate from the outer list message's own
            /// extension object.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
