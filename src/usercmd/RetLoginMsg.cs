/*
 * Carries the login reply as a protobuf-net contract. Each property maps to the wire field number
 * in its ProtoMember attribute, so those numbers, not the property names or their order, must
 * match the peer's definition. Six fields are marked required and are written even at their
 * default value; only Reward is optional.
 */
namespace usercmd
{
    /// <summary>
    /// Login reply. An empty Address means the default team server; Reward is absent (null) when
    /// there is no season reward to show.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetLoginMsg")]
  public class RetLoginMsg : global::ProtoBuf.IExtensible
  {
    public RetLoginMsg() {}

    /// <summary>
    /// Id is written as a plain varint (TwosComplement on a ulong), so the whole unsigned range
    /// from 0 to 2^64-1 round-trips.
    /// </summary>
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
    /// <summary>
    /// Being required, IsNewbie is written as a varint 0 or 1 even when it is false.
    /// </summary>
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
    /// <summary>
    /// The string fields start as "", so a new instance gives an empty string, not null, until a
    /// value is read or set.
    /// </summary>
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
    /// <summary>
    /// Reward has no field written when it is null (DefaultValue(null), not required), and a reply
    /// without field 7 leaves it null. Code that reads it must check for null first.
    /// </summary>
    private usercmd.RetCheckSeason _Reward = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public usercmd.RetCheckSeason Reward
    {
      get { return _Reward; }
      set { _Reward = value; }
    }
    /// <summary>
    /// Fields the peer sends under numbers not declared here are kept in this object, so they
    /// survive a deserialize and serialize round trip. It is created only when createIfMissing is
    /// true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
