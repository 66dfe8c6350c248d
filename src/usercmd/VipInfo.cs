/*
 * A record with a required Id and ten optional fields (2–11). Strings start as "" and numbers as
 * 0, and each optional field is skipped on write when it holds that default. RetOpenVip and
 * RetVipInfo both carry this record as their field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace usercmd {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipInfo")]
    public class VipInfo : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Required, so the Id is written even when it is 0.
        /// </summary>
        private ulong _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Id {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// Optional here and initialized to "", so an absent Account reads as "" rather than null.
        /// PassIcon works the same way.
        /// </summary>
        private string _Account = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Account {
            get { return _Account; }
            set { _Account = value; }
        }

        /// <summary>
        /// A value of 0 is not sent, and a missing field reads back as 0. Sex, VipLevel, VipExp,
        /// VipCard, VipTime and VipBoxCd follow the same rule.
        /// </summary>
        private uint _Icon;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint Icon {
            get { return _Icon; }
            set { _Icon = value; }
        }

        private string _PassIcon = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"PassIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string PassIcon {
            get { return _PassIcon; }
            set { _PassIcon = value; }
        }

        private uint _Sex;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint Sex {
            get { return _Sex; }
            set { _Sex = value; }
        }
        private uint _VipLevel; 
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"VipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; }
        }

        private uint _VipExp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"VipExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint VipExp
        {
            get { return _VipExp; }
            set { _VipExp = value; }
        }


        private uint _VipCard;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"VipCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint VipCard {
            get { return _VipCard; }
            set { _VipCard = value; }
        }

        /// <summary>
        /// Unsigned 32-bit varint: values up to 127 take one byte, and larger values take up to
        /// five bytes.
        /// </summary>
        private uint _VipTime;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"VipTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint VipTime {
            get { return _VipTime; }
            set { _VipTime = value; }
        }

        private uint _VipBoxCd;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"VipBoxCd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0U)]
        public uint VipBoxCd {
            get { return _VipBoxCd; }
            set { _VipBoxCd = value; }
        }

        /// <summary>
        /// 64-bit unsigned varint that is omitted when 0, unlike the required Id in field 1.
        /// </summary>
        private ulong _VipId;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"VipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0UL)]
        public ulong VipId
        {
            get { return _VipId; }
            set { _VipId = value; }
        }

        /// <summary>
        /// Explicit IExtensible member that creates the unknown-field store on first request and
        /// keeps it for later writes.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
