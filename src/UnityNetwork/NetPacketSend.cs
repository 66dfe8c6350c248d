namespace UnityNetwork
{
	/// <summary>
	/// An outgoing message: its number and its protobuf object. A packet made with a uid carries
	/// it (8 bytes, big-endian) in front of the protobuf body: the user the message is for.
	/// </summary>
	public class NetPacketSend
	{
		public int msgNo;
		public object obj;
		public bool hasUid;
		public ulong uid;

		public NetPacketSend (int msgNo, object obj)
		{
			this.msgNo = msgNo;
			this.obj = obj;
		}

		public NetPacketSend (int msgNo, object obj, ulong uid) : this (msgNo, obj)
		{
			this.hasUid = true;
			this.uid = uid;
		}
	}
}
