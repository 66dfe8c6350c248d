/*
 * Declares ReqToSpeak as a field-free message. Its encoded form is empty unless unknown fields
 * were kept in its extension storage.
 */
namespace usercmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqToSpeak")]
  public partial class ReqToSpeak : global::ProtoBuf.IExtensible
  {
    public ReqToSpeak() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
