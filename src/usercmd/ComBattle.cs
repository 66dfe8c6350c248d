/*
 * Declares protobuf-net message contracts: plain classes whose properties map to numbered wire
 * fields, so the library can turn each instance into protocol buffer bytes and back. Each Req type
 * here has a Ret type with the same stem, and RetBattleInvite and RetBReConnect stand alone. Each
 * class holds only backing fields, pass-through properties and an extension slot where
 * protobuf-net keeps fields it read but could not map, so unknown data survives a read followed by
 * a write. RetStartBGame nests the CorpInfo contract and carries a list of its instances.
 */
namespace usercmd
{
  using System;
  using System.Collections.Generic;
  using global::System.IO;
    
  using ProtoBuf;
  
  
  /// <summary>
  /// Only LeaderId is required, and every other member carries a DefaultValue, so protobuf-net
  /// leaves a member off the wire when it equals that default. Example: LeaderId = 5 with all
  /// others at default serializes to the two bytes 0x08 0x05, which are the field key (1 &lt;&lt;
  /// 3) | 0 = 8 followed by varint 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="RetBattleInvite")]
  public class RetBattleInvite : global::ProtoBuf.IExtensible
  {
    
    private ulong _LeaderId;
    
    private ulong _InvId;
    
    /// <summary>
    /// Starts as string.Empty to match its DefaultValue(""), so a fresh instance has nothing to
    /// write for field 3, and a message without field 3 reads back as empty rather than null.
    /// </summary>
    private string _InvName = string.Empty;
    
    private uint _InvIcon = default(uint);
    
    private string _InvPassIcon = string.Empty;
    
    private uint _InvLevel = default(uint);
    
    private uint _InvScores = default(uint);
    
    private uint _IVipLevel = default(uint);
    
    private uint _IVipCard = default(uint);
    
    /// <summary>
    /// Starts null; protobuf-net fills it through GetExtensionObject when it meets field numbers
    /// this class does not declare, and writes those fields back out on the next serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// IsRequired=true makes protobuf-net write field 1 even when LeaderId is 0, so a reader always
    /// finds it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="LeaderId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong LeaderId
    {
      get
      {
        return this._LeaderId;
      }
      set
      {
        this._LeaderId = value;
      }
    }
    
    /// <summary>
    /// Because of DefaultValue(0), an InvId of 0 is never written, so a reader cannot tell 0 apart
    /// from an absent field.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(((ulong)(0)))]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name="InvId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong InvId
    {
      get
      {
        return this._InvId;
      }
      set
      {
        this._InvId = value;
      }
    }
    
    /// <summary>
    /// DataFormat.Default for a string means a length-delimited UTF-8 field, for example the value
    /// "ab" under tag 3 becomes 0x1A 0x02 followed by the two bytes of "ab".
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute("")]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name="InvName", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public string InvName
    {
      get
      {
        return this._InvName;
      }
      set
      {
        this._InvName = value;
      }
    }
    
    [global::System.ComponentModel.DefaultValueAttribute(((uint)(0)))]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name="InvIcon", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public uint InvIcon
    {
      get
      {
        return this._InvIcon;
      }
      set
      {
        this._InvIcon = value;
      }
    }
    
    [global::System.ComponentModel.DefaultValueAttribute("")]
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name="InvPassIcon", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public string InvPassIcon
    {
      get
      {
        return this._InvPassIcon;
      }
      set
      {
        this._InvPassIcon = value;
      }
    }
    
    [global::System.ComponentModel.DefaultValueAttribute(((uint)(0)))]
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name="InvLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public uint InvLevel
    {
      get
      {
        return this._InvLevel;
      }
      set
      {
        this._InvLevel = value;
      }
    }
    
    [global::System.ComponentModel.DefaultValueAttribute(((uint)(0)))]
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=false, Name="InvScores", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public uint InvScores
    {
      get
      {
        return this._InvScores;
      }
      set
      {
        this._InvScores = value;
      }
    }
    
    [global::System.ComponentModel.DefaultValueAttribute(((uint)(0)))]
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=false, Name="IVipLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public uint IVipLevel
    {
      get
      {
        return this._IVipLevel;
      }
      set
      {
        this._IVipLevel = value;
      }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired=false, Name="IVipCard", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(((uint)(0)))]
    public uint IVipCard
    {
      get
      {
        return this._IVipCard;
      }
      set
      {
        this._IVipCard = value;
      }
    }
    
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference; the
    /// Extensible helper creates the store on demand when createIfMissing is true and otherwise
    /// returns whatever is already held, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Both members are required, so every serialized instance holds tags 1 and 2 even when their
  /// values are zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="ReqDoBattleInvite")]
  public class ReqDoBattleInvite : global::ProtoBuf.IExtensible
  {
    
    private ulong _LeaderId;
    
    private uint _Options;
    
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="LeaderId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong LeaderId
    {
      get
      {
        return this._LeaderId;
      }
      set
      {
        this._LeaderId = value;
      }
    }
    
    /// <summary>
    /// Options is carried as a plain uint; no bit or value meaning is applied to it in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="Options", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Options
    {
      get
      {
        return this._Options;
      }
      set
      {
        this._Options = value;
      }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Its single required member means even a RetCode of 0 is written, as the bytes 0x08 0x00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="RetDoBattleInvite")]
  public class RetDoBattleInvite : global::ProtoBuf.IExtensible
  {
    
