/*
 * Defines a protobuf-net message whose only field is a repeated list of nested User records. Each
 * User carries 19 numbered fields (1–19). Id and Account are required; the rest are optional and
 * default to 0 or an empty string. On write, protobuf-net walks UserList and emits each User as
 * its own length-delimited entry under field 1. On read, it rebuilds each User and adds it to the
 * list. Both the outer message and each User keep their own store for unknown fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AskJoinCorpList")]
    public class AskJoinCorpList : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Holds fields that were read but are not declared here. It is created only when
        /// GetExtensionObject asks for it, and lets those fields be written back out when the
        /// message is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Nested record written as a length-delimited sub-message, one per list entry. Its field
        /// numbers are scoped to this record, so they do not clash with the outer message's field
        /// 1.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"User")]
        public class User : global::ProtoBuf.IExtensible {
            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Required, so protobuf-net writes Id even when it is 0. TwosComplement encodes it as
            /// a plain varint; for example, 300 becomes the two bytes 0xAC 0x02.
            /// </summary>
            private ulong _Id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong Id {
                get { return _Id; }
                set { _Id = value; }
            }

            /// <summary>
            /// Required, but it has no initializer, so a newly built User holds null here until it
            /// is set or read from the wire.
            /// </summary>
            private string _Account;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Account {
                get { return _Account; }
                set { _Account = value; }
            }

            /// <summary>
            /// Optional with DefaultValue(0U): protobuf-net skips the field when it is 0, and a
            /// missing field leaves it at 0. A sent 0 and an absent field therefore read the same.
            /// Fields 4, 5, 7–12 and 14–16 follow the same rule.
            /// </summary>
            private uint _Icon;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint Icon {
                get { return _Icon; }
                set { _Icon = value; }
            }

            private uint _Sex;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint Sex {
                get { return _Sex; }
                set { _Sex = value; }
            }

            private uint _State;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint State {
                get { return _State; }
                set { _State = value; }
            }

            /// <summary>
            /// Initialized to string.Empty to match DefaultValue(""). An absent field reads back as
            /// "" rather than null, and "" itself is not written. Sign and FromAcc work the same
            /// way.
            /// </summary>
            private string _PassIcon = string.Empty;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string PassIcon {
                get { return _PassIcon; }
                set { _PassIcon = value; }
            }


            private uint _IsNew;
            [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"IsNew", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint IsNew {
                get { return _IsNew; }
                set { _IsNew = value; }
            }

            private uint _RelType;
            [global::ProtoBuf.ProtoMember(8, IsRequired=false, Name=@"RelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint RelType {
                get { return _RelType; }
                set { _RelType = value; }
            }

            private uint _Level;
            [global::ProtoBuf.ProtoMember(9, IsRequired=false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint Level {
                get { return _Level; }
                set { _Level = value; }
            }

            private uint _Scores;
            [global::ProtoBuf.ProtoMember(10, IsRequired=false, Name=@"Scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint Scores {
                get { return _Scores; }
                set { _Scores = value; }
            }

            private uint _Follows;
            [global::ProtoBuf.ProtoMember(11, IsRequired=false, Name=@"Follows", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint Follows {
                get { return _Follows; }
                set { _Follows = value; }
            }

            private uint _Fans;
            [global::ProtoBuf.ProtoMember(12, IsRequired=false, Name=@"Fans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint Fans {
                get { return _Fans; }
                set { _Fans = value; }
            }

            private string _Sign = string.Empty;
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"Sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string Sign {
                get { return _Sign; }
                set { _Sign = value; }
            }
            private uint _VipLevel;
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint VipLevel
            {
                get { return _VipLevel; }
                set { _VipLevel = value; }
            }
                
            private uint _VipCard;
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint VipCard {
                get { return _VipCard; }
                set { _VipCard = value; }
            }

            private uint _AskType;
            [global::ProtoBuf.ProtoMember(16, IsRequired=false, Name=@"AskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0U)]
            public uint AskType {
                get { return _AskType; }
                set { _AskType = value; }
            }

            /// <summary>
            /// An unsigned 64-bit varint: values at or above 2^63 take the full 10 bytes, and 0 is
            /// omitted.
            /// </summary>
            private ulong _FromId;
            [global::ProtoBuf.ProtoMember(17, IsRequired=false, Name=@"FromId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0UL)]
            public ulong FromId {
                get { return _FromId; }
                set { _FromId = value; }
            }

            private string _FromAcc = string.Empty;
            [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"FromAcc", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string FromAcc {
                get { return _FromAcc; }
                set { _FromAcc = value; }
            }

            /// <summary>
            /// Same omit-when-zero rule as FromId, so an AskId of 0 never reaches the wire.
            /// </summary>
            private ulong _AskId;
            [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"AskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0UL)]
            public ulong AskId
            {
                get { return _AskId; }
                set { _AskId = value; }
            }
            
            /// <summary>
            /// Implemented explicitly, so the accessor is reachable only through IExtensible. The
            /// field is passed by ref so the helper can store a store it creates on first use.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Read-only list with no setter, so protobuf-net adds decoded entries to this existing
        /// instance. Deserializing into an object that already has users appends to them instead of
        /// replacing them. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<User> _UserList = new global::System.Collections.Generic.List<User>();
        [global::ProtoBuf.ProtoMember(1, Name=@"UserList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<User> UserList {
            get { return _UserList; }
        }
        
        /// <summary>
        /// Serves the outer message only; each User's unknown fields sit in that User's own store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
