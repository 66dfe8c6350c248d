/*
 * Defines the protobuf-net message contracts for relation and message replies in the usercmd
 * namespace: fan lists, follow-check flags, friend id and friend lists, a weekly pair of counts,
 * paged love lists, and recent or new message lists. Each class stores its fields in plain backing
 * fields and exposes them through properties whose ProtoMember tag numbers fix the wire layout, so
 * tags must stay stable for peers to keep reading the data. Repeated fields are read-only List
 * properties that the serializer fills by appending, and nested or shared element types (FanUser,
 * FollowFlag, LoveUser, RecentMessage) are written as embedded messages. Every class implements
 * IExtensible with a lazily created extension object, so unknown tags read from the wire are kept
 * and written back on re-serialization.
 */
namespace usercmd {
    /// <summary>
    /// Reply carrying only a repeated list of nested FanUser messages under tag 1; it has no count
    /// or paging fields, so the receiver learns the size from the list itself.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFansList")]
  public class RetFansList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing store for fields the contract does not know; it stays null until GetExtensionObject
    /// is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The list is created once and never replaced, so deserialization appends into it; an empty
    /// list writes nothing, which makes an empty list and an absent field look the same on the
    /// wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RetFansList.FanUser> _players = new global::System.Collections.Generic.List<RetFansList.FanUser>();
      /// <summary>
      /// Each FanUser is written as its own length-delimited entry under tag 1, and entries are
      /// read back in the order they were written.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RetFansList.FanUser> players
    {
      get { return _players; }
    }

      /// <summary>
      /// Delegates to Extensible.GetExtensionObject, which creates the store in the field when
      /// createIfMissing is true; protobuf-net uses it to keep unrecognised tags so they survive a
      /// read-then-write round trip.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Per-user entry in RetFansList: tags 1 to 5 are marked required and are always written, while
    /// tags 6 to 17 are optional and are skipped when they equal their DefaultValue.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FanUser")]
    public class FanUser : global::ProtoBuf.IExtensible
    {
      private ulong _Id;
      private string _Account;
      private uint _Icon;
      private uint _Sex;
      private uint _State;
      /// <summary>
      /// The initializer must match the DefaultValue("") on PassIcon: the writer omits a value
      /// equal to the default and the reader leaves the field untouched when the tag is absent, so
      /// a mismatch would turn a sent "" into the initializer on the other side.
      /// </summary>
      private string _PassIcon = "";
      private uint _IsNew;
      private uint _RelType;
      /// <summary>
      /// Explicit default(uint) initializers equal the implicit zero; they mirror the DefaultValue
      /// attributes below and must change together with them.
      /// </summary>
      private uint _Level = default(uint);
      private uint _Scores = default(uint);
      private uint _Follows = default(uint);
      private uint _Fans = default(uint);
      private string _Sign = "";
      private double _MyLongi;
      private double _MyLati;
      private uint _VipLevel = default(uint);
      private uint _VipCard = default(uint);
      private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required ulong written as a plain varint, so small ids stay short; for example 300 takes
        /// two payload bytes after the tag byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong Id
      {
        get { return _Id; }
        set { _Id = value; }
      }

        /// <summary>
        /// Required string; it has no initializer, so a new FanUser holds null here until the
        /// caller sets it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Account
      {
        get { return _Account; }
        set { _Account = value; }
      }

      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint Icon
      {
        get { return _Icon; }
        set { _Icon = value; }
      }

      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint Sex
      {
        get { return _Sex; }
        set { _Sex = value; }
      }

      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint State
      {
        get { return _State; }
        set { _State = value; }
      }

        /// <summary>
        /// Optional string: when it equals "" the tag is not sent, and a receiver reading the
        /// message gets "" back from the initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string PassIcon
        {
            get { return _PassIcon; }
            set { _PassIcon = value; }
        }

