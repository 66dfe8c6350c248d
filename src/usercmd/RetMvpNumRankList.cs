/*
 * Holds the rank reply as a protobuf-net contract. Players is repeated field 1, and each entry is
 * a nested MvpUser message with a required Id and Account.
 */
namespace usercmd
{
    /// <summary>
    /// MVP-count rank reply: the players in the server's order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetMvpNumRankList")]
  public class RetMvpNumRankList : global::ProtoBuf.IExtensible
  {
    public RetMvpNumRankList() {}

    /// <summary>
    /// The list is created once and exposed only through a getter, so protobuf-net fills it by
    /// adding to it. Entries keep the order they arrive in, and merging into an existing instance
    /// appends rather than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MvpUser> _Players = new global::System.Collections.Generic.List<MvpUser>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MvpUser> Players
    {
      get { return _Players; }
    }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MvpUser")]
    public class MvpUser : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Nothing checks that ids are unique, so two entries with the same Id stay as separate rows.
      /// It is written as a plain varint.
      /// </summary>
      private ulong _Id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong Id
      {
        get { return _Id; }
        set { _Id = value; }
      }
      private string _Account = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Account
      {
        get { return _Account; }
        set { _Account = value; }
      }
      /// <summary>
      /// Unknown fields of an entry are kept here, apart from the outer message's own extension
      /// object.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
