/*
 * Defines the open box reply: RetOpenBox carries a list of ObjNode items, each an Id and a Num
 * plus an optional Money value. protobuf-net reads and writes them by the field numbers in the
 * attributes, appending each ObjNode found under field 1 to Objs.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd
{

    /// <summary>
    /// Declared at namespace level rather than nested, so other messages in usercmd can refer to it
    /// directly as ObjNode.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ObjNode")]
    public class ObjNode : global::ProtoBuf.IExtensible
    {
        private uint _Id;

        private uint _Num;

        private uint _Money;

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Id and Num are required and always written, even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        /// <summary>
        /// Optional with a default of 0: a node with Money 0 costs only the four bytes of Id and
        /// Num when both are below 128.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Money
        {
            get { return _Money; }
            set { _Money = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"RetOpenBox")]
    [global::System.Serializable]
    public class RetOpenBox : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Readonly and never null; an empty list adds no bytes to the message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ObjNode> _Objs = new global::System.Collections.Generic.List<ObjNode>();

        [global::ProtoBuf.ProtoMember(1, Name = @"Objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ObjNode> Objs
        {
            get { return _Objs; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
