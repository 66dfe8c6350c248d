/*
 * Declares RetToSpeak with a required RetCode that is always encoded. It also has two optional
 * unsigned values, Money and Time, which are omitted while 0.
 */
namespace usercmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetToSpeak")]
  public partial class RetToSpeak : global::ProtoBuf.IExtensible
  {
    public RetToSpeak() {}
    
    private uint _RetCode;
    /// <summary>
    /// Because RetCode is required, a RetCode of 0 is still sent, taking two bytes with its tag.
    /// Any other value in 1 to 127 costs the same two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RetCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint RetCode
    {
      get { return _RetCode; }
      set { _RetCode = value; }
    }
    private uint _Money = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Money
    {
      get { return _Money; }
      set { _Money = value; }
    }
    private uint _Time = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Time
    {
      get { return _Time; }
      set { _Time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
