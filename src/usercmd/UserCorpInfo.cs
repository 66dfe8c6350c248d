/*
 * A flat record with two required ids, CorpId and UID, and five optional unsigned values: MemType,
 * DayNeed, DayNow, ScoreNeed and ScoreNow. Each optional value is left off the wire when it is 0,
 * and a missing value reads back as 0.
 */
using System;
using ProtoBuf;

namespace usercmd {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserCorpInfo")]
    public class UserCorpInfo : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so it is written even when 0; UID follows the same rule.
        /// </summary>
        private ulong _CorpId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CorpId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong CorpId {
            get { return _CorpId; }
            set { _CorpId = value; }
        }

        private ulong _UID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong UID {
            get { return _UID; }
            set { _UID = value; }
        }

        /// <summary>
        /// A MemType of 0 is skipped on write and reads back as 0 when absent.
        /// </summary>
        private uint _MemType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"MemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint MemType {
            get { return _MemType; }
            set { _MemType = value; }
        }

        /// <summary>
        /// DayNeed and DayNow travel as independent fields, and nothing here checks one against the
        /// other.
        /// </summary>
        private uint _DayNeed;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"DayNeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint DayNeed {
            get { return _DayNeed; }
            set { _DayNeed = value; }
        }

        private uint _DayNow;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"DayNow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint DayNow {
            get { return _DayNow; }
            set { _DayNow = value; }
        }

        /// <summary>
        /// Like the day pair, ScoreNeed and ScoreNow are stored and sent separately, with no
        /// relation enforced.
        /// </summary>
        private uint _ScoreNeed;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ScoreNeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint ScoreNeed {
            get { return _ScoreNeed; }
            set { _ScoreNeed = value; }
        }

        private uint _ScoreNow;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ScoreNow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint ScoreNow {
            get { return _ScoreNow; }
            set { _ScoreNow = value; }
        }
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
