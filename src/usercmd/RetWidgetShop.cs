/*
 * Defines the widget shop reply: four required balance fields, an Objects list of nested WidNode
 * entries under field 5, and five optional counters numbered 6 to 10. protobuf-net reads and
 * writes these by field number and appends each decoded WidNode to Objects. The optional counters
 * are sent only when nonzero, so an absent counter and a zero counter read back alike.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetWidgetShop")]
    public class RetWidgetShop : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Balance fields 1 to 4 are required and always written, even when 0.
        /// </summary>
        private uint _Money;

        private uint _EMoney;

        private uint _HEMoney;

        private uint _DEMoney;

        /// <summary>
        /// Readonly and never null; decoded entries under field 5 are appended here in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WidNode> _Objects = new global::System.Collections.Generic.List<WidNode>();

        private uint _Mushroom;

        private uint _Level;

        private uint _Exp;

        private uint _MaxExp;

        private uint _Tickets;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Money
        {
            get { return _Money; }
            set { _Money = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"EMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint EMoney
        {
            get { return _EMoney; }
            set { _EMoney = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"HEMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint HEMoney
        {
            get { return _HEMoney; }
            set { _HEMoney = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"DEMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint DEMoney
        {
            get { return _DEMoney; }
            set { _DEMoney = value; }
        }

        [global::ProtoBuf.ProtoMember(5, Name = @"Objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WidNode> Objects
        {
            get { return _Objects; }
        }

        /// <summary>
        /// Optional counters: with all four balances at 0, an empty Objects list and every counter
        /// at 0, the message is eight bytes, made of two bytes for each required field.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Mushroom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Mushroom
        {
            get { return _Mushroom; }
            set { _Mushroom = value; }
        }

        /// <summary>
        /// Level, Exp and MaxExp are independent fields; the class itself does not check that Exp
        /// stays at or below MaxExp.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"MaxExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint MaxExp
        {
            get { return _MaxExp; }
            set { _MaxExp = value; }
        }

        /// <summary>
        /// This Tickets is a plain count, unrelated to the TicketNode list in RetTicketList.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"Tickets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Tickets
        {
            get { return _Tickets; }
            set { _Tickets = value; }
        }

        /// <summary>
        /// Nested entry type used only by Objects. Fields 1 to 4 are required, and RNum is
        /// optional.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"WidNode")]
        [global::System.Serializable]
        public class WidNode : global::ProtoBuf.IExtensible
        {
            private uint _Id;

            private uint _Num;

            private uint _Cd;

            private uint _State;

            private uint _RNum;

            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Required members of WidNode are written every time, so an entry with every field at
            /// 0 still costs eight bytes plus its length prefix.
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

            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Cd
            {
                get { return _Cd; }
                set { _Cd = value; }
            }

            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint State
            {
                get { return _State; }
                set { _State = value; }
            }

            /// <summary>
            /// Optional: an RNum of 0 is skipped on write and reads back as 0.
            /// </summary>
            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"RNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint RNum
            {
                get { return _RNum; }
                set { _RNum = value; }
            }

            /// <summary>
            /// Per-entry store for unmapped fields, such as a field 6 on a WidNode.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }


        /// <summary>
        /// Outer store for fields other than 1 to 10, created when protobuf-net requests it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
