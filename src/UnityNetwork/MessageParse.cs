using System;
using System.IO;

namespace UnityNetwork
{
	/// <summary>
	/// The frame codec. All numbers are big-endian.
	/// TCP frame: 3-byte length (message id + body), 1-byte zip flag (1 = body is a zlib stream),
	/// 2-byte message id, body. UDP datagram: 2-byte packet index, 1-byte message id (battle
	/// number minus 256), body. The body is the protobuf message; a packet sent with a uid has
	/// the uid (8 bytes) in front of it. The client sends bodies unzipped.
	/// </summary>
	public class MessageParse
	{
		public MessageData curMessageData = new MessageData ();

		/// <summary>
		/// Decodes a received body (unzipping it first when zipped) as the table's type for the
		/// message number. A number with no type, or a body that does not decode, keeps the raw
		/// bytes.
		/// </summary>
		public NetPacketRecv Read (int msg, byte[] data, bool zipped)
		{
			if (zipped)
				data = Unzip (data);
			int msgNo = curMessageData.Resolve (msg);
			object body = data;
			Type type = MessageData.TypeOf (msgNo);
			if (type != null)
			{
				try
				{
					body = ProtoBuf.Meta.RuntimeTypeModel.Default.Deserialize (new MemoryStream (data), null, type);
				}
				catch (Exception e)
				{
					Debuger.LogError ("[NET] message " + msgNo + " does not decode: " + e.Message);
				}
			}
			return new NetPacketRecv (msgNo, body, curMessageData);
		}

		public static byte[] Write (NetPacketSend packet)
		{
			byte[] body = Body (packet);
			int len = body.Length + 2;
			byte[] frame = new byte[4 + len];
			frame[0] = (byte)(len >> 16);
			frame[1] = (byte)(len >> 8);
			frame[2] = (byte)len;
			frame[3] = 0;
			frame[4] = (byte)(packet.msgNo >> 8);
			frame[5] = (byte)packet.msgNo;
			Buffer.BlockCopy (body, 0, frame, 6, body.Length);
			return frame;
		}

		public static byte[] Write (NetPacketSend packet, int idx)
		{
			byte[] body = Body (packet);
			byte[] datagram = new byte[3 + body.Length];
			datagram[0] = (byte)(idx >> 8);
			datagram[1] = (byte)idx;
			datagram[2] = (byte)packet.msgNo;
			Buffer.BlockCopy (body, 0, datagram, 3, body.Length);
			return datagram;
		}

		private static byte[] Body (NetPacketSend packet)
		{
			MemoryStream ms = new MemoryStream ();
			if (packet.hasUid)
			{
				for (int i = 56; i >= 0; i -= 8)
					ms.WriteByte ((byte)(packet.uid >> i));
			}
			if (packet.obj != null)
				ProtoBuf.Meta.RuntimeTypeModel.Default.Serialize (ms, packet.obj);
			return ms.ToArray ();
		}

		private static byte[] Unzip (byte[] data)
		{
			zlib.ZInputStream zs = new zlib.ZInputStream (new MemoryStream (data));
			MemoryStream ms = new MemoryStream ();
			byte[] buf = new byte[4096];
			int n;
			while ((n = zs.read (buf, 0, buf.Length)) > 0)
				ms.Write (buf, 0, n);
			return ms.ToArray ();
		}
	}
}
