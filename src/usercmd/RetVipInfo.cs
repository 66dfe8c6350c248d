/*
 * Wraps a single VipInfo as required field 1, written as a nested message. Info starts as null
 * until it is set or read.
 */
using System;
using ProtoBuf;


namespace usercmd {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetVipInfo")]
    public class RetVipInfo : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Holds the nested record; it is null in a freshly constructed instance.
        /// </summary>
        private VipInfo _Info;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VipInfo Info {
            get { return _Info; }
            set { _Info = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
