/*
 * Wraps a list of ObjNode entries as repeated protobuf field 1. The list is created once and has
 * no setter, so deserializing adds items into it, and an empty list writes nothing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace usercmd
{
	[Serializable, ProtoContract(Name="RetAddSignin")]
	public class RetAddSignin : IExtensible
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
