/*
 * Defines the honor list reply: RetHonorList carries a list of nested HonorUser records, each made
 * of five unsigned numbers. protobuf-net maps these by the field numbers in the attributes, and
 * every record read under field 1 is decoded and appended to Honors in wire order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RetHonorList")]
    public class RetHonorList : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Created once and readonly, so Honors is never null. Merging into an object that already
        /// holds entries appends to them rather than clearing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HonorUser> _Honors = new global::System.Collections.Generic.List<HonorUser>();

        [global::ProtoBuf.ProtoContract(Name = @"HonorUser")]
        [global::System.Serializable]
        public class HonorUser : global::ProtoBuf.IExtensible
        {
            private uint _Season;

            private uint _Medal;

            private uint _Level;

            private uint _Scores;

            private uint _Rank;

            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// All five HonorUser fields are required, so each is written even when 0. A record of
            /// all zeros still costs ten bytes: one tag byte and one value byte for each field.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Season", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Season
            {
                get { return _Season; }
                set { _Season = value; }
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Medal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Medal
            {
                get { return _Medal; }
                set { _Medal = value; }
            }

            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Level
            {
                get { return _Level; }
                set { _Level = value; }
            }

            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Scores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Scores
            {
                get { return _Scores; }
                set { _Scores = value; }
            }

            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint Rank
            {
                get { return _Rank; }
                set { _Rank = value; }
            }

            /// <summary>
            /// Gives protobuf-net the store for unmapped fields, such as a field 6, so they are
            /// kept instead of dropped.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }


        [global::ProtoBuf.ProtoMember(1, Name = @"Honors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HonorUser> Honors
        {
            get { return _Honors; }
        }

        /// <summary>
        /// Outer store for unmapped fields; any field other than 1 read into RetHonorList ends up
        /// here.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