        /// <summary>
        /// Optional flag-like uint; a value of 0 is omitted from the output, so 0 and a missing tag
        /// read back identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"IsNew", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        /// <summary>
        /// Same optional rule as IsNew: only non-zero values reach the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"RelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint RelType
        {
            get { return _RelType; }
            set { _RelType = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Scores
        {
            get { return _Scores; }
            set { _Scores = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"Follows", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Follows
        {
            get { return _Follows; }
            set { _Follows = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"Fans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Fans
        {
            get { return _Fans; }
            set { _Fans = value; }
        }

        /// <summary>
        /// Optional string with the same "" default rule as PassIcon.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"Sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Sign
        {
            get { return _Sign; }
            set { _Sign = value; }
        }

        /// <summary>
        /// Optional double; a value of exactly 0 is not sent and reads back as 0, so a coordinate
        /// of 0 cannot be told apart from an unset one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"MyLongi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double MyLongi
        {
            get { return _MyLongi; }
            set { _MyLongi = value; }
        }

        /// <summary>
        /// Paired with MyLongi under tag 14; both follow the same zero-default rule.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(double))]
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"MyLati", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double MyLati
        {
            get { return _MyLati; }
            set { _MyLati = value; }
        }

        /// <summary>
        /// Tags 16 and 17 are the highest in FanUser; a new field needs an unused number above
        /// them.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint VipCard
        {
            get { return _VipCard; }
            set { _VipCard = value; }
        }

          /// <summary>
          /// Same lazy extension store as RetFansList, kept per FanUser instance.
          /// </summary>
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
  }

    /// <summary>
    /// Reply listing follow flags under tag 1, one FollowFlag message per checked id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetCheckFollows")]
  public class RetCheckFollows : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Read-only list filled by appending during deserialization; callers add items rather than
    /// assign a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RetCheckFollows.FollowFlag> _Follows = new global::System.Collections.Generic.List<RetCheckFollows.FollowFlag>();
      [global::ProtoBuf.ProtoMember(1, Name=@"Follows", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RetCheckFollows.FollowFlag> Follows
    {
      get { return _Follows; }
    }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// One id and its follow state: Id and IsFollow are required and always written, FType is
    /// optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FollowFlag")]
    public class FollowFlag : global::ProtoBuf.IExtensible
    {
      private ulong _Id;
      /// <summary>
      /// Written as a varint holding 0 or 1; being required, a false value is still sent.
      /// </summary>
      private bool _IsFollow;
      private uint _FType = default(uint);
      private global::ProtoBuf.IExtension extensionObject;

      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong Id
      {
        get { return _Id; }
        set { _Id = value; }
      }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsFollow", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool IsFollow
      {
        get { return _IsFollow; }
        set { _IsFollow = value; }
      }

      /// <summary>
      /// Optional uint with default 0: FType is only written when non-zero, so readers must treat 0
      /// as the absent case.
      /// </summary>
      [global::System.ComponentModel.DefaultValue(default(uint))]
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint FType
      {
        get { return _FType; }
        set { _FType = value; }
      }
      /// <summary>
      /// Lazy extension store for unknown FollowFlag tags.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

    /// <summary>
    /// Reply with a bare list of ulong ids and no per-user details.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFriendIdList")]
  public class RetFriendIdList : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Without IsPacked, each id is written with its own tag-1 header; three ids produce three
    /// separate tag-1 varint entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _Players = new global::System.Collections.Generic.List<ulong>();
      [global::ProtoBuf.ProtoMember(1, Name=@"Players", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> Players
    {
      get { return _Players; }
    }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Message with two required uint counts, LoveNum and WLoveNum, both always written, including
    /// when they are 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WeekLoveInfo")]
  public class WeekLoveInfo : global::ProtoBuf.IExtensible
  {
    private uint _LoveNum;
    private uint _WLoveNum;
    private global::ProtoBuf.IExtension extensionObject;

      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LoveNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint LoveNum
    {
      get { return _LoveNum; }
      set { _LoveNum = value; }
    }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"WLoveNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint WLoveNum
    {
      get { return _WLoveNum; }
      set { _WLoveNum = value; }
    }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply whose tag-1 list holds usercmd.RelationUser messages, each written as an embedded
    /// message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetFriendList")]
  public class RetFriendList : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same read-only list pattern as the other replies: filled by appending, never reassigned.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::usercmd.RelationUser> _Players = new global::System.Collections.Generic.List<global::usercmd.RelationUser>();
      [global::ProtoBuf.ProtoMember(1, Name=@"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::usercmd.RelationUser> Players
    {
      get { return _Players; }
    }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Paged reply: the LoveUser list under tag 1 plus the required RowCount and PageNum under tags
    /// 2 and 3; the code does not tie these numbers to the list length, so whoever fills the
    /// message sets them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetLoveList")]
  public class RetLoveList : global::ProtoBuf.IExtensible
  {
    private uint _RowCount;
    private uint _PageNum;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Declared after the scalar fields but tagged 1; the tag number, not declaration order, sets
    /// the field's place in the schema.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RetLoveList.LoveUser> _Data = new global::System.Collections.Generic.List<RetLoveList.LoveUser>();
      [global::ProtoBuf.ProtoMember(1, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RetLoveList.LoveUser> Data
    {
      get { return _Data; }
    }

      /// <summary>
      /// Required, so RowCount is written even when it is 0.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RowCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint RowCount
    {
      get { return _RowCount; }
      set { _RowCount = value; }
    }

      /// <summary>
      /// Required, so PageNum is written even when it is 0.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint PageNum
    {
      get { return _PageNum; }
      set { _PageNum = value; }
    }

      /// <summary>
      /// Lazy extension store for unknown RetLoveList tags.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Entry in the love list: tags 1 to 7 are required, tags 8 to 16 are optional with zero or ""
    /// defaults.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoveUser")]
    public class LoveUser : global::ProtoBuf.IExtensible
    {
      private ulong _Id;
      private string _Account;
      private uint _Icon;
      /// <summary>
      /// Unlike FanUser, PassIcon here has no initializer and is a required field, so a new
      /// LoveUser holds null here until it is set.
      /// </summary>
      private string _PassIcon;
      private uint _Sex;
      private uint _State;
      private uint _LoveNum;
      /// <summary>
      /// The "" initializer matches the DefaultValue on Sign, so an omitted Sign reads back as "".
      /// </summary>
      private string _Sign = "";
      private uint _WLoveNum = default(uint);
      private uint _VipLevel = default(uint);
      private uint _VipCard = default(uint);
      private uint _GiftPlane = default(uint);
      private uint _GiftRocket = default(uint);
      private uint _Money = default(uint);
      private uint _RelType = default(uint);
      private uint _Rank = default(uint);
      private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong Id
      {
        get { return _Id; }
        set { _Id = value; }
      }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Account
      {
        get { return _Account; }
        set { _Account = value; }
      }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint Icon
      {
        get { return _Icon; }
        set { _Icon = value; }
      }

        /// <summary>
        /// Required string at tag 4, where FanUser uses tag 4 for Sex; the two nested types number
        /// their fields independently, so values cannot be mapped between them by tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string PassIcon
      {
        get { return _PassIcon; }
        set { _PassIcon = value; }
      }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint Sex
      {
        get { return _Sex; }
        set { _Sex = value; }
      }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint State
      {
        get { return _State; }
        set { _State = value; }
      }

        /// <summary>
        /// Required count, always sent; WLoveNum at tag 8 is the optional counterpart and is
        /// skipped when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"LoveNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint LoveNum
      {
        get { return _LoveNum; }
        set { _LoveNum = value; }
      }

      [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"WLoveNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint WLoveNum
      {
        get { return _WLoveNum; }
        set { _WLoveNum = value; }
      }

      [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint VipLevel
      {
        get { return _VipLevel; }
        set { _VipLevel = value; }
      }

      [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint VipCard
      {
        get { return _VipCard; }
        set { _VipCard = value; }
      }

      /// <summary>
      /// GiftPlane, GiftRocket and Money share one rule: each is only written when non-zero.
      /// </summary>
      [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"GiftPlane", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint GiftPlane
      {
        get { return _GiftPlane; }
        set { _GiftPlane = value; }
      }

      [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"GiftRocket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint GiftRocket
      {
        get { return _GiftRocket; }
        set { _GiftRocket = value; }
      }

      [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint Money
      {
        get { return _Money; }
        set { _Money = value; }
      }

        /// <summary>
        /// Tag 14 sits after Money (13) and before RelType (15); the writer orders output by tag,
        /// whatever the declaration order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"Sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Sign
        {
            get { return _Sign; }
            set { _Sign = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"RelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint RelType
      {
        get { return _RelType; }
        set { _RelType = value; }
      }

      /// <summary>
      /// Rank is optional, and 0 is both the default and the value a receiver sees when the tag is
      /// missing.
      /// </summary>
      [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint Rank
      {
        get { return _Rank; }
        set { _Rank = value; }
      }
        /// <summary>
        /// Lazy extension store for unknown LoveUser tags.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  }

    /// <summary>
    /// Top-level message shared by RetRecentMessages and RetNewMessages: tags 1 to 13 are required
    /// and tags 14 and 15 are optional, so both replies carry entries of the same shape.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecentMessage")]
  public class RecentMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// String ids: MId names this entry and RMId, with RAcc and RText, holds the referenced entry's
    /// values; all four are required, and new instances hold null until set.
    /// </summary>
    private string _MId;
    private ulong _UId;
    private string _Account;
    private uint _Icon;
    private string _PassIcon;
    private uint _Sex;
    /// <summary>
    /// Required uint, written as a varint, so it is always sent even when it is 0.
    /// </summary>
    private uint _Time;
    private uint _Stars;
    /// <summary>
    /// Required bool, written as a 0 or 1 varint, so false is still sent.
    /// </summary>
    private bool _CanStar;
    private string _Text;
    private string _RAcc;
    private string _RText;
    private string _RMId;
    private uint _VipLevel = default(uint);
    private uint _VipCard = default(uint);
    private global::ProtoBuf.IExtension extensionObject;

      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string MId
    {
      get { return _MId; }
      set { _MId = value; }
    }

      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong UId
    {
      get { return _UId; }
      set { _UId = value; }
    }

      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Account
    {
      get { return _Account; }
      set { _Account = value; }
    }

      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Icon
    {
      get { return _Icon; }
      set { _Icon = value; }
    }

      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PassIcon
    {
      get { return _PassIcon; }
      set { _PassIcon = value; }
    }

      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Sex
    {
      get { return _Sex; }
      set { _Sex = value; }
    }

      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Time
    {
      get { return _Time; }
      set { _Time = value; }
    }

      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Stars
    {
      get { return _Stars; }
      set { _Stars = value; }
    }

      [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"CanStar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool CanStar
    {
      get { return _CanStar; }
      set { _CanStar = value; }
    }

      [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }

      [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"RAcc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RAcc
    {
      get { return _RAcc; }
      set { _RAcc = value; }
    }

      [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"RText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RText
    {
      get { return _RText; }
      set { _RText = value; }
    }

      [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"RMId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RMId
    {
      get { return _RMId; }
      set { _RMId = value; }
    }

      /// <summary>
      /// Optional and skipped when 0, the same as VipLevel and VipCard in FanUser and LoveUser.
      /// </summary>
      [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint VipLevel
      {
        get { return _VipLevel; }
        set { _VipLevel = value; }
      }

      [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint VipCard
      {
        get { return _VipCard; }
        set { _VipCard = value; }
      }
      /// <summary>
      /// Lazy extension store for unknown RecentMessage tags.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Reply pairing a required MsgNum with a list of RecentMessage entries; MsgNum is set on its
    /// own and is not computed from Datas.Count by this class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetRecentMessages")]
  public class RetRecentMessages : global::ProtoBuf.IExtensible
  {
    private uint _MsgNum;
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::usercmd.RecentMessage> _Datas = new global::System.Collections.Generic.List<global::usercmd.RecentMessage>();
      /// <summary>
      /// Required at tag 1, so MsgNum is written even when it is 0.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MsgNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint MsgNum
    {
      get { return _MsgNum; }
      set { _MsgNum = value; }
    }
    /// <summary>
    /// Tag 2 holds the RecentMessage entries, each written as an embedded message and appended to
    /// the read-only list on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"Datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::usercmd.RecentMessage> Datas
    {
      get { return _Datas; }
    }

      /// <summary>
      /// Lazy extension store for unknown RetRecentMessages tags.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Same tag layout as RetRecentMessages, with MsgNum at tag 1 and Datas at tag 2, so the same
    /// bytes deserialize into either type; they differ only in contract name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetNewMessages")]
    public class RetNewMessages : global::ProtoBuf.IExtensible
    {
      private uint _MsgNum;
      private global::ProtoBuf.IExtension extensionObject;
      private readonly global::System.Collections.Generic.List<global::usercmd.RecentMessage> _Datas = new global::System.Collections.Generic.List<global::usercmd.RecentMessage>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MsgNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint MsgNum
      {
        get { return _MsgNum; }
        set { _MsgNum = value; }
      }
      /// <summary>
      /// Read-only list of shared RecentMessage entries, filled by appending during
      /// deserialization.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, Name=@"Datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<global::usercmd.RecentMessage> Datas
      {
        get { return _Datas; }
      }

          /// <summary>
          /// Lazy extension store for unknown RetNewMessages tags.
          /// </summary>
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

}
