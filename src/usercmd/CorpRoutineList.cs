/*
 * Pairs a required count, RoutionNum, with a repeated list of CorpRoutine records. Nothing in this
 * code keeps the count equal to the list length, so both must be set by the caller. Each routine
 * is written as its own length-delimited entry under field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace usercmd
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CorpRoutineList")]
    public class CorpRoutineList : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so it is written even when 0 or when it differs from CorpRoutine.Count.
        /// </summary>
        private uint _RoutionNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RoutionNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint RoutionNum
        {
            get { return _RoutionNum; }
            set { _RoutionNum = value; }
        }

        /// <summary>
        /// Read-only list that protobuf-net fills by adding entries. Reading into a reused instance
        /// appends to the routines already there, and an empty list writes no field 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CorpRoutine> _CorpRoutine = new global::System.Collections.Generic.List<CorpRoutine>();
        [global::ProtoBuf.ProtoMember(2, Name = @"CorpRoutine", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CorpRoutine> CorpRoutine
        {
            get { return _CorpRoutine; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
