/*
 * Carries sign-in state: required SigninNum and LeakNum counts, a CurDays list of ints, three
 * optional flags for the 7, 14 and 28 marks, and an optional FirstTime. Flags that are false and a
 * FirstTime of zero are omitted from the output, while both counts are always written. CurDays has
 * no setter, so decoded values are added to the existing list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd
{
	[Serializable, ProtoContract(Name="SigninInfo")]
	public class SigninInfo : IExtensible
	{
		private int _SigninNum;
		private int _LeakNum;
		private readonly List<int> _CurDays = new List<int>();
		private bool _Day7Award;
		private bool _Day14Award;
		private bool _Day28Award;
		private long _FirstTime;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="SigninNum", DataFormat=DataFormat.TwosComplement)]
		public int SigninNum
		{
			get { return this._SigninNum; }
			set { this._SigninNum = value; }
		}

		[ProtoMember(2, IsRequired=true, Name="LeakNum", DataFormat=DataFormat.TwosComplement)]
		public int LeakNum
		{
			get { return this._LeakNum; }
			set { this._LeakNum = value; }
		}

		/// <summary>
		/// Not packed, so each day is written with its own tag and varint: three days cost three
		/// tags, and a negative day takes ten bytes.
		/// </summary>
		[ProtoMember(3, Name="CurDays", DataFormat=DataFormat.TwosComplement)]
		public List<int> CurDays
		{
			get { return this._CurDays; }
		}

		/// <summary>
		/// A false flag equals the default and is left out; true is written as the one-byte varint
		/// 1.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="Day7Award", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool Day7Award
		{
			get { return this._Day7Award; }
			set { this._Day7Award = value; }
		}

		[ProtoMember(5, IsRequired = false, Name="Day14Award", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool Day14Award
		{
			get { return this._Day14Award; }
			set { this._Day14Award = value; }
		}

		[ProtoMember(6, IsRequired = false, Name="Day28Award", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(default(bool))]
		public bool Day28Award
		{
			get { return this._Day28Award; }
			set { this._Day28Award = value; }
		}
		
		[ProtoMember(7, IsRequired = false, Name="FirstTime", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(long))]
		public long FirstTime
		{
			get { return this._FirstTime; }
			set { this._FirstTime = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
