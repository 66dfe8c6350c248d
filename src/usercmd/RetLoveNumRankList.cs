/*
 * Defines the love count rank list reply. RetLoveNumRankList holds the Players list of nested
 * LoveUser entries, and protobuf-net moves both to and from the protocol buffer format using the
 * field numbers in the attributes. Entries under field 1 are decoded and appended to Players.
 * Fields 1 to 6 of each entry are always written, while 7 to 10 are written only when they differ
 * from their defaults.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetLoveNumRankList")]
    public class RetLoveNumRankList : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Readonly and never null; deserializing adds entries to this same list instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LoveUser> _Players = new global::System.Collections.Generic.List<LoveUser>();

        [global::ProtoBuf.ProtoContract(Name = @"LoveUser")]
        [global::System.Serializable]
        public class LoveUser : global::ProtoBuf.IExtensible
        {
            private ulong _Id;

            /// <summary>
            /// No initializer, so Account is null until set or read, whereas PassIcon starts as "".
            /// </summary>
            private string _Account;

            private uint _Icon;

            private uint _Sex;

            private uint _Location;

            private uint _AllLoveNum;

            /// <summary>
            /// Initialized to "" to match DefaultValue(""), so a missing field 7 reads back as ""
            /// and a "" value is omitted on write.
            /// </summary>
            private string _PassIcon = string.Empty;

            private uint _AddLoveNum;

            private uint _VipLevel;

            private uint _VipCard;

            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Required members such as Id are always emitted. An Id of 5 costs two bytes: one tag
            /// byte and one varint byte.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong Id
            {
                get { return _Id; }
                set { _Id = value; }
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Account
            {
                get { return _Account; }
                set { _Account = value; }
            }

            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Icon
            {
                get { return _Icon; }
                set { _Icon = value; }
            }

            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Sex
            {
                get { return _Sex; }
                set { _Sex = value; }
            }

            /// <summary>
            /// Here Location is required under field 5, while in LevelUser it is optional under
            /// field 9, so the two entry types do not share a layout.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Location
            {
                get { return _Location; }
                set { _Location = value; }
            }

            /// <summary>
            /// Required, so a total of 0 is still sent. A total of 200 needs two varint bytes
            /// because it is 128 or more.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"AllLoveNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint AllLoveNum
            {
                get { return _AllLoveNum; }
                set { _AllLoveNum = value; }
            }

            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string PassIcon
            {
                get { return _PassIcon; }
                set { _PassIcon = value; }
            }

            /// <summary>
            /// Optional, with 0 as the default, so an entry with no added count omits field 8 and a
            /// reader sees 0 from the field's initial value.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"AddLoveNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint AddLoveNum
            {
                get { return _AddLoveNum; }
                set { _AddLoveNum = value; }
            }

            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint VipLevel
            {
                get { return _VipLevel; }
                set { _VipLevel = value; }
            }

            /// <summary>
            /// Same optional rule as VipLevel: 0 is left out on write and restored as 0 on read.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint VipCard
            {
                get { return _VipCard; }
                set { _VipCard = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }


        /// <summary>
        /// Getter only; the wire order of entries is the order in which they were added to the
        /// list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LoveUser> Players
        {
            get { return _Players; }
        }

        /// <summary>
        /// Outer extension store, created lazily when protobuf-net requests it with createIfMissing
        /// set to true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
