using System;

namespace UnityNetwork
{
	/// <summary>
	/// A byte buffer with a read cursor: Buf holds the bytes, Used counts the valid ones and Pos is
	/// where the next read starts. Numbers are read big-endian (network order), as the servers
	/// write them.
	/// </summary>
	public class BytesStream
	{
		public byte[] Buf;
		public int Used;
		public int Pos;

		public BytesStream (int size)
		{
			Buf = new byte[size];
		}

		public int bytesAvailable
		{
			get { return Used - Pos; }
		}

		public void Clear ()
		{
			Used = 0;
			Pos = 0;
		}

		/// <summary>
		/// Adds other's unread bytes after this stream's unread bytes. The unread bytes are first
		/// moved to the front, and Buf grows when they do not fit.
		/// </summary>
		public void Append (BytesStream other)
		{
			int left = bytesAvailable;
			int add = other.bytesAvailable;
			if (Pos > 0)
			{
				Buffer.BlockCopy (Buf, Pos, Buf, 0, left);
				Pos = 0;
				Used = left;
			}
			if (left + add > Buf.Length)
			{
				byte[] bigger = new byte[Math.Max (left + add, Buf.Length * 2)];
				Buffer.BlockCopy (Buf, 0, bigger, 0, left);
				Buf = bigger;
			}
			Buffer.BlockCopy (other.Buf, other.Pos, Buf, Used, add);
			Used += add;
		}

		public int ReadByte ()
		{
			return Buf[Pos++];
		}

		public int ReadInt16 ()
		{
			int v = (Buf[Pos] << 8) | Buf[Pos + 1];
			Pos += 2;
			return v;
		}

		public int ReadInt24 ()
		{
			int v = (Buf[Pos] << 16) | (Buf[Pos + 1] << 8) | Buf[Pos + 2];
			Pos += 3;
			return v;
		}

		public byte[] ReadBytes (int len)
		{
			byte[] ret = new byte[len];
			Buffer.BlockCopy (Buf, Pos, ret, 0, len);
			Pos += len;
			return ret;
		}
	}
}
