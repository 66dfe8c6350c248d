/*
 * Defines a flat quick ticket reply holding four required values. protobuf-net writes all four on
 * every serialization, even when they are zero or false, and reads them back by field number.
 */
using System;
using ProtoBuf;

namespace usercmd
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetQuickTicket")]
    public class RetQuickTicket : global::ProtoBuf.IExtensible
    {
        private uint _TicketNum;

        /// <summary>
        /// DataFormat.Default for a bool writes a one-byte varint: 1 for true, 0 for false.
        /// </summary>
        private bool _Playing;

        private uint _RetCode;

        private uint _OpenTime;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"TicketNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint TicketNum
        {
            get { return _TicketNum; }
            set { _TicketNum = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Playing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Playing
        {
            get { return _Playing; }
            set { _Playing = value; }
        }

        /// <summary>
        /// Required, so a RetCode of 0 is still sent rather than being left for the reader to
        /// assume.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"RetCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint RetCode
        {
            get { return _RetCode; }
            set { _RetCode = value; }
        }

        /// <summary>
        /// Stored as a 32-bit unsigned varint: values of 2^28 or more take five bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"OpenTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint OpenTime
        {
            get { return _OpenTime; }
            set { _OpenTime = value; }
        }

        /// <summary>
        /// Store for any field other than 1 to 4 that arrives on the wire, so it is kept across a
        /// round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
