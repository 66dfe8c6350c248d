using System.Collections.Generic;
using System.Threading;

namespace UnityNetwork
{
	/// <summary>
	/// The queues between a connection's worker threads and the main thread: the receive thread
	/// adds decoded packets that the main thread takes, the main thread adds packets that the
	/// send thread takes once sendEvent is set.
	/// </summary>
	public class NetPool
	{
		public AutoResetEvent sendEvent = new AutoResetEvent (false);

		private Queue<NetPacketRecv> recvPackets = new Queue<NetPacketRecv> ();
		private Queue<NetPacketSend> sendPackets = new Queue<NetPacketSend> ();

		public void CleanAll ()
		{
			lock (recvPackets)
			{
				recvPackets.Clear ();
			}
			lock (sendPackets)
			{
				sendPackets.Clear ();
			}
		}

		public void AddRecvPacket (NetPacketRecv packet)
		{
			lock (recvPackets)
			{
				recvPackets.Enqueue (packet);
			}
		}

		/// <summary>
		/// The oldest received packet, or null when there is none.
		/// </summary>
		public NetPacketRecv GetRecvPacket ()
		{
			lock (recvPackets)
			{
				return recvPackets.Count > 0 ? recvPackets.Dequeue () : null;
			}
		}

		public void AddSendPacket (int msgNo, object obj)
		{
			AddSendPacket (new NetPacketSend (msgNo, obj));
		}

		public void AddSendPacket (int msgNo, object obj, ulong uid)
		{
			AddSendPacket (new NetPacketSend (msgNo, obj, uid));
		}

		private void AddSendPacket (NetPacketSend packet)
		{
			lock (sendPackets)
			{
				sendPackets.Enqueue (packet);
			}
			sendEvent.Set ();
		}

		/// <summary>
		/// The oldest packet waiting to be sent, or null when there is none.
		/// </summary>
		public NetPacketSend GetSendPacket ()
		{
			lock (sendPackets)
			{
				return sendPackets.Count > 0 ? sendPackets.Dequeue () : null;
			}
		}
	}
}
