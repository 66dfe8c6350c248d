/*
 * Carries a user record keyed by a required Uid, with required Level and Exp and seven optional
 * fields: audience count, URL string and time, two love counts, a report flag and a SoundId. Each
 * optional field is omitted from the output while it holds its default of zero, false or the empty
 * string it starts with. All fields except the string and the bool are unsigned varints, so a
 * value under 128 costs one byte after its tag.
 */
using System;
using ProtoBuf;

namespace usercmd
{
	[Serializable, ProtoContract(Name="SnsUserInfo")]
	public class SnsUserInfo : IExtensible
	{
		private ulong _Uid;
		private uint _Level;
		private uint _Exp;
		private uint _AudienceNum;
		/// <summary>
		/// Starts empty rather than null, so it matches DefaultValue("") and is not written until
		/// it is given text.
		/// </summary>
		private string _AudienceUrl = string.Empty;
		private uint _LoveNum;
		private uint _AudienceTime;
		private uint _LoveUseNum;
		/// <summary>
		/// Has the same type as the single field of IsReportMsg, but here it is optional and is
		/// omitted when false.
		/// </summary>
		private bool _IsReportMsg;
		private uint _SoundId;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="Uid", DataFormat=DataFormat.TwosComplement)]
		public ulong Uid
		{
			get { return this._Uid; }
			set { this._Uid = value; }
		}

		[ProtoMember(2, IsRequired=true, Name="Level", DataFormat=DataFormat.TwosComplement)]
		public uint Level
		{
			get { return this._Level; }
			set { this._Level = value; }
		}

		[ProtoMember(3, IsRequired=true, Name="Exp", DataFormat=DataFormat.TwosComplement)]
		public uint Exp
		{
			get { return this._Exp; }
			set { this._Exp = value; }
		}

		[ProtoMember(4, IsRequired = false, Name="AudienceNum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint AudienceNum
		{
			get { return this._AudienceNum; }
			set { this._AudienceNum = value; }
		}
		
		[ProtoMember(5, IsRequired = false, Name="AudienceUrl", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string AudienceUrl
		{
			get { return this._AudienceUrl; }
			set { this._AudienceUrl = value; }
		}
		
		[ProtoMember(6, IsRequired = false, Name="LoveNum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint LoveNum
		{
			get { return this._LoveNum; }
			set { this._LoveNum = value; }
		}
		
		[ProtoMember(7, IsRequired = false, Name="AudienceTime", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint AudienceTime
		{
			get { return this._AudienceTime; }
			set { this._AudienceTime = value; }
		}
		
		[ProtoMember(8, IsRequired = false, Name="LoveUseNum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint LoveUseNum
		{
			get { return this._LoveUseNum; }
			set { this._LoveUseNum = value; }
		}
		
		[ProtoMember(9, IsRequired = false, Name="IsReportMsg", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool IsReportMsg
		{
			get { return this._IsReportMsg; }
			set { this._IsReportMsg = value; }
		}
		
		[ProtoMember(10, IsRequired = false, Name="SoundId", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint SoundId
		{
			get { return this._SoundId; }
			set { this._SoundId = value; }
		}


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
