/*
 * Declares ClientHeartBeat as a message with no fields. With no extension data it encodes to zero
 * bytes; any fields it receives are kept only in extension storage.
 */
namespace usercmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientHeartBeat")]
  public partial class ClientHeartBeat : global::ProtoBuf.IExtensible
  {
    public ClientHeartBeat() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
