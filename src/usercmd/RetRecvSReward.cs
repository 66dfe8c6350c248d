/*
 * Has the same shape as RetAddSignin: a readonly list of ObjNode items sent as repeated field 1,
 * appended to in place on deserialization and written as nothing when empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd
{
	[Serializable, ProtoContract(Name="RetRecvSReward")]
	public class RetRecvSReward : IExtensible
	{
		private readonly List<ObjNode> _Objs = new List<ObjNode>();
		private IExtension extensionObject;

		[ProtoMember(1, Name="Objs", DataFormat=DataFormat.Default)]
		public List<ObjNode> Objs
		{
			get { return this._Objs; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
