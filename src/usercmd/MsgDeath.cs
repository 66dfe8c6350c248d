/*
 * Declares MsgDeath, whose five scalar members are all required and therefore always encoded, plus
 * an optional nested SLevelInfo. The string killName has no initializer and starts as null. The
 * nested slevel is written only when set, and it stays null after decoding if the sender left it
 * out.
 */
namespace usercmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDeath")]
  public partial class MsgDeath : global::ProtoBuf.IExtensible
  {
    public MsgDeath() {}
    
    private uint _maxScore;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"maxScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint maxScore
    {
      get { return _maxScore; }
      set { _maxScore = value; }
    }
    private uint _top;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"top", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint top
    {
      get { return _top; }
      set { _top = value; }
    }
    private uint _killNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint killNum
    {
      get { return _killNum; }
      set { _killNum = value; }
    }
    private string _killName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"killName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string killName
    {
      get { return _killName; }
      set { _killName = value; }
    }
    private uint _liveTime;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"liveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint liveTime
    {
      get { return _liveTime; }
      set { _liveTime = value; }
    }
    private SLevelInfo _slevel = null;
    /// <summary>
    /// Nested messages are length-delimited. SLevelInfo marks all five of its members required, so
    /// a present slevel always carries every value, zeros included.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"slevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SLevelInfo slevel
    {
      get { return _slevel; }
      set { _slevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
