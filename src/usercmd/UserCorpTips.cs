/*
 * Carries a repeated list of nested TipItem records under field 1. Each record holds a required
 * numeric TipType and a required Param string. Entries are written one by one, and on read they
 * are appended to the existing list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserCorpTips")]
    public class UserCorpTips : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Both of its fields are required, so each entry always carries a TipType and a Param
        /// field.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TipItem")]
        public class TipItem : global::ProtoBuf.IExtensible {
            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Required, so a TipType of 0 is still written.
            /// </summary>
            private uint _TipType;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint TipType {
                get { return _TipType; }
                set { _TipType = value; }
            }

            /// <summary>
            /// Required with no initializer, so Param is null until set or read.
            /// </summary>
            private string _Param;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Param", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Param {
                get { return _Param; }
                set { _Param = value; }
            }
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Read-only list; reading into a reused instance adds entries after the existing ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TipItem> _Tips = new global::System.Collections.Generic.List<TipItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TipItem> Tips {
            get { return _Tips; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