    private uint _RetCode;
    
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="RetCode", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public uint RetCode
    {
      get
      {
        return this._RetCode;
      }
      set
      {
        this._RetCode = value;
      }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="ReqBChgName")]
  public class ReqBChgName : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Has no initializer, so it starts null, unlike the optional strings elsewhere that start
    /// empty; nothing here gives it a value before serialization.
    /// </summary>
    private string _Name;
    
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="Name", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get
      {
        return this._Name;
      }
      set
      {
        this._Name = value;
      }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Both UId and Name are required and are written whenever an instance is serialized.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="RetBChgName")]
  public class RetBChgName : global::ProtoBuf.IExtensible
  {
    
    private ulong _UId;
    
    private string _Name;
    
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="UId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong UId
    {
      get
      {
        return this._UId;
      }
      set
      {
        this._UId = value;
      }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="Name", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get
      {
        return this._Name;
      }
      set
      {
        this._Name = value;
      }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Declares no fields, so an instance without extension data serializes to zero bytes; the
  /// message type alone carries what is sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="ReqDissBattle")]
  public class ReqDissBattle : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Like ReqDissBattle it has no fields, so without extension data it also serializes to an empty
  /// payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="RetDissBattle")]
  public class RetDissBattle : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="ReqStartBGame")]
  public class ReqStartBGame : global::ProtoBuf.IExtensible
  {
    
    private uint _Type;
    
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Type is required, so a value of 0 is still written; its values are not interpreted in this
    /// class.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="Type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Type
    {
      get
      {
        return this._Type;
      }
      set
      {
        this._Type = value;
      }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="RetStartBGame")]
  public class RetStartBGame : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Readonly and created with the object; since Corps has no setter, protobuf-net fills this
    /// same list when reading and appends each element it reads, so reading into an instance that
    /// already has items adds to them rather than replacing them.
    /// </summary>
    private readonly System.Collections.Generic.List<CorpInfo> _Corps = new System.Collections.Generic.List<CorpInfo>();
    
    private uint _LTime;
    
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Not required and without a default; an empty list writes nothing, and each CorpInfo is
    /// written as its own length-prefixed entry under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name="Corps", DataFormat=global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<CorpInfo> Corps
    {
      get
      {
        return this._Corps;
      }
    }
    
    /// <summary>
    /// Required, so LTime is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="LTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public uint LTime
    {
      get
      {
        return this._LTime;
      }
      set
      {
        this._LTime = value;
      }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Serialized as an embedded message inside RetStartBGame field 1, with its own tag numbering
    /// starting again at 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="CorpInfo")]
    public class CorpInfo : global::ProtoBuf.IExtensible
    {
      
      private ulong _Id;
      
      private string _Name;
      
      private string _Logo = string.Empty;
      
      /// <summary>
      /// Tag numbers do not follow declaration order here: ClassicLogo is tag 3 and Logo is tag 4,
      /// and protobuf-net writes members in tag order, so match tags, not field order, when pairing
      /// with another side.
      /// </summary>
      private uint _ClassicLogo = default(uint);
      
      private uint _Level = default(uint);
      
      /// <summary>
      /// Starts at 0, the same as its DefaultValue, so an unset CupNum is omitted from the output.
      /// </summary>
      private int _CupNum = default(int);
      
      private global::ProtoBuf.IExtension extensionObject;
      
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="Id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong Id
      {
        get
        {
          return this._Id;
        }
        set
        {
          this._Id = value;
        }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="Name", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string Name
      {
        get
        {
          return this._Name;
        }
        set
        {
          this._Name = value;
        }
      }
      
      [global::System.ComponentModel.DefaultValueAttribute(((uint)(0)))]
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name="ClassicLogo", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public uint ClassicLogo
      {
        get
        {
          return this._ClassicLogo;
        }
        set
        {
          this._ClassicLogo = value;
        }
      }
      
      [global::System.ComponentModel.DefaultValueAttribute("")]
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name="Logo", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string Logo
      {
        get
        {
          return this._Logo;
        }
        set
        {
          this._Logo = value;
        }
      }
      
      [global::System.ComponentModel.DefaultValueAttribute(((uint)(0)))]
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name="Level", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public uint Level
      {
        get
        {
          return this._Level;
        }
        set
        {
          this._Level = value;
        }
      }
      
      /// <summary>
      /// TwosComplement on a signed int is a plain varint, so a negative value such as -1 is
      /// sign-extended to 64 bits and takes ten bytes, while 0 to 127 take one byte.
      /// </summary>
      [global::System.ComponentModel.DefaultValueAttribute(0)]
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name="CupNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public int CupNum
      {
        get
        {
          return this._CupNum;
        }
        set
        {
          this._CupNum = value;
        }
      }
      
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
  }
  
  /// <summary>
  /// Both RType and EndTime are required uints and are written even when zero; no unit or meaning
  /// for either value is defined in this class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="RetBReConnect")]
  public class RetBReConnect : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Default 0 until set; because the member is required, that 0 still reaches the wire if it is
    /// never assigned.
    /// </summary>
    private uint _RType;
    
    private uint _EndTime;
    
    private global::ProtoBuf.IExtension extensionObject;
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name="RType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public uint RType
    {
      get
      {
        return this._RType;
      }
      set
      {
        this._RType = value;
      }
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name="EndTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
    public uint EndTime
    {
      get
      {
        return this._EndTime;
      }
      set
      {
        this._EndTime = value;
      }
    }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
