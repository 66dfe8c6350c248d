/*
 * Declares RetVoiceInfo with two required members, a string Address and a uint RoomId, both
 * encoded on every message.
 */
namespace usercmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetVoiceInfo")]
  public partial class RetVoiceInfo : global::ProtoBuf.IExtensible
  {
    public RetVoiceInfo() {}
    
    /// <summary>
    /// Has no initializer, so Address is null on a newly constructed instance until it is assigned
    /// or decoded.
    /// </summary>
    private string _Address;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Address
    {
      get { return _Address; }
      set { _Address = value; }
    }
    private uint _RoomId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RoomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint RoomId
    {
      get { return _RoomId; }
      set { _RoomId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
