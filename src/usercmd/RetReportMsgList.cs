/*
 * Returns a list of ReportMsg entries as repeated protobuf field 1. Each entry has two required
 * numeric classifiers (RClass, Rtype), a required string RId, and optional Reason text and Time.
 * Reason starts empty and Time starts at zero, and each is skipped in the output while it equals
 * that default. The outer list is readonly, and decoded entries are appended to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace usercmd
{
	[Serializable, ProtoContract(Name="RetReportMsgList")]
	public class RetReportMsgList : IExtensible
	{
		private readonly List<RetReportMsgList.ReportMsg> _Data = new List<RetReportMsgList.ReportMsg>();
		[ProtoContract(Name="ReportMsg")]
		[Serializable]
		public class ReportMsg : IExtensible
		{
			private uint _RClass;
			private uint _Rtype;
			/// <summary>
			/// Starts null, unlike Reason, which starts empty to match its DefaultValue.
			/// </summary>
			private string _RId;
			private string _Reason = string.Empty;
			private long _Time;
			private IExtension extensionObject;
			[ProtoMember(1, IsRequired=true, Name="RClass", DataFormat=DataFormat.TwosComplement)]
			public uint RClass
			{
				get
				{
					return this._RClass;
				}
				set
				{
					this._RClass = value;
				}
			}
			[ProtoMember(2, IsRequired=true, Name="Rtype", DataFormat=DataFormat.TwosComplement)]
			public uint Rtype
			{
				get
				{
					return this._Rtype;
				}
				set
				{
					this._Rtype = value;
				}
			}
			[ProtoMember(3, IsRequired=true, Name="RId", DataFormat=DataFormat.Default)]
			public string RId
			{
				get
				{
					return this._RId;
				}
				set
				{
					this._RId = value;
				}
			}
			[DefaultValue(""), ProtoMember(4, IsRequired=false, Name="Reason", DataFormat=DataFormat.Default)]
			public string Reason
			{
				get
				{
					return this._Reason;
				}
				set
				{
					this._Reason = value;
				}
			}
			/// <summary>
			/// A negative Time takes ten bytes under TwosComplement; a zero Time is not written.
			/// </summary>
			[ProtoMember(5, IsRequired=false, Name="Time", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
			public long Time
			{
				get
				{
					return this._Time;
				}
				set
				{
					this._Time = value;
				}
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}
		private IExtension extensionObject;
		[ProtoMember(1, Name="Data", DataFormat=DataFormat.Default)]
		public List<RetReportMsgList.ReportMsg> Data
		{
			get
			{
				return this._Data;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
