/*
 * Holds the remark list reply as a protobuf-net contract. Remarks is repeated field 1 of nested
 * RemarkNode messages, each pairing a player Id (field 1) with the Remark text (field 2), both
 * required.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd {
    /// <summary>
    /// The remark names the player gave to other players (reply to the remark list request).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetRemarkList")]
    public class RetRemarkList : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The class declares its members in a different order from the other messages.
        /// protobuf-net matches only the tag numbers, so this order does not change the wire form.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemarkNode")]
        public class RemarkNode : global::ProtoBuf.IExtensible {
            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// The Id is a plain varint ulong and is written even when it is 0.
            /// </summary>
            private ulong _Id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong Id {
                get { return _Id; }
                set { _Id = value; }
            }

            /// <summary>
            /// Remark starts as "", so an entry read without text still gives an empty string.
            /// </summary>
            private string _Remark = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Remark", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Remark {
                get { return _Remark; }
                set { _Remark = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// The list is filled by appending in wire order. Nothing removes duplicates, so two nodes
        /// with the same Id both stay in Remarks.
        /// </summary>
        private readonly List<RemarkNode> _Remarks = new List<RemarkNode>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Remarks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RemarkNode> Remarks {
            get { return _Remarks; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
