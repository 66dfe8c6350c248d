/*
 * Carries a repeated list of ObjNode entries under field 1, each written as its own
 * length-delimited record. Decoded entries are appended to the read-only list, and an empty list
 * writes nothing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetRecvVipBox")]
    public class RetRecvVipBox : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Only readable, so callers add items to the list instead of replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ObjNode> _Objs = new global::System.Collections.Generic.List<ObjNode>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ObjNode> Objs {
            get { return _Objs; }
        }
  
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
