/*
 * Carries one boolean result, Ret, as protobuf field 1. Because Ret is required, protobuf-net
 * writes it even when it is false, so a serialized message is never empty.
 */
using System;
using ProtoBuf;

namespace usercmd
{
	[Serializable, ProtoContract(Name="IsReportMsg")]
	public class IsReportMsg : IExtensible
	{
		private bool _Ret;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="Ret", DataFormat=DataFormat.Default)]
		public bool Ret
		{
			get { return this._Ret; }
			set { this._Ret = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
