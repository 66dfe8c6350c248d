/*
 * Defines protobuf-net message contracts for a room, box, gift, watcher, login and error protocol.
 * Each class only holds data, and the serializer maps its properties to numbered wire fields. Some
 * messages nest others. PlayerInRoom holds User entries, InnterOpenBoxRet holds RetBoxGood
 * entries, Lovers holds two LoveUser lists, and Barrage holds a Watcher and a GiftInfo. Every
 * class implements IExtensible, so fields with numbers it does not declare are kept in a lazily
 * created extension object and written back out when the message is serialized again.
 */
namespace usercmd
{

    /// <summary>
    /// Message whose only declared content is a repeated list of nested User sub-messages under
    /// field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInRoom")]
  public class PlayerInRoom : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds wire fields whose numbers this class does not declare. It stays null until the
    /// serializer or a caller asks for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Readonly and initialized here, so Player is never null. The serializer adds decoded items to
    /// this same list instead of replacing it. Deserializing into an instance that already has
    /// entries therefore appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<usercmd.PlayerInRoom.User> _Player = new global::System.Collections.Generic.List<usercmd.PlayerInRoom.User>();

    public PlayerInRoom() {}

    /// <summary>
    /// Explicit interface implementation. Extensible.GetExtensionObject gets the field by ref, so
    /// it can create and store the object on first use when createIfMissing is true. Otherwise it
    /// returns the current value, which may be null.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// There is no setter, so protobuf-net fills the list through this getter. Each User is written
    /// as its own length-delimited entry tagged 1. An empty list writes nothing, and reads back as
    /// an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"Player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<usercmd.PlayerInRoom.User> Player { get { return _Player; } }

      /// <summary>
      /// Nested contract with wire name User, declared inside PlayerInRoom and referenced as
      /// PlayerInRoom.User.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"User")]
    public class User : global::ProtoBuf.IExtensible
    {
      public User() {}

