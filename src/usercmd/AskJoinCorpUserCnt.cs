/*
 * Carries a single unsigned count, Num, as required field 1. It is encoded as a varint and always
 * written, even when it is 0.
 */
using System;
using ProtoBuf;

namespace usercmd {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AskJoinCorpUserCnt")]
    public class AskJoinCorpUserCnt : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A new instance starts at 0, and because the field is required that 0 is still sent.
        /// </summary>
        private uint _Num;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Num {
            get { return _Num; }
            set { _Num = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
