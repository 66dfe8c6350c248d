/*
 * Declares an outer message with no fields of its own, plus a nested logo record holding a Logo
 * string, a State value and an optional LogoId. Serializing the outer message writes only the
 * unknown fields it kept from an earlier read. The nested record is serialized on its own wherever
 * the logo type is used.
 */
using System;
using ProtoBuf;
namespace usercmd
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CorpLogoList")]
    public class CorpLogoList : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Record with its own field numbering, 1–3, and its own unknown-field store.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"logo")]
        public class logo : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Required with no initializer, so it is null until assigned or read.
            /// </summary>
            private string _Logo;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Logo", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Logo
            {
                get { return _Logo; }
                set { _Logo = value; }
            }

            /// <summary>
            /// Required, so a State of 0 is still written as a one-byte varint.
            /// </summary>
            private ulong _State;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong State
            {
                get { return _State; }
                set { _State = value; }
            }

            /// <summary>
            /// Optional: a LogoId of 0 is skipped on write, and a missing field reads as 0.
            /// </summary>
            private ulong _LogoId;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"LogoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0UL)]
            public ulong LogoId
            {
                get { return _LogoId; }
                set { _LogoId = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
