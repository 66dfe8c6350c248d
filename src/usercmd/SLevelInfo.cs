/*
 * Declares SLevelInfo, five required uint members that are always encoded together. A present
 * SLevelInfo therefore carries every value, even zeros. It is nested as slevel in MsgDeath and
 * MsgEndRoom.
 */
namespace usercmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SLevelInfo")]
  public partial class SLevelInfo : global::ProtoBuf.IExtensible
  {
    public SLevelInfo() {}
    
    private uint _OldLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OldLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint OldLevel
    {
      get { return _OldLevel; }
      set { _OldLevel = value; }
    }
    private uint _OldExp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"OldExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint OldExp
    {
      get { return _OldExp; }
      set { _OldExp = value; }
    }
    private uint _NewLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"NewLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint NewLevel
    {
      get { return _NewLevel; }
      set { _NewLevel = value; }
    }
    private uint _NewExp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"NewExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint NewExp
    {
      get { return _NewExp; }
      set { _NewExp = value; }
    }
    private uint _Exp;
    /// <summary>
    /// Exp is its own field beside the old and new pairs. No member here computes one value from
    /// another; each is stored and sent as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    /// <summary>
    /// Lazily created store for fields with tags outside 1 to 5.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