      private ulong _UID;
      /// <summary>
      /// IsRequired makes the serializer write UID even when it is 0. For an unsigned type,
      /// TwosComplement is an ordinary varint: UID 300 takes two bytes, and values up to 127 take
      /// one.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong UID
      {
        get { return _UID; }
        set { _UID = value; }
      }
      private string _Account;
      /// <summary>
      /// Required string with no initializer, so it is null on a new instance until it is set or
      /// read from the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Account
      {
        get { return _Account; }
        set { _Account = value; }
      }
      private int _WNum;
      /// <summary>
      /// WNum is a signed int under TwosComplement. A negative value such as -1 is sign-extended to
      /// 64 bits and costs ten bytes, while 0 to 127 cost one.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"WNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int WNum
      {
        get { return _WNum; }
        set { _WNum = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }

    /// <summary>
    /// Box result entry: Type is required, and Id, Num and UID are optional numeric fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetBoxGood")]
  public class RetBoxGood : global::ProtoBuf.IExtensible
  {
    public RetBoxGood() {}

    private uint _Type;
    /// <summary>
    /// Required, so it is written on every serialization, even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    /// <summary>
    /// Optional-field pattern: the initializer and DefaultValue are both 0. protobuf-net skips
    /// writing a value equal to DefaultValue, and a reader that finds the field absent leaves the
    /// initializer in place. Keep the two equal, or an unset field would round-trip to a different
    /// value.
    /// </summary>
    private uint _Id = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private uint _Num = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Num
    {
      get { return _Num; }
      set { _Num = value; }
    }
    /// <summary>
    /// UID is optional here, unlike the required UID in PlayerInRoom.User. A UID of 0 is not sent
    /// and is read back as 0.
    /// </summary>
    private ulong _UID = default(ulong);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong UID
    {
      get { return _UID; }
      set { _UID = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Wraps a repeated list of RetBoxGood entries under field 1, and declares nothing else.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnterOpenBoxRet")]
  public class InnterOpenBoxRet : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same list rule as PlayerInRoom: never null, and deserialization appends into it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<usercmd.RetBoxGood> _BoxGoods = new global::System.Collections.Generic.List<usercmd.RetBoxGood>();

    public InnterOpenBoxRet() {}

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoMember(1, Name=@"BoxGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<usercmd.RetBoxGood> BoxGoods { get { return _BoxGoods; } }
  
  }

    /// <summary>
    /// TTL is the only required field; fields 2 to 8 are optional and fall back to their
    /// initializers when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpenBoxTime")]
  public class OpenBoxTime : global::ProtoBuf.IExtensible
  {
    public OpenBoxTime() {}

    private long _TTL;
    /// <summary>
    /// A signed long under TwosComplement: a negative TTL always costs ten bytes on the wire, while
    /// a small positive one costs one or two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TTL", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long TTL
    {
      get { return _TTL; }
      set { _TTL = value; }
    }
    private ulong _FromId = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FromId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong FromId
    {
      get { return _FromId; }
      set { _FromId = value; }
    }
    /// <summary>
    /// Optional strings here default to "" instead of null. The getter therefore returns "" when
    /// the field was absent, unless a caller assigns null. An empty string equals DefaultValue, so
    /// it is not written.
    /// </summary>
    private string _FromAcc = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FromAcc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string FromAcc
    {
      get { return _FromAcc; }
      set { _FromAcc = value; }
    }
    private uint _ToIcon = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ToIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ToIcon
    {
      get { return _ToIcon; }
      set { _ToIcon = value; }
    }
    private string _ToPassIcon = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ToPassIcon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string ToPassIcon
    {
      get { return _ToPassIcon; }
      set { _ToPassIcon = value; }
    }
    /// <summary>
    /// BoxIndex and FinishSeconds are optional signed longs that default to 0. A 0 is omitted, and
    /// the reader cannot tell it apart from a missing field.
    /// </summary>
    private long _BoxIndex = default(long);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"BoxIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long BoxIndex
    {
      get { return _BoxIndex; }
      set { _BoxIndex = value; }
    }
    private long _FinishSeconds = default(long);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"FinishSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long FinishSeconds
    {
      get { return _FinishSeconds; }
      set { _FinishSeconds = value; }
    }
    /// <summary>
    /// BoxMltiple keeps this spelling as its wire name. Renaming the property leaves the wire
    /// format unchanged, because only the field number 8 is encoded.
    /// </summary>
    private uint _BoxMltiple = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"BoxMltiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BoxMltiple
    {
      get { return _BoxMltiple; }
      set { _BoxMltiple = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Pairs a required count with a repeated list of UIDs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WatcherNum")]
  public class WatcherNum : global::ProtoBuf.IExtensible
  {
    public WatcherNum() {}
    
    private int _Num;
    /// <summary>
    /// Num is set independently of UID.Count. Nothing in this class keeps the two equal, so a
    /// sender may set Num to 5 while the list holds 2 entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Num
    {
      get { return _Num; }
      set { _Num = value; }
    }
    private readonly global::System.Collections.Generic.List<ulong> _UID = new global::System.Collections.Generic.List<ulong>();
    /// <summary>
    /// A repeated ulong without IsPacked, so each element is written with its own tag 2 followed by
    /// its varint. Three UIDs produce three tag-value pairs. On reading, the values are appended to
    /// the existing list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> UID
    {
      get { return _UID; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Declares no fields. Serializing a new instance yields zero bytes, and any fields received
    /// are kept only in the extension object and written back from there.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Anchor")]
  public class Anchor : global::ProtoBuf.IExtensible
  {
    public Anchor() {}

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Fields 1 to 6 are required and always written, while ToIcon and ToPassIcon are optional.
    /// FromAcc and ToAcc start null until set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GiftInfo")]
  public class GiftInfo : global::ProtoBuf.IExtensible
  {
    public GiftInfo() {}

    private int _Type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    private int _Num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Num
    {
      get { return _Num; }
      set { _Num = value; }
    }
    private string _FromAcc;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"FromAcc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string FromAcc
    {
      get { return _FromAcc; }
      set { _FromAcc = value; }
    }
    private ulong _FromId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FromId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong FromId
    {
      get { return _FromId; }
      set { _FromId = value; }
    }
    private string _ToAcc;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ToAcc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ToAcc
    {
      get { return _ToAcc; }
      set { _ToAcc = value; }
    }
    private ulong _ToId;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ToId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ToId
    {
      get { return _ToId; }
      set { _ToId = value; }
    }
    /// <summary>
    /// ToIcon and ToPassIcon match OpenBoxTime's fields 4 and 5 in type and default, but here they
    /// sit at numbers 7 and 8. Field numbers are scoped to each message, so the two layouts are not
    /// interchangeable.
    /// </summary>
    private uint _ToIcon = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ToIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ToIcon
    {
      get { return _ToIcon; }
      set { _ToIcon = value; }
    }
    private string _ToPassIcon = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ToPassIcon", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string ToPassIcon
    {
      get { return _ToPassIcon; }
      set { _ToPassIcon = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Carries a single required UID, written even when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddBanUser")]
  public class AddBanUser : global::ProtoBuf.IExtensible
  {
    public AddBanUser() {}
    
    private ulong _UID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong UID
    {
      get { return _UID; }
      set { _UID = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Entry used in both Lovers lists: UID, Account and LoveCnt are all required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoveUser")]
  public class LoveUser : global::ProtoBuf.IExtensible
  {
    public LoveUser() {}

    private ulong _UID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong UID
    {
      get { return _UID; }
      set { _UID = value; }
    }
    private string _Account;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    private uint _LoveCnt;
    /// <summary>
    /// An unsigned count encoded as a plain varint. It is always written, so a LoveCnt of 0 still
    /// appears on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LoveCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint LoveCnt
    {
      get { return _LoveCnt; }
      set { _LoveCnt = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Holds two lists of the same LoveUser type, told apart on the wire only by field number 1 or
    /// 2, plus a required total.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Lovers")]
  public class Lovers : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<usercmd.LoveUser> _LoveUsers = new global::System.Collections.Generic.List<usercmd.LoveUser>();
    /// <summary>
    /// Separate from _LoveUsers. Moving an entry between the two lists changes the field number it
    /// is written under. Both lists are never null and both append on deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<usercmd.LoveUser> _LoveInterval = new global::System.Collections.Generic.List<usercmd.LoveUser>();

    public Lovers() {}

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoMember(1, Name=@"LoveUsers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<usercmd.LoveUser> LoveUsers { get { return _LoveUsers; } }

    [global::ProtoBuf.ProtoMember(2, Name=@"LoveInterval", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<usercmd.LoveUser> LoveInterval { get { return _LoveInterval; } }

    /// <summary>
    /// TotalCnt is a stored value, not derived from either list. It is required, so it is written
    /// even when it is 0.
    /// </summary>
    private uint _TotalCnt;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TotalCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint TotalCnt
    {
      get { return _TotalCnt; }
      set { _TotalCnt = value; }
    }

  }
    
    /// <summary>
    /// Every field is optional. A Watcher left at its defaults serializes to zero bytes and
    /// deserializes back to "" and zeros.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Watcher")]
  public class Watcher : global::ProtoBuf.IExtensible
  {
    public Watcher() {}
    
    /// <summary>
    /// Defaults to "", so an unset or absent nickname reads as empty rather than null.
    /// </summary>
    private string _NickName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string NickName
    {
      get { return _NickName; }
      set { _NickName = value; }
    }
    private ulong _UID = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong UID
    {
      get { return _UID; }
      set { _UID = value; }
    }
    /// <summary>
    /// Sex, VipLevel and VipCard are unsigned and default to 0. A 0 is never written, so 0 and
    /// absent are indistinguishable.
    /// </summary>
    private uint _Sex = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Sex
    {
      get { return _Sex; }
      set { _Sex = value; }
    }
    private uint _VipLevel = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint VipLevel
    {
      get { return _VipLevel; }
      set { _VipLevel = value; }
    }
    private uint _VipCard = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint VipCard
    {
      get { return _VipCard; }
      set { _VipCard = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// A required text Content plus optional sub-messages. Watcher and Gift are nested messages,
    /// written length-delimited under fields 2 and 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Barrage")]
  public class Barrage : global::ProtoBuf.IExtensible
  {
    public Barrage() {}
    
    private string _Content;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Content
    {
      get { return _Content; }
      set { _Content = value; }
    }
    /// <summary>
    /// Null is the default, so no Watcher is written when it is null, and a reader that finds field
    /// 2 absent leaves it null. Callers must check for null before reading nested fields.
    /// </summary>
    private usercmd.Watcher _Watcher = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Watcher", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public usercmd.Watcher Watcher
    {
      get { return _Watcher; }
      set { _Watcher = value; }
    }
    /// <summary>
    /// An optional signed int. A Type of 0 is omitted, while a negative Type costs ten bytes
    /// because of TwosComplement.
    /// </summary>
    private int _Type = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    /// <summary>
    /// Same null rule as Watcher: an absent Gift stays null. When present, all six required
    /// GiftInfo fields are written inside it.
    /// </summary>
    private usercmd.GiftInfo _Gift = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Gift", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public usercmd.GiftInfo Gift
    {
      get { return _Gift; }
      set { _Gift = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// The property names name and key are lowercase and match their wire names exactly. Both are
    /// required strings that start null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLogin")]
  public class MsgLogin : global::ProtoBuf.IExtensible
  {
    public MsgLogin() {}

    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _key;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// An optional unsigned field that defaults to 0 and is omitted when it is 0.
    /// </summary>
    private uint _NameSkin = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"NameSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint NameSkin
    {
      get { return _NameSkin; }
      set { _NameSkin = value; }
    }
    /// <summary>
    /// An optional bool that defaults to false. false is not written, and true is written as varint
    /// 1 under tag 4.
    /// </summary>
    private bool _IsUdp = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"IsUdp", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsUdp
    {
      get { return _IsUdp; }
      set { _IsUdp = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
 
    
    /// <summary>
    /// RetCode is required. Params and JsonParam are optional and default to 0 and "" respectively.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetErrorMsgCmd")]
  public class RetErrorMsgCmd : global::ProtoBuf.IExtensible
  {
    public RetErrorMsgCmd() {}
    
    private uint _RetCode;
    /// <summary>
    /// Always written, even when it is 0, so a receiver can always read a code from this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RetCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint RetCode
    {
      get { return _RetCode; }
      set { _RetCode = value; }
    }
    private uint _Params = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Params", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Params
    {
      get { return _Params; }
      set { _Params = value; }
    }
    /// <summary>
    /// Carried as an opaque string. This class does not parse or validate its contents.
    /// </summary>
    private string _JsonParam = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"JsonParam", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string JsonParam
    {
      get { return _JsonParam; }
      set { _JsonParam = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Every field is optional. An instance with all defaults serializes to nothing, and absent
    /// fields read back as 0 or "".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UCorpInfo")]
  public class UCorpInfo : global::ProtoBuf.IExtensible
  {
    public UCorpInfo() {}
    
    private ulong _CorpId = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CorpId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong CorpId
    {
      get { return _CorpId; }
      set { _CorpId = value; }
    }
    private string _CorpName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CorpName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string CorpName
    {
      get { return _CorpName; }
      set { _CorpName = value; }
    }
    /// <summary>
    /// CLogo, a uint, and Logo, a string, are independent fields 3 and 4. Either, both or neither
    /// may be present.
    /// </summary>
    private uint _CLogo = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CLogo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint CLogo
    {
      get { return _CLogo; }
      set { _CLogo = value; }
    }
    private string _Logo = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Logo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string Logo
    {
      get { return _Logo; }
      set { _Logo = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
