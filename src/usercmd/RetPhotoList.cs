/*
 * Holds the album reply as a protobuf-net contract. Data is repeated field 1 of nested PhotoInfo
 * messages. All eight PhotoInfo fields are marked required, so a photo is written with every
 * field, even when it is 0, false or "".
 */
namespace usercmd
{
    /// <summary>
    /// Photo album reply. Data is created up front, so a new RetPhotoList is an empty album.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetPhotoList")]
  public class RetPhotoList : global::ProtoBuf.IExtensible
  {
    public RetPhotoList() {}

    /// <summary>
    /// The list is readonly and only has a getter, so deserializing appends to it. A reply with no
    /// photos and a new instance both give Data.Count == 0, and the two cannot be told apart.
    /// </summary>
    private readonly global::System.Collections.Generic.List<usercmd.RetPhotoList.PhotoInfo> _Data = new global::System.Collections.Generic.List<usercmd.RetPhotoList.PhotoInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<usercmd.RetPhotoList.PhotoInfo> Data
    {
      get { return _Data; }
    }

    /// <summary>
    /// One photo. State: 0 waiting for review, 1 approved, 2 rejected.
    /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PhotoInfo")]
    public class PhotoInfo : global::ProtoBuf.IExtensible
    {
      public PhotoInfo() {}

      /// <summary>
      /// A photo Id is a string, unlike the ulong ids of the other replies here, so it is kept
      /// exactly as the text received.
      /// </summary>
      private string _Id = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Id
      {
        get { return _Id; }
        set { _Id = value; }
      }
      /// <summary>
      /// UploadUrl and Thumb198 are length-prefixed UTF-8 strings that start as "", so they are
      /// never null on a new PhotoInfo.
      /// </summary>
      private string _UploadUrl = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UploadUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string UploadUrl
      {
        get { return _UploadUrl; }
        set { _UploadUrl = value; }
      }
      private string _Thumb198 = "";
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Thumb198", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Thumb198
      {
        get { return _Thumb198; }
        set { _Thumb198 = value; }
      }
      /// <summary>
      /// State is stored as whatever varint arrives. A value outside 0 to 2 is not rejected here,
      /// so readers must handle it themselves.
      /// </summary>
      private uint _State;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint State
      {
        get { return _State; }
        set { _State = value; }
      }
      /// <summary>
      /// LaudNum and ShowNum are unsigned varints. Being required, a count of 0 is still written
      /// explicitly rather than left out.
      /// </summary>
      private uint _LaudNum;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LaudNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint LaudNum
      {
        get { return _LaudNum; }
        set { _LaudNum = value; }
      }
      private uint _ShowNum;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ShowNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint ShowNum
      {
        get { return _ShowNum; }
        set { _ShowNum = value; }
      }
      /// <summary>
      /// IsPraise and IsShow are varint 0 or 1, and each is written even when it is false.
      /// </summary>
      private bool _IsPraise;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"IsPraise", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool IsPraise
      {
        get { return _IsPraise; }
        set { _IsPraise = value; }
      }
      private bool _IsShow;
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"IsShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool IsShow
      {
        get { return _IsShow; }
        set { _IsShow = value; }
      }
      /// <summary>
      /// Unknown fields of one photo are kept here, separate from the album's own extension object.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Lazily holds any fields of the album message not declared here, so they are not lost on
    /// re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
