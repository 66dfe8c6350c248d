/*
 * Reports a Level, Scores and a signed Num count, all optional protobuf fields that are left out
 * when zero. An all-zero message with no extension data therefore serializes to no bytes.
 */
using System;
using ProtoBuf;

namespace usercmd
{
	[Serializable, ProtoContract(Name="RetLevelTotalNum")]
	public class RetLevelTotalNum : IExtensible
	{
		private uint _Level;
		private uint _Scores;
		private int _Num;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="Level", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint Level
		{
			get { return this._Level; }
			set { this._Level = value; }
		}
		
		[ProtoMember(2, IsRequired = false, Name="Scores", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint Scores
		{
			get { return this._Scores; }
			set { this._Scores = value; }
		}
		
		/// <summary>
		/// Num is signed but uses TwosComplement rather than ZigZag, so -1 is written as a ten-byte
		/// varint while 1 takes one byte.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="Num", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int Num
		{
			get { return this._Num; }
			set { this._Num = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
