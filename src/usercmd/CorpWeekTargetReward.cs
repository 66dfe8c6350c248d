/*
 * Holds two repeated lists of the same nested Reward type, Rewards (field 1) and Rewarded (field
 * 5), along with four optional counters: NowWeek, NeedScore, NowScore and StepBoxNum. Each Reward
 * wraps a single required WeekCnt. Each counter is omitted on write when it is 0.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace usercmd
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CorpWeekTargetReward")]
    public class CorpWeekTargetReward : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Single-field wrapper, so each list entry becomes a small sub-message holding only
        /// WeekCnt.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Reward")]
        public class Reward : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Required, so a WeekCnt of 0 is still written inside its entry.
            /// </summary>
            private uint _WeekCnt;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"WeekCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint WeekCnt
            {
                get { return _WeekCnt; }
                set { _WeekCnt = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Decoded entries are appended to this read-only list. A reused instance keeps its old
        /// entries and adds the new ones after them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Reward> _Rewards = new global::System.Collections.Generic.List<Reward>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Reward> Rewards
        {
            get { return _Rewards; }
        }

        /// <summary>
        /// Optional: 0 is skipped on write, and a missing field reads back as 0. NeedScore,
        /// NowScore and StepBoxNum behave the same way.
        /// </summary>
        private uint _NowWeek;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"NowWeek", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint NowWeek
        {
            get { return _NowWeek; }
            set { _NowWeek = value; }
        }

        private uint _NeedScore;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"NeedScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint NeedScore
        {
            get { return _NeedScore; }
            set { _NeedScore = value; }
        }

        private uint _NowScore;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"NowScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint NowScore
        {
            get { return _NowScore; }
            set { _NowScore = value; }
        }

        /// <summary>
        /// A separate list of the same Reward type under field 5. Nothing here keeps it apart from
        /// Rewards, so the same WeekCnt may appear in both lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Reward> _Rewarded = new global::System.Collections.Generic.List<Reward>();
        [global::ProtoBuf.ProtoMember(5, Name = @"Rewarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Reward> Rewarded
        {
            get { return _Rewarded; }
        }

        private uint _StepBoxNum;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"StepBoxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint StepBoxNum
        {
            get { return _StepBoxNum; }
            set { _StepBoxNum = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
