namespace usercmd
{
    /// <summary>
    /// One followed player in RetFriendList.Players. State orders the list (higher first); Msg is
    /// comma separated and starts with a ulong timestamp.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RelationUser")]
  public class RelationUser : global::ProtoBuf.IExtensible
  {
    public RelationUser() {}

    private uint _State;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint State
    {
      get { return _State; }
      set { _State = value; }
    }
    private string _Msg = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Msg
    {
      get { return _Msg; }
      set { _Msg = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
