/*
 * Carries the submessage that RetCheckSeason nests as CorpSeason. Old season, level and cup, new
 * level and cup, and CorpId are all required and are written even when zero. Optional Emoney and
 * MushroomNum counts are omitted when zero. All values are unsigned varints, so a value under 128
 * costs one byte after its tag.
 */
using System;
using ProtoBuf;

namespace usercmd
{
	[Serializable, ProtoContract(Name="RetCorpSeason")]
	public class RetCorpSeason : IExtensible
	{
		private uint _OldSeason;
		private uint _OldLevel;
		private uint _OldCup;
		private uint _NewLevel;
		private uint _NewCup;
		/// <summary>
		/// A ulong varint: ids at or above 2^63 still encode, but they take the full ten bytes.
		/// </summary>
		private ulong _CorpId;
		private uint _Emoney;
		private uint _MushroomNum;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="OldSeason", DataFormat=DataFormat.TwosComplement)]
		public uint OldSeason
		{
			get { return this._OldSeason; }
			set { this._OldSeason = value; }
		}

		[ProtoMember(2, IsRequired=true, Name="OldLevel", DataFormat=DataFormat.TwosComplement)]
		public uint OldLevel
		{
			get { return this._OldLevel; }
			set { this._OldLevel = value; }
		}

		[ProtoMember(3, IsRequired=true, Name="OldCup", DataFormat=DataFormat.TwosComplement)]
		public uint OldCup
		{
			get { return this._OldCup; }
			set { this._OldCup = value; }
		}

		[ProtoMember(4, IsRequired=true, Name="NewLevel", DataFormat=DataFormat.TwosComplement)]
		public uint NewLevel
		{
			get { return this._NewLevel; }
			set { this._NewLevel = value; }
		}

		[ProtoMember(5, IsRequired=true, Name="NewCup", DataFormat=DataFormat.TwosComplement)]
		public uint NewCup
		{
			get { return this._NewCup; }
			set { this._NewCup = value; }
		}

		[ProtoMember(6, IsRequired=true, Name="CorpId", DataFormat=DataFormat.TwosComplement)]
		public ulong CorpId
		{
			get { return this._CorpId; }
			set { this._CorpId = value; }
		}
		
		/// <summary>
		/// Spelled Emoney here and EMoney in RetCheckSeason; only the tag number matters in the
		/// binary protobuf format.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name="Emoney", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint Emoney
		{
			get { return this._Emoney; }
			set { this._Emoney = value; }
		}
		
		[ProtoMember(8, IsRequired = false, Name="MushroomNum", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint MushroomNum
		{
			get { return this._MushroomNum; }
			set { this._MushroomNum = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
