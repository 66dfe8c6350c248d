#pragma warning disable CS1591, CS0612, CS3021
namespace usercmd
{
    /// <summary>
    /// A message whose only content is the repeated Players field. An empty ranking writes no field
    /// data at all, because an empty repeated field emits nothing.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetFlowersRankList")]
    [global::System.Serializable]
    public class RetFlowersRankList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and created here, so Players is never null and callers must Add or
        /// Clear rather than assign. Merging wire data into an existing instance appends the
        /// decoded FlowerUser items to what is already there, so clear a reused instance first or
        /// entries pile up.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FlowerUser> _Players = new global::System.Collections.Generic.List<FlowerUser>();
        /// <summary>
        /// With DataFormat.Default, each FlowerUser becomes its own length-delimited entry under
        /// field 1. There is one entry per list element, written in list order, and the reader
        /// rebuilds the list in that same order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FlowerUser> Players { get { return _Players; } }

        /// <summary>
        /// Holds the data for fields this class doesn't declare. It stays null until something asks
        /// for it with createIfMissing set to true, so a message with no such fields carries no
        /// extra object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This explicit interface member is reachable only through an IExtensible reference. It
        /// passes the field by ref to Extensible.GetExtensionObject, which creates the store on
        /// demand and writes it back into extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// The nested entry type of the ranking. Its tags run from 1 to 10 with no gaps, but
        /// PassIcon (tag 7) is declared between Icon (3) and Sex (4). Only the tag identifies a
        /// field on the wire, so declaration order may be changed freely, while tag numbers must
        /// not be.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"FlowerUser")]
        [global::System.Serializable]
        public class FlowerUser : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Id is a required 64-bit varint. Because IsRequired is true it is written even when
            /// it is 0, so field 1 is always present in a serialized entry.
            /// </summary>
            private ulong _Id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong Id
            {
                get { return _Id; }
                set { _Id = value; }
            }
            /// <summary>
            /// Account is required but has no initializer, so a new FlowerUser holds null here
            /// until it is set or read. This differs from TBoxUser.Account and RLadderInfo.Account,
            /// which start as empty strings.
            /// </summary>
            private string _Account;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Account
            {
                get { return _Account; }
                set { _Account = value; }
            }
            /// <summary>
            /// Icon is a required varint. Values up to 127 take one byte and 300 takes two (0xAC
            /// 0x02), so large icon numbers grow the entry.
            /// </summary>
            private uint _Icon;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Icon
            {
                get { return _Icon; }
                set { _Icon = value; }
            }
            /// <summary>
            /// The initializer "" matches DefaultValue(""), so an empty PassIcon is skipped on
            /// write and a missing field 7 reads back as "". Keep the two in step: if they
            /// differed, a value equal to the attribute default would be dropped and then come back
            /// as the initializer's value instead.
            /// </summary>
            private string _PassIcon = "";
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string PassIcon
            {
                get { return _PassIcon; }
                set { _PassIcon = value; }
            }
            /// <summary>
            /// Sex, IncFlowers and AllFlowers are required, so each is written even when it is
            /// zero, unlike the optional fields further down.
            /// </summary>
            private uint _Sex;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Sex
            {
                get { return _Sex; }
                set { _Sex = value; }
            }
            private uint _IncFlowers;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"IncFlowers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint IncFlowers
            {
                get { return _IncFlowers; }
                set { _IncFlowers = value; }
            }
            /// <summary>
            /// AllFlowers and IncFlowers are separate required counts. The contract keeps no
            /// relation between them, so any check that one bounds the other must be done by the
            /// code that fills them.
            /// </summary>
            private uint _AllFlowers;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"AllFlowers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint AllFlowers
            {
                get { return _AllFlowers; }
                set { _AllFlowers = value; }
            }
            /// <summary>
            /// RankChange is a signed int sent as a plain varint, not ZigZag. 0 is skipped as the
            /// default and +3 takes one byte, but -1 or any other negative value is sign-extended
            /// to 64 bits and takes ten bytes. Changing the format would change the wire bytes, so
            /// both ends must match.
            /// </summary>
            private int _RankChange = default(int);
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"RankChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int RankChange
            {
                get { return _RankChange; }
                set { _RankChange = value; }
            }
            /// <summary>
            /// VipLevel and VipCard have no explicit initializer, but the field default of 0
            /// already equals DefaultValue(default(uint)). So 0 is never sent, and a missing field
            /// 9 or 10 reads as 0.
            /// </summary>
            private uint _VipLevel;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint VipLevel
            {
                get { return _VipLevel; }
                set { _VipLevel = value; }
            }
            private uint _VipCard;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint VipCard
            {
                get { return _VipCard; }
                set { _VipCard = value; }
            }
            /// <summary>
            /// Each nested type keeps its own extension store, separate from the one on
            /// RetFlowersRankList, so fields a FlowerUser doesn't declare stay with that entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

    }

    /// <summary>
    /// A message holding just a repeated ObjNode list at tag 1. ObjNode must itself be a
    /// ProtoContract type for this field to serialize.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetGetFlowerReward")]
    [global::System.Serializable]
    public class RetGetFlowerReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created up front, so Objs is never null. An empty list sends nothing, and a
        /// reader then sees an empty list rather than null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ObjNode> _Objs = new global::System.Collections.Generic.List<ObjNode>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ObjNode> Objs { get { return _Objs; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required uints and nothing else, so both are always written. A message holding 0 and 0
    /// still takes four bytes: 0x08 0x00 for field 1 and 0x10 0x00 for field 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetBlackShopList")]
    [global::System.Serializable]
    public class RetBlackShopList : global::ProtoBuf.IExtensible
    {
        private uint _BuyStoneNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"BuyStoneNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint BuyStoneNum
        {
            get { return _BuyStoneNum; }
            set { _BuyStoneNum = value; }
        }
        /// <summary>
        /// ZhenBoxSt is required, so 0 is sent explicitly. The name is used as it stands, and its
        /// values carry no meaning inside this class.
        /// </summary>
        private uint _ZhenBoxSt;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ZhenBoxSt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ZhenBoxSt
        {
            get { return _ZhenBoxSt; }
            set { _ZhenBoxSt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An ObjNode list plus an optional ObjId. It has the same tags and types as RetOpenZhenBox,
    /// but as a separate contract each class is encoded and decoded on its own.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetBuyStoneBox")]
    [global::System.Serializable]
    public class RetBuyStoneBox : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The repeated ObjNode field at tag 1. As in the other messages, decoding into an existing
        /// instance appends to this list rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ObjNode> _Objs = new global::System.Collections.Generic.List<ObjNode>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ObjNode> Objs { get { return _Objs; } }

        /// <summary>
        /// The initializer matches DefaultValue, so ObjId 0 is omitted. A reader cannot tell "0
        /// sent" from "not sent", so 0 is unusable as a real id here.
        /// </summary>
        private uint _ObjId = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The same layout as RetBuyStoneBox: Objs at tag 1 and an optional ObjId at tag 2. Changing a
    /// tag in only one of the two would make them diverge on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetOpenZhenBox")]
    [global::System.Serializable]
    public class RetOpenZhenBox : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<ObjNode> _Objs = new global::System.Collections.Generic.List<ObjNode>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ObjNode> Objs { get { return _Objs; } }

        /// <summary>
        /// ObjId 0 is never transmitted and reads back as 0 when absent. Any nonzero value is sent
        /// as a varint under tag 2.
        /// </summary>
        private uint _ObjId = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ObjId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A required bool followed by two optional uints. A minimal message is just NeedConn, two
    /// bytes: 0x08 and then 0x00 or 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetCheckConnect")]
    [global::System.Serializable]
    public class RetCheckConnect : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// NeedConn is required, so false is still written, as varint 0. DataFormat.Default encodes
        /// a bool as a one-byte varint.
        /// </summary>
        private bool _NeedConn;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"NeedConn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool NeedConn
        {
            get { return _NeedConn; }
            set { _NeedConn = value; }
        }
        /// <summary>
        /// Model is optional with a default of 0. It is left off the wire when 0, and an absent
        /// field 2 reads as 0.
        /// </summary>
        private uint _Model = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Model", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        /// <summary>
        /// ETime is optional. Only a nonzero value is sent under tag 3, so 0 and "absent" decode
        /// the same.
        /// </summary>
        private uint _ETime = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ETime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ETime
        {
            get { return _ETime; }
            set { _ETime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One required State plus optional ETime and EMoney. Only State is guaranteed to be on the
    /// wire, and a reader gets 0 for whichever optional field was omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetEMoneyState")]
    [global::System.Serializable]
    public class RetEMoneyState : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// State is required, so a State of 0 is still written under tag 1, while the two optional
        /// fields drop out when they are 0.
        /// </summary>
        private uint _State;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint State
        {
            get { return _State; }
            set { _State = value; }
        }
        private uint _ETime = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ETime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ETime
        {
            get { return _ETime; }
            set { _ETime = value; }
        }
        /// <summary>
        /// EMoney is a uint, so it cannot carry a negative amount. It is omitted when it is 0.
        /// </summary>
        private uint _EMoney = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"EMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint EMoney
        {
            get { return _EMoney; }
            set { _EMoney = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares Slots (tag 1) after the optional tags 2 to 4. The tags, not the declaration order,
    /// decide which wire field each property maps to.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetNewBoxList")]
    [global::System.Serializable]
    public class RetNewBoxList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// ClrCoe and TatinSt are optional uints whose initializers equal their DefaultValue, so 0
        /// is never sent and an absent field reads as 0.
        /// </summary>
        private uint _ClrCoe = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ClrCoe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ClrCoe
        {
            get { return _ClrCoe; }
            set { _ClrCoe = value; }
        }
        private uint _TatinSt = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"TatinSt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint TatinSt
        {
            get { return _TatinSt; }
            set { _TatinSt = value; }
        }
        /// <summary>
        /// IsOpen is an optional bool that defaults to false. Only true ever appears on the wire
        /// (as 0x20 0x01), and a missing field 4 reads as false.
        /// </summary>
        private bool _IsOpen = default(bool);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"IsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool IsOpen
        {
            get { return _IsOpen; }
            set { _IsOpen = value; }
        }
        /// <summary>
        /// A readonly, never-null list of BoxSlot under tag 1. Each slot is written as its own
        /// length-delimited entry, and merging into an existing message adds to the slots already
        /// held.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BoxSlot> _Slots = new global::System.Collections.Generic.List<BoxSlot>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BoxSlot> Slots { get { return _Slots; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Only Index is required; Type, Id, State and Cd default to 0 and are skipped when 0. A
        /// slot with Index 2 and everything else 0 serializes to just 0x08 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"BoxSlot")]
        [global::System.Serializable]
        public class BoxSlot : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Index is always written, even as 0. It is the one field a reader can count on being
            /// present in each BoxSlot.
            /// </summary>
            private uint _Index;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Index
            {
                get { return _Index; }
                set { _Index = value; }
            }
            private uint _Type = default(uint);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint Type
            {
                get { return _Type; }
                set { _Type = value; }
            }
            /// <summary>
            /// This Id is a 32-bit uint, unlike the ulong Id in FlowerUser, TBoxUser and
            /// RLadderInfo, so it cannot hold values above 4294967295.
            /// </summary>
            private uint _Id = default(uint);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint Id
            {
                get { return _Id; }
                set { _Id = value; }
            }
            private uint _State = default(uint);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint State
            {
                get { return _State; }
                set { _State = value; }
            }
            /// <summary>
            /// Cd is an optional uint. A value of 0 is not sent and a reader sees 0 for it.
            /// </summary>
            private uint _Cd = default(uint);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint Cd
            {
                get { return _Cd; }
                set { _Cd = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

    }

    /// <summary>
    /// Carries only a repeated ObjNode list at tag 1. An instance with an empty list serializes to
    /// zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetClrNewBoxCd")]
    [global::System.Serializable]
    public class RetClrNewBoxCd : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<ObjNode> _Objs = new global::System.Collections.Generic.List<ObjNode>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ObjNode> Objs { get { return _Objs; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The same single-field ObjNode list shape as RetClrNewBoxCd. The two are distinct contract
    /// types and are decoded by their own class.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetRecvNewBox")]
    [global::System.Serializable]
    public class RetRecvNewBox : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<ObjNode> _Objs = new global::System.Collections.Generic.List<ObjNode>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ObjNode> Objs { get { return _Objs; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Another ObjNode-list-only message. Decoding it into a reused instance appends to Objs, so
    /// clear the list first.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetGetTatinBox")]
    [global::System.Serializable]
    public class RetGetTatinBox : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<ObjNode> _Objs = new global::System.Collections.Generic.List<ObjNode>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ObjNode> Objs { get { return _Objs; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a repeated TBoxUser list at tag 1 and nothing else. Each list element becomes its own
    /// length-delimited entry.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetTeamBoxInfo")]
    [global::System.Serializable]
    public class RetTeamBoxInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The readonly list is created here, so TUsers is never null. Callers fill it with Add,
        /// and merging appends decoded users.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TBoxUser> _TUsers = new global::System.Collections.Generic.List<TBoxUser>();
        [global::ProtoBuf.ProtoMember(1, Name = @"TUsers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TBoxUser> TUsers { get { return _TUsers; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Only Id is required. Every other field is optional, with "" or 0 as its default, so an
        /// entry for a user with no other data is just the Id varint under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"TBoxUser")]
        [global::System.Serializable]
        public class TBoxUser : global::ProtoBuf.IExtensible
        {
            private ulong _Id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong Id
            {
                get { return _Id; }
                set { _Id = value; }
            }
            /// <summary>
            /// The initializer "" matches DefaultValue(""). An empty Account is not written, and a
            /// missing field 2 reads back as "" rather than null.
            /// </summary>
            private string _Account = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string Account
            {
                get { return _Account; }
                set { _Account = value; }
            }
            private uint _Sex = default(uint);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint Sex
            {
                get { return _Sex; }
                set { _Sex = value; }
            }
            private uint _Icon = default(uint);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint Icon
            {
                get { return _Icon; }
                set { _Icon = value; }
            }
            /// <summary>
            /// PassIcon sits at tag 5 here but at tag 7 in FlowerUser and tag 4 in RLadderInfo. The
            /// same name does not mean the same tag across these contracts.
            /// </summary>
            private string _PassIcon = "";
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string PassIcon
            {
                get { return _PassIcon; }
                set { _PassIcon = value; }
            }
            /// <summary>
            /// UState, BState and ClrNum are optional uints defaulting to 0. The contract fixes no
            /// range for them, and each is omitted when it is 0.
            /// </summary>
            private uint _UState = default(uint);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"UState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint UState
            {
                get { return _UState; }
                set { _UState = value; }
            }
            private uint _BState = default(uint);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"BState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint BState
            {
                get { return _BState; }
                set { _BState = value; }
            }
            private uint _ClrNum = default(uint);
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"ClrNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint ClrNum
            {
                get { return _ClrNum; }
                set { _ClrNum = value; }
            }
            /// <summary>
            /// VipLevel and VipCard have explicit default(uint) initializers that match their
            /// DefaultValue attributes, so 0 stays off the wire.
            /// </summary>
            private uint _VipLevel = default(uint);
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint VipLevel
            {
                get { return _VipLevel; }
                set { _VipLevel = value; }
            }
            private uint _VipCard = default(uint);
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint VipCard
            {
                get { return _VipCard; }
                set { _VipCard = value; }
            }
            /// <summary>
            /// TBoxUser has its own extension store, so fields it doesn't declare stay with the
            /// individual user entry when a message is read and written back.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

    }

    /// <summary>
    /// A top-level contract used as the element type of RetLadderInfoList. It declares tags 1 to
    /// 14, and only Id is required.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RLadderInfo")]
    [global::System.Serializable]
    public class RLadderInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Id is a required ulong varint, written even when 0, so every ladder entry carries field
        /// 1.
        /// </summary>
        private ulong _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// Account starts as "" to match DefaultValue(""), so an empty name is omitted and a
        /// missing one reads as "".
        /// </summary>
        private string _Account = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Account
        {
            get { return _Account; }
            set { _Account = value; }
        }
        private uint _Icon = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _PassIcon = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string PassIcon
        {
            get { return _PassIcon; }
            set { _PassIcon = value; }
        }
        private uint _Sex = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }
        private uint _Level = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private uint _Scores = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Scores
        {
            get { return _Scores; }
            set { _Scores = value; }
        }
        /// <summary>
        /// Floor and MaxFloor are independent optional uints. Nothing here enforces Floor not
        /// exceeding MaxFloor, and each is omitted when 0.
        /// </summary>
        private uint _Floor = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"Floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint Floor
        {
            get { return _Floor; }
            set { _Floor = value; }
        }
        private uint _MaxFloor = default(uint);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"MaxFloor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint MaxFloor
        {
            get { return _MaxFloor; }
            set { _MaxFloor = value; }
        }
        /// <summary>
        /// FState, GuardBar and UState are optional uints defaulting to 0, so only nonzero values
        /// reach the wire.
        /// </summary>
        private uint _FState = default(uint);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"FState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint FState
        {
            get { return _FState; }
            set { _FState = value; }
        }
        private uint _GuardBar = default(uint);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"GuardBar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint GuardBar
        {
            get { return _GuardBar; }
            set { _GuardBar = value; }
        }
        private uint _UState = default(uint);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"UState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint UState
        {
            get { return _UState; }
            set { _UState = value; }
        }
        /// <summary>
        /// Unlike the fields above, VipLevel and VipCard have no explicit initializer. Their
        /// implicit 0 still equals DefaultValue(default(uint)), so they behave the same way.
        /// </summary>
        private uint _VipLevel;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; }
        }
        private uint _VipCard;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint VipCard
        {
            get { return _VipCard; }
            set { _VipCard = value; }
        }
        /// <summary>
        /// The extension store for this entry type. It stays null until requested with
        /// createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a repeated RLadderInfo list at tag 1. An empty ladder writes nothing and reads back as
    /// an empty Users list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RetLadderInfoList")]
    [global::System.Serializable]
    public class RetLadderInfoList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The readonly list is created here, so Users is never null. Decoding appends one
        /// RLadderInfo per wire entry, in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RLadderInfo> _Users = new global::System.Collections.Generic.List<RLadderInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Users", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RLadderInfo> Users { get { return _Users; } }

        /// <summary>
        /// The top-level extension store for the list message, kept separate from the stores in the
        /// RLadderInfo entries it holds.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#pragma warning restore CS1591, CS0612, CS3021
