/*
 * Declares the protobuf-net contract BLevelInfo and its nested BattleNode. BLevelInfo holds a
 * repeated list of BattleNode entries and two signed counters, OldCupNum and CupNum. Each
 * BattleNode carries an id, two strings and three unsigned numbers. protobuf-net uses the
 * ProtoMember numbers as wire tags, so those numbers, not property names or order, must match the
 * peer that encodes the same message. Optional members equal to their DefaultValue are left off
 * the wire. A field with an unrecognised tag is kept in the per-instance extension storage, so it
 * survives a decode/encode round trip.
 */
namespace usercmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BLevelInfo")]
  public partial class BLevelInfo : global::ProtoBuf.IExtensible
  {
    public BLevelInfo() {}
    
    /// <summary>
    /// The list field is readonly and the property has no setter, so protobuf-net adds decoded
    /// Teams entries to this one instance. Merging into an object that already holds entries adds
    /// to them rather than replacing them. Each entry is written as its own length-delimited field
    /// 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<usercmd.BLevelInfo.BattleNode> _Teams = new global::System.Collections.Generic.List<usercmd.BLevelInfo.BattleNode>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Teams", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<usercmd.BLevelInfo.BattleNode> Teams
    {
      get { return _Teams; }
    }
  
    private int _OldCupNum = default(int);
    /// <summary>
    /// TwosComplement writes a plain varint: 300 takes two bytes. A negative value is sign-extended
    /// to 64 bits and so takes ten bytes. The field is left off the wire while it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OldCupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OldCupNum
    {
      get { return _OldCupNum; }
      set { _OldCupNum = value; }
    }
    private int _CupNum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"CupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CupNum
    {
      get { return _CupNum; }
      set { _CupNum = value; }
    }
    /// <summary>
    /// Holder for fields this contract does not recognise, created lazily. GetExtensionObject with
    /// createIfMissing false hands back null while nothing is stored.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleNode")]
    public partial class BattleNode : global::ProtoBuf.IExtensible
    {
      public BattleNode() {}
      
      private ulong _Id;
      /// <summary>
      /// Required, so the Id is written even when it is 0. A ulong uses the full 64-bit varint
      /// range, up to ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong Id
      {
        get { return _Id; }
        set { _Id = value; }
      }
      private string _Name = string.Empty;
      /// <summary>
      /// Starts as the empty string, matching its DefaultValue, so a Name never assigned is not
      /// written.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string Name
      {
        get { return _Name; }
        set { _Name = value; }
      }
      private uint _ClassicLogo = default(uint);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ClassicLogo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint ClassicLogo
      {
        get { return _ClassicLogo; }
        set { _ClassicLogo = value; }
      }
      private string _Logo = string.Empty;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Logo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string Logo
      {
        get { return _Logo; }
        set { _Logo = value; }
      }
      private uint _Level = default(uint);
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint Level
      {
        get { return _Level; }
        set { _Level = value; }
      }
      private ulong _Scores = default(ulong);
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(ulong))]
      public ulong Scores
      {
        get { return _Scores; }
        set { _Scores = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  }
  
}
