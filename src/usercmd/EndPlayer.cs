/*
 * Declares EndPlayer, a flat protobuf-net message. An id, two strings and two counters are always
 * written, followed by optional numbers, a string, a flag and a nested UCorpInfo reference.
 * Members marked required are encoded even when they hold 0. Optional members are skipped when
 * they equal their DefaultValue, so a receiver that sees no field keeps the default. Tag 14
 * belongs to no member here, so an incoming field 14 lands in the extension storage rather than in
 * a property.
 */
namespace usercmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndPlayer")]
  public partial class EndPlayer : global::ProtoBuf.IExtensible
  {
    public EndPlayer() {}
    
    private ulong _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    
            /// <summary>
            /// Unlike the optional strings below, this field has no initializer and starts as null
            /// rather than empty on a new instance; Name behaves the same way.
            /// </summary>
            private string _UName;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UName", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string UName {
              get { return _UName; }
              set { _UName = value; }
            }
            private string _Name;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Name {
              get { return _Name; }
              set { _Name = value; }
            }
            private ulong _Score;
            /// <summary>
            /// Required ulong, written even when 0, where tag and value take two bytes; large
            /// scores use up to ten value bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong Score {
              get { return _Score; }
              set { _Score = value; }
            }
            private uint _KillNum;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"KillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint KillNum {
              get { return _KillNum; }
              set { _KillNum = value; }
            }
            private uint _Sex = default(uint);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint Sex {
              get { return _Sex; }
              set { _Sex = value; }
            }
            private uint _Icon = default(uint);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint Icon {
              get { return _Icon; }
              set { _Icon = value; }
            }
            /// <summary>
            /// This field has no initializer, but a uint field starts at 0 anyway, matching its
            /// DefaultValue. An untouched Location is therefore still omitted, and the same holds
            /// for Money, TName and Rank.
            /// </summary>
            private uint _Location;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint Location {
              get { return _Location; }
              set { _Location = value; }
            }
            private uint _Money;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint Money {
              get { return _Money; }
              set { _Money = value; }
            }
            private uint _TName;
            /// <summary>
            /// TName is a number on the wire, not text. Like its neighbours, it is omitted while 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"TName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint TName {
              get { return _TName; }
              set { _TName = value; }
            }
            private uint _Rank;
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint Rank {
              get { return _Rank; }
              set { _Rank = value; }
            }
            private string _PassIcon = string.Empty;
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string PassIcon {
              get { return _PassIcon; }
              set { _PassIcon = value; }
            }
            private bool _IsMvp = default(bool);
            /// <summary>
            /// A bool is written as a varint 0 or 1. With DefaultValue false, only true is ever
            /// sent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"IsMvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool IsMvp {
              get { return _IsMvp; }
              set { _IsMvp = value; }
            }
            private uint _VipLevel = default(uint);
            /// <summary>
            /// Numbering jumps from 13 to 15 here. Renumbering any member would change the wire
            /// format seen by the other side.
            /// </summary>
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint VipLevel {
              get { return _VipLevel; }
              set { _VipLevel = value; }
            }
            private uint _VipCard = default(uint);
            [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint VipCard {
              get { return _VipCard; }
              set { _VipCard = value; }
            }
            /// <summary>
            /// Optional nested message, written length-delimited only when it is not null. After
            /// decoding it remains null if the sender left it out.
            /// </summary>
            private UCorpInfo _Corp = null;
            [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"Corp", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public UCorpInfo Corp {
              get { return _Corp; }
              set { _Corp = value; }
    }
    /// <summary>
    /// Unrecognised fields, such as a tag 14, are parked here so re-encoding keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
