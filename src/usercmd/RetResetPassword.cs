/*
 * Holds the reset reply as a protobuf-net contract with one required string field, Account, as
 * field 1.
 */
namespace usercmd
{
    /// <summary>
    /// Reply to the Facebook password reset: the account to log in with.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetResetPassword")]
  public class RetResetPassword : global::ProtoBuf.IExtensible
  {
    public RetResetPassword() {}

    /// <summary>
    /// Account is required, so "" is still written, and a new instance gives "" rather than null.
    /// </summary>
    private string _Account = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Account
    {
      get { return _Account; }
      set { _Account = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
