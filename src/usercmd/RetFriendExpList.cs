/*
 * Returns a list of FriendExpInfo entries as repeated protobuf field 1; each entry pairs a
 * required numeric Uid and Exp with an optional Account string. Account starts as an empty string
 * and is written only when it differs from that. The outer list is readonly, and decoded entries
 * are added to it in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace usercmd
{
	[Serializable, ProtoContract(Name="RetFriendExpList")]
	public class RetFriendExpList : IExtensible
	{
		private readonly List<RetFriendExpList.FriendExpInfo> _Data = new List<RetFriendExpList.FriendExpInfo>();
		[ProtoContract(Name="FriendExpInfo")]
		[Serializable]
		public class FriendExpInfo : IExtensible
		{
			private ulong _Uid;
			private string _Account = string.Empty;
			private uint _Exp;
			private IExtension extensionObject;
			[ProtoMember(1, IsRequired=true, Name="Uid", DataFormat=DataFormat.TwosComplement)]
			public ulong Uid
			{
				get
				{
					return this._Uid;
				}
				set
				{
					this._Uid = value;
				}
			}
			[DefaultValue(""), ProtoMember(2, IsRequired=false, Name="Account", DataFormat=DataFormat.Default)]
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
			/// <summary>
			/// Tag 3 is required while tag 2 is optional, so every written entry holds fields 1 and
			/// 3, even when Exp is zero.
			/// </summary>
			[ProtoMember(3, IsRequired=true, Name="Exp", DataFormat=DataFormat.TwosComplement)]
			public uint Exp
			{
				get
				{
					return this._Exp;
				}
				set
				{
					this._Exp = value;
				}
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}
		private IExtension extensionObject;
		[ProtoMember(1, Name="Data", DataFormat=DataFormat.Default)]
		public List<RetFriendExpList.FriendExpInfo> Data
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
