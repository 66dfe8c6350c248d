/*
 * Declares MsgEndRoom, the largest contract here. It holds a repeated list of EndPlayer and an
 * optional EndPlayer for UserSelf. It also carries a leader id, old and new level and score pairs,
 * and a Flowers count. Four optional nested messages follow (SLevelInfo, LLevelInfo, BLevelInfo,
 * NewBoxInfo), plus a repeated list of ulong ids. No member is required, so a fresh instance
 * encodes to nothing. Each nested reference stays null after decoding unless the sender included
 * it.
 */
namespace usercmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgEndRoom")]
  public partial class MsgEndRoom : global::ProtoBuf.IExtensible
  {
    public MsgEndRoom() {}
    
    private usercmd.EndPlayer _UserSelf = null;
    /// <summary>
    /// UserSelf uses tag 2, while players, declared at the end of the class, owns tag 1. The wire
    /// tag comes from the attribute, not from where the member sits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"UserSelf", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public usercmd.EndPlayer UserSelf
    {
      get { return _UserSelf; }
      set { _UserSelf = value; }
    }

    private ulong _LeaderId = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"LeaderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong LeaderId
    {
      get { return _LeaderId; }
      set { _LeaderId = value; }
    }
    private uint _OldLevel = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"OldLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint OldLevel
    {
      get { return _OldLevel; }
      set { _OldLevel = value; }
    }
    private uint _OldScores = default(uint);
    /// <summary>
    /// OldScores and Scores are uint here, while BattleNode.Scores is ulong. A value above
    /// 4294967295 fits the latter but not these.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"OldScores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint OldScores
    {
      get { return _OldScores; }
      set { _OldScores = value; }
    }
    private uint _Level = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private uint _Scores = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Scores
    {
      get { return _Scores; }
      set { _Scores = value; }
    }
    private SLevelInfo _slevel = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"slevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SLevelInfo slevel
    {
      get { return _slevel; }
      set { _slevel = value; }
    }
    private uint _Flowers = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Flowers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Flowers
    {
      get { return _Flowers; }
      set { _Flowers = value; }
    }
    private LLevelInfo _LLevel = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"LLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LLevelInfo LLevel
    {
      get { return _LLevel; }
      set { _LLevel = value; }
    }
    private BLevelInfo _BLevel = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"BLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BLevelInfo BLevel
    {
      get { return _BLevel; }
      set { _BLevel = value; }
    }
    private NewBoxInfo _NBInfo = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"NBInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NewBoxInfo NBInfo
    {
      get { return _NBInfo; }
      set { _NBInfo = value; }
    }
    private readonly global::System.Collections.Generic.List<ulong> _TeamIdList = new global::System.Collections.Generic.List<ulong>();
    /// <summary>
    /// Repeated ulong without IsPacked, so each id goes out as its own tag-plus-varint pair. For
    /// example, three ids of value 5 take six bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, Name=@"TeamIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> TeamIdList
    {
      get { return _TeamIdList; }
    }
  
    /// <summary>
    /// Each EndPlayer is encoded as a separate length-delimited field 1. Decoding adds to this
    /// readonly list instead of replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<usercmd.EndPlayer> _players = new global::System.Collections.Generic.List<usercmd.EndPlayer>();
    [global::ProtoBuf.ProtoMember(1, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<usercmd.EndPlayer> players
    {
      get { return _players; }
    }
  
    /// <summary>
    /// Per-instance store for fields this contract has no member for.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
