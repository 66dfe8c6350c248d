namespace usercmd
{
    /// <summary>
    /// Order reply to a purchase request (named Req on both ends): the order id and the store
    /// payload; the client stops the purchase when either is empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetOrder")]
  public class ReqGetOrder : global::ProtoBuf.IExtensible
  {
    public ReqGetOrder() {}

    private string _OrderId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string OrderId
    {
      get { return _OrderId; }
      set { _OrderId = value; }
    }
    private string _Extra = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Extra", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Extra
    {
      get { return _Extra; }
      set { _Extra = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
