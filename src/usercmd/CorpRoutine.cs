/*
 * A single record with two required ids (RoutineId and RoutineType) and seven optional fields:
 * SubType, StartTime, EndTime, NowTime, Param, State and Flag. Each optional field is left out on
 * write when it holds its zero or empty default. The record can be sent alone or as an entry in a
 * list message.
 */
using System;
using ProtoBuf;
namespace usercmd
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CorpRoutine")]
    public class CorpRoutine : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so it is written even when 0; RoutineType below follows the same rule.
        /// </summary>
        private ulong _RoutineId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RoutineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong RoutineId
        {
            get { return _RoutineId; }
            set { _RoutineId = value; }
        }

        private ulong _RoutineType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RoutineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong RoutineType
        {
            get { return _RoutineType; }
            set { _RoutineType = value; }
        }

        /// <summary>
        /// Omitted when 0, so a missing SubType and a SubType of 0 cannot be told apart after
        /// reading.
        /// </summary>
        private ulong _SubType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"SubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0UL)]
        public ulong SubType
        {
            get { return _SubType; }
            set { _SubType = value; }
        }

        /// <summary>
        /// Signed, but encoded as TwosComplement rather than ZigZag. Any negative value, such as
        /// -1, costs 10 bytes, while 0 is not written at all.
        /// </summary>
        private long _StartTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        /// <summary>
        /// Same encoding as StartTime. Nothing here checks that EndTime is not earlier than
        /// StartTime.
        /// </summary>
        private long _EndTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"EndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }

        /// <summary>
        /// Starts as "" to match its default, so an absent Param reads as "" rather than null.
        /// </summary>
        private string _Param = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Param", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Param
        {
            get { return _Param; }
            set { _Param = value; }
        }

        private uint _State;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint State
        {
            get { return _State; }
            set { _State = value; }
        }

        /// <summary>
        /// Another signed varint with a default of 0; unset, it adds nothing to the encoded size.
        /// </summary>
        private long _NowTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"NowTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long NowTime
        {
            get { return _NowTime; }
            set { _NowTime = value; }
        }

        /// <summary>
        /// Omitted when 0, like State above.
        /// </summary>
        private uint _Flag;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"Flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
