namespace usercmd
{
    /// <summary>
    /// Room member entry named by RetIntoRoom.UData, CorpUserData.Players and RetBattleMemList.Mems.
    /// No field is read by the client, so none is declared; whatever the peer sends is kept in the
    /// extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserData")]
  public class UserData : global::ProtoBuf.IExtensible
  {
    public UserData() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
