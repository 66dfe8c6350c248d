/*
 * Defines the level rank list reply message. RetGLevelRankList holds the Players list of nested
 * LevelUser entries, and protobuf-net reads and writes both classes using the field numbers in
 * their attributes. When reading, each entry found under field 1 is decoded and appended to
 * Players; when writing, the list is walked in order. A field number that a class does not map,
 * such as 5 in LevelUser, goes to that object's extension store and so survives a read and write
 * round trip.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetGLevelRankList")]
    public class RetGLevelRankList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds wire fields this class does not map. It stays null until protobuf-net asks for it
        /// with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Readonly and created here, so Players is never null and protobuf-net fills it by adding
        /// items rather than replacing it. An empty list writes nothing under field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LevelUser> _Players = new global::System.Collections.Generic.List<LevelUser>();

        [global::ProtoBuf.ProtoContract(Name = @"LevelUser")]
        [global::System.Serializable]
        public class LevelUser : global::ProtoBuf.IExtensible
        {
            private ulong _Id;

            /// <summary>
            /// Unlike PassIcon, this field starts null, so a LevelUser built in code has no account
            /// until one is set or read.
            /// </summary>
            private string _Account;

            private uint _Icon;

            private uint _Sex;

            private uint _Level;

            private uint _Stars;

            /// <summary>
            /// Starts as the empty string to match its DefaultValue. An entry read without field 8
            /// therefore shows "", and a "" value is left out when written.
            /// </summary>
            private string _PassIcon = string.Empty;

            private uint _Location;

            private int _RankChange;

            private uint _VipLevel;

            private uint _VipCard;

            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Fields marked IsRequired are written every time, even when zero. TwosComplement is a
            /// plain varint, so an Id of 300 takes two bytes and any value below 128 takes one.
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
            /// Numbering jumps from 4 to 6, so a field 5 arriving from the wire is bound to no
            /// property and lands in the extension store.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Level
            {
                get { return _Level; }
                set { _Level = value; }
            }

            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"Stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Stars
            {
                get { return _Stars; }
                set { _Stars = value; }
            }

            [global::System.ComponentModel.DefaultValue("")]
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string PassIcon
            {
                get { return _PassIcon; }
                set { _PassIcon = value; }
            }

            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"Location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Location
            {
                get { return _Location; }
                set { _Location = value; }
            }

            /// <summary>
            /// As a signed int in TwosComplement form, a negative change such as -1 is written as a
            /// ten-byte varint. A value of 0 is not written at all because it equals the default.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(int))]
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"RankChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int RankChange
            {
                get { return _RankChange; }
                set { _RankChange = value; }
            }

            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint VipLevel
            {
                get { return _VipLevel; }
                set { _VipLevel = value; }
            }

            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint VipCard
            {
                get { return _VipCard; }
                set { _VipCard = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }


        /// <summary>
        /// Getter only, so callers change the list's contents but cannot replace it. Entries go out
        /// in the order they were added.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"Players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LevelUser> Players
        {
            get { return _Players; }
        }

        /// <summary>
        /// Explicit interface method that protobuf-net calls to reach the extension store. Passing
        /// false returns the current store, which may be null, without creating one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
