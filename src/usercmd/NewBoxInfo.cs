/*
 * Declares NewBoxInfo with one required uint ObjId, which is always written. Its two optional
 * members, Index and IsAdded, are left off the wire while 0 or false.
 */
namespace usercmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewBoxInfo")]
  public partial class NewBoxInfo : global::ProtoBuf.IExtensible
  {
    public NewBoxInfo() {}
    
    private uint _ObjId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ObjId
    {
      get { return _ObjId; }
      set { _ObjId = value; }
    }
    private uint _Index = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Index
    {
      get { return _Index; }
      set { _Index = value; }
    }
    private bool _IsAdded = default(bool);
    /// <summary>
    /// Only true differs from the default, so after decoding, a false value cannot tell an explicit
    /// false from an omitted field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"IsAdded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsAdded
    {
      get { return _IsAdded; }
      set { _IsAdded = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
