/*
 * Defines the medal rank list reply. RetMedalRankList holds the Users list of nested MRankUser
 * entries for protobuf-net to read and write by field number. Only Id is required in each entry;
 * every other member is optional and is skipped on the wire when it equals its default. Because of
 * this, an absent field and a zero or empty value read back the same.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetMedalRankList")]
    public class RetMedalRankList : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Readonly list that is never null; decoded entries under field 1 are appended here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MRankUser> _Users = new global::System.Collections.Generic.List<MRankUser>();

        [global::ProtoBuf.ProtoContract(Name = @"MRankUser")]
        [global::System.Serializable]
        public class MRankUser : global::ProtoBuf.IExtensible
        {
            private ulong _Id;

            /// <summary>
            /// Initialized to "" to agree with the DefaultValue below, so Account is never null
            /// after construction unless a caller assigns null.
            /// </summary>
            private string _Account = string.Empty;

            private uint _Icon;

            private string _PassIcon = string.Empty;

            private uint _Sex;

            private uint _VipLevel;

            private uint _VipCard;

            private uint _Medals;

            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// The only required member. An entry with Id 7 and everything else at its default
            /// encodes to just two bytes: the tag for field 1 and the value 7.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong Id
            {
                get { return _Id; }
                set { _Id = value; }
            }

            /// <summary>
            /// Optional, so an Account of "" is not written. A sender cannot tell the reader apart
            /// an empty account from a missing one.
            /// </summary>
            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Account
            {
                get { return _Account; }
                set { _Account = value; }
            }

            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Icon
            {
                get { return _Icon; }
                set { _Icon = value; }
            }

            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string PassIcon
            {
                get { return _PassIcon; }
                set { _PassIcon = value; }
            }

            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Sex
            {
                get { return _Sex; }
                set { _Sex = value; }
            }

            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint VipLevel
            {
                get { return _VipLevel; }
                set { _VipLevel = value; }
            }

            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint VipCard
            {
                get { return _VipCard; }
                set { _VipCard = value; }
            }

            /// <summary>
            /// A Medals count of 0 is omitted on write and comes back as 0 from the field's initial
            /// value on read.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"Medals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Medals
            {
                get { return _Medals; }
                set { _Medals = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }


        /// <summary>
        /// Getter only; callers fill or clear the list they receive rather than assigning a new
        /// one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"Users", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MRankUser> Users
        {
            get { return _Users; }
        }

        /// <summary>
        /// Outer store for unmapped wire fields, created only when protobuf-net asks with
        /// createIfMissing set to true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
