/*
 * Reports a season change: old season, level and scores next to new level and scores, plus
 * optional EMoney, Medal and IconBox counts and an optional nested RetCorpSeason. The five old and
 * new fields are required and are written even at zero. The three counts are dropped from the
 * output when they are zero. CorpSeason is written as a length-prefixed submessage only when it is
 * not null, and it stays null after reading a message that lacks field 9.
 */
using System;
using ProtoBuf;

namespace usercmd
{
	[Serializable, ProtoContract(Name="RetCheckSeason")]
	public class RetCheckSeason : IExtensible
	{
		private uint _OldSeason;
		private uint _OldLevel;
		private uint _OldScores;
		private uint _NewLevel;
		private uint _NewScores;
		private uint _EMoney;
		private uint _Medal;
		private uint _IconBox;
		/// <summary>
		/// Null by default; field 9 is emitted only after an instance is assigned.
		/// </summary>
		private RetCorpSeason _CorpSeason;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="OldSeason", DataFormat=DataFormat.TwosComplement)]
		public uint OldSeason
		{
			get { return this._OldSeason; }
			set { this._OldSeason = value; }
		}

        [ProtoMember(2, IsRequired = true, Name = "OldLevel", DataFormat = DataFormat.TwosComplement)]
		public uint OldLevel
		{
			get { return this._OldLevel; }
			set { this._OldLevel = value; }
		}

		[ProtoMember(3, IsRequired=true, Name="OldScores", DataFormat=DataFormat.TwosComplement)]
		public uint OldScores
		{
			get { return this._OldScores; }
			set { this._OldScores = value; }
		}

		[ProtoMember(4, IsRequired=true, Name="NewLevel", DataFormat=DataFormat.TwosComplement)]
		public uint NewLevel
		{
			get { return this._NewLevel; }
			set { this._NewLevel = value; }
		}

		[ProtoMember(5, IsRequired=true, Name="NewScores", DataFormat=DataFormat.TwosComplement)]
		public uint NewScores
		{
			get { return this._NewScores; }
			set { this._NewScores = value; }
		}
		
		/// <summary>
		/// Zero matches the declared default, so a zero EMoney is not written, and a reader that
		/// finds no field 6 leaves it at zero.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="EMoney", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint EMoney
		{
			get { return this._EMoney; }
			set { this._EMoney = value; }
		}
		
		[ProtoMember(7, IsRequired = false, Name="Medal", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint Medal
		{
			get { return this._Medal; }
			set { this._Medal = value; }
		}
		
		[ProtoMember(8, IsRequired = false, Name="IconBox", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint IconBox
		{
			get { return this._IconBox; }
			set { this._IconBox = value; }
		}
		
		[ProtoMember(9, IsRequired = false, Name="CorpSeason", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RetCorpSeason CorpSeason
		{
			get { return this._CorpSeason; }
			set { this._CorpSeason = value; }
		}


		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
