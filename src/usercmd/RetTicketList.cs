/*
 * Defines the ticket list reply: two required counters, a Tickets list of nested TicketNode pairs
 * under field 3, and an optional ECoupon. protobuf-net writes fields in number order, so the list
 * falls between EMoney and ECoupon on the wire. Decoded nodes are appended to Tickets.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetTicketList")]
    public class RetTicketList : global::ProtoBuf.IExtensible
    {
        private uint _TicketNum;

        private uint _EMoney;

        /// <summary>
        /// Readonly and created here, so Tickets is never null and decoding adds to this instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TicketNode> _Tickets = new global::System.Collections.Generic.List<TicketNode>();

        /// <summary>
        /// Starts at 0, matching its DefaultValue, so a reply with no field 4 reads as 0.
        /// </summary>
        private uint _ECoupon;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"TicketNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint TicketNum
        {
            get { return _TicketNum; }
            set { _TicketNum = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"EMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint EMoney
        {
            get { return _EMoney; }
            set { _EMoney = value; }
        }

        /// <summary>
        /// Getter only; an empty list writes nothing under field 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"Tickets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TicketNode> Tickets
        {
            get { return _Tickets; }
        }

        /// <summary>
        /// Optional: a value of 0 is not written, so only a nonzero ECoupon adds bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"ECoupon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ECoupon
        {
            get { return _ECoupon; }
            set { _ECoupon = value; }
        }

        /// <summary>
        /// Nested after the properties; declaration order has no effect on the wire, which follows
        /// the field numbers. Both Id and Num are required and always sent.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"TicketNode")]
        [global::System.Serializable]
        public class TicketNode : global::ProtoBuf.IExtensible
        {
            private uint _Id;

            private uint _Num;

            private global::ProtoBuf.IExtension extensionObject;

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

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }


        /// <summary>
        /// Outer extension store, separate from each TicketNode's own store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
