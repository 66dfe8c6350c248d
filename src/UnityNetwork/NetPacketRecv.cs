namespace UnityNetwork
{
	/// <summary>
	/// A received message, decoded: its number, its protobuf object (the raw body when the table
	/// has no type for the number) and, for UDP, the sender's packet index. exce() runs, on the
	/// caller's thread, the handler that the receiving connection's table holds for the number.
	/// </summary>
	public class NetPacketRecv
	{
		public int msgNo;
		public object body;
		public int idx;
		private MessageData data;

		public NetPacketRecv (int msgNo, object body, MessageData data)
		{
			this.msgNo = msgNo;
			this.body = body;
			this.data = data;
		}

		public void exce ()
		{
			data.Run (msgNo, body);
		}
	}
}
