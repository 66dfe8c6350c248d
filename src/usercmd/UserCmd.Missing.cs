namespace usercmd
{
    /// <summary>
    /// Room member entry named by RetIntoRoom.UData, CorpUserData.Players and RetBattleMemList.Mems.
    /// No field is read by the client, so none is declared; whatever the peer sends is kept in the
    /// extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserData")]
  public class UserData : global::ProtoBuf.IExtensible
  {
    public UserData() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// One followed player in RetFriendList.Players. State orders the list (higher first); Msg is
    /// comma separated and starts with a ulong timestamp.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RelationUser")]
  public class RelationUser : global::ProtoBuf.IExtensible
  {
    public RelationUser() {}

    private uint _State;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint State
    {
      get { return _State; }
      set { _State = value; }
    }
    private string _Msg = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Msg
    {
      get { return _Msg; }
      set { _Msg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Login reply. An empty Address means the default team server; Reward is absent (null) when
    /// there is no season reward to show.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetLoginMsg")]
  public class RetLoginMsg : global::ProtoBuf.IExtensible
  {
    public RetLoginMsg() {}

    private ulong _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private string _Account = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    private bool _IsNewbie;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IsNewbie", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsNewbie
    {
      get { return _IsNewbie; }
      set { _IsNewbie = value; }
    }
    private string _Address = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Address
    {
      get { return _Address; }
      set { _Address = value; }
    }
    private string _Key = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key
    {
      get { return _Key; }
      set { _Key = value; }
    }
    private uint _TimeNow;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"TimeNow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint TimeNow
    {
      get { return _TimeNow; }
      set { _TimeNow = value; }
    }
    private usercmd.RetCheckSeason _Reward = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public usercmd.RetCheckSeason Reward
    {
      get { return _Reward; }
      set { _Reward = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// MVP-count rank reply: the players in the server's order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetMvpNumRankList")]
  public class RetMvpNumRankList : global::ProtoBuf.IExtensible
  {
    public RetMvpNumRankList() {}

    private readonly global::System.Collections.Generic.List<MvpUser> _Players = new global::System.Collections.Generic.List<MvpUser>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MvpUser> Players
    {
      get { return _Players; }
    }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MvpUser")]
    public class MvpUser : global::ProtoBuf.IExtensible
    {
      private ulong _Id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong Id
      {
        get { return _Id; }
        set { _Id = value; }
      }
      private string _Account = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Account
      {
        get { return _Account; }
        set { _Account = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Photo album reply. Data is created up front, so a new RetPhotoList is an empty album.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetPhotoList")]
  public class RetPhotoList : global::ProtoBuf.IExtensible
  {
    public RetPhotoList() {}

    private readonly global::System.Collections.Generic.List<usercmd.RetPhotoList.PhotoInfo> _Data = new global::System.Collections.Generic.List<usercmd.RetPhotoList.PhotoInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<usercmd.RetPhotoList.PhotoInfo> Data
    {
      get { return _Data; }
    }

    /// <summary>
    /// One photo. State: 0 waiting for review, 1 approved, 2 rejected.
    /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PhotoInfo")]
    public class PhotoInfo : global::ProtoBuf.IExtensible
    {
      public PhotoInfo() {}

      private string _Id = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Id
      {
        get { return _Id; }
        set { _Id = value; }
      }
      private string _UploadUrl = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UploadUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string UploadUrl
      {
        get { return _UploadUrl; }
        set { _UploadUrl = value; }
      }
      private string _Thumb198 = "";
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Thumb198", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Thumb198
      {
        get { return _Thumb198; }
        set { _Thumb198 = value; }
      }
      private uint _State;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint State
      {
        get { return _State; }
        set { _State = value; }
      }
      private uint _LaudNum;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LaudNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint LaudNum
      {
        get { return _LaudNum; }
        set { _LaudNum = value; }
      }
      private uint _ShowNum;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ShowNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint ShowNum
      {
        get { return _ShowNum; }
        set { _ShowNum = value; }
      }
      private bool _IsPraise;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"IsPraise", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool IsPraise
      {
        get { return _IsPraise; }
        set { _IsPraise = value; }
      }
      private bool _IsShow;
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"IsShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool IsShow
      {
        get { return _IsShow; }
        set { _IsShow = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Reply to the Facebook password reset: the account to log in with.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetResetPassword")]
  public class RetResetPassword : global::ProtoBuf.IExtensible
  {
    public RetResetPassword() {}

    private string _Account = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Order reply to a purchase request (named Req on both ends): the order id and the store
    /// payload; the client stops the purchase when either is empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetOrder")]
  public class ReqGetOrder : global::ProtoBuf.IExtensible
  {
    public ReqGetOrder() {}

    private string _OrderId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string OrderId
    {
      get { return _OrderId; }
      set { _OrderId = value; }
    }
    private string _Extra = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Extra", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Extra
    {
      get { return _Extra; }
      set { _Extra = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
