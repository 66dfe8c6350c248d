/*
 * Holds a list of BanInfoMsg records as repeated protobuf field 1; each record has string and
 * numeric ids, an account, appearance, time, state and VIP values. The outer list is readonly and
 * is filled in place during deserialization. Each record always writes Id and ToId. Every optional
 * field is left out while it equals its declared default, so a record of zeros and empty strings
 * shrinks to its two required fields. Fields that neither level declares are kept in the extension
 * objects and written back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace usercmd
{
	[Serializable, ProtoContract(Name="RetBanInfoList")]
	public class RetBanInfoList : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// Readonly, so the serializer appends decoded records to this instance rather than
		/// replacing it; reading into an object that already holds records adds to them.
		/// </summary>
		private readonly List<RetBanInfoList.BanInfoMsg> _Data = new List<RetBanInfoList.BanInfoMsg>();
		[ProtoContract(Name="BanInfoMsg")]
		[Serializable]
		public class BanInfoMsg : IExtensible
		{
			/// <summary>
			/// Starts null, unlike Account and PassIcon, which start empty to match their
			/// DefaultValue of "".
			/// </summary>
			private string _Id;
			private ulong _ToId;
			private string _Account = string.Empty;
			private uint _Sex;
			private long _Time;
			private uint _State;
			private uint _Icon;
			private string _PassIcon = string.Empty;
			private uint _VipLevel;
			private uint _VipCard;
			private IExtension extensionObject;
			[ProtoMember(1, IsRequired=true, Name="Id", DataFormat=DataFormat.Default)]
			public string Id
			{
				get
				{
					return this._Id;
				}
				set
				{
					this._Id = value;
				}
			}
			/// <summary>
			/// Written as a plain varint: 300 takes two bytes, and each further seven bits of value
			/// adds one byte, up to ten bytes for the full ulong range.
			/// </summary>
			[ProtoMember(2, IsRequired=true, Name="ToId", DataFormat=DataFormat.TwosComplement)]
			public ulong ToId
			{
				get
				{
					return this._ToId;
				}
				set
				{
					this._ToId = value;
				}
			}
			[DefaultValue(""), ProtoMember(3, IsRequired=false, Name="Account", DataFormat=DataFormat.Default)]
			public string Account
			{
				get
				{
					return this._Account;
				}
				set
				{
					this._Account = value;
				}
			}
			[ProtoMember(4, IsRequired=false, Name="Sex", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
			public uint Sex
			{
				get
				{
					return this._Sex;
				}
				set
				{
					this._Sex = value;
				}
			}
			/// <summary>
			/// With TwosComplement and no zigzag, a negative Time is written as ten bytes; zero
			/// equals the default and is not written.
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
			[ProtoMember(6, IsRequired=false, Name="State", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
			public uint State
			{
				get
				{
					return this._State;
				}
				set
				{
					this._State = value;
				}
			}
			[ProtoMember(7, IsRequired=false, Name="Icon", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
			public uint Icon
			{
				get
				{
					return this._Icon;
				}
				set
				{
					this._Icon = value;
				}
			}
			[DefaultValue(""), ProtoMember(8, IsRequired=false, Name="PassIcon", DataFormat=DataFormat.Default)]
			public string PassIcon
			{
				get
				{
					return this._PassIcon;
				}
				set
				{
					this._PassIcon = value;
				}
			}
			[ProtoMember(9, IsRequired=false, Name="VipLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
			public uint VipLevel
			{
				get
				{
					return this._VipLevel;
				}
				set
				{
					this._VipLevel = value;
				}
			}
			[ProtoMember(10, IsRequired=false, Name="VipCard", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
			public uint VipCard
			{
				get
				{
					return this._VipCard;
				}
				set
				{
					this._VipCard = value;
				}
			}

			/// <summary>
			/// Lazily holds fields this contract does not declare, so a record that is read and
			/// rewritten keeps them; with createIfMissing false it can return null.
			/// </summary>
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}
		/// <summary>
		/// Not packed, so each record is written as its own length-prefixed field 1 entry, in list
		/// order.
		/// </summary>
		[ProtoMember(1, Name="Data", DataFormat=DataFormat.Default)]
		public List<RetBanInfoList.BanInfoMsg> Data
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
