/*
 * Declares LLevelInfo, which holds three unsigned counters (OldFloor, Floor, FState) and a
 * repeated list of RewardNode entries. Each entry is a triple of required Floor, Id and Num. The
 * outer counters are skipped on the wire while 0, but every RewardNode member is always written.
 * An entry with Floor 3, Id 7 and Num 1 therefore costs six payload bytes, plus its outer tag and
 * length byte.
 */
namespace usercmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LLevelInfo")]
  public partial class LLevelInfo : global::ProtoBuf.IExtensible
  {
    public LLevelInfo() {}
    
    private uint _OldFloor = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OldFloor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint OldFloor
    {
      get { return _OldFloor; }
      set { _OldFloor = value; }
    }
    private uint _Floor = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Floor
    {
      get { return _Floor; }
      set { _Floor = value; }
    }
    private uint _FState = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint FState
    {
      get { return _FState; }
      set { _FState = value; }
    }
    /// <summary>
    /// Readonly list with no setter, so decoding adds RewardNode items to this instance. An empty
    /// list writes nothing for tag 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<usercmd.LLevelInfo.RewardNode> _Reward = new global::System.Collections.Generic.List<usercmd.LLevelInfo.RewardNode>();
    [global::ProtoBuf.ProtoMember(4, Name=@"Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<usercmd.LLevelInfo.RewardNode> Reward
    {
      get { return _Reward; }
    }
  
    /// <summary>
    /// Keeps unrecognised fields of the outer message; each RewardNode has its own separate store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardNode")]
    public partial class RewardNode : global::ProtoBuf.IExtensible
    {
      public RewardNode() {}
      
      private uint _Floor;
      /// <summary>
      /// This Floor is distinct from the outer Floor: tag numbers are local to each message, so
      /// both use small tags without clashing.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint Floor
      {
        get { return _Floor; }
        set { _Floor = value; }
      }
      private uint _Id;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint Id
      {
        get { return _Id; }
        set { _Id = value; }
      }
      private uint _Num;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint Num
      {
        get { return _Num; }
        set { _Num = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  }
  
}
