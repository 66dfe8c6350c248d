using System;
using System.Collections.Generic;

namespace UnityNetwork
{
	/// <summary>
	/// The one table of message numbers: each number the game sends or handles, the usercmd type of
	/// its body (for an HTTP request, the type of its reply), and per connection the handlers
	/// installed for them. The server stand-in uses the same numbers.
	///
	/// Numbers follow NetManager's ranges, 256 apart: team (TCP) from 0, battle from 256, chat from
	/// 512, chat forward from 768; HTTP requests from 1024. A TCP frame carries the whole number in
	/// two bytes; a UDP datagram carries battle messages only, in one byte, as the number minus 256.
	/// </summary>
	public class MessageData
	{
		public const int Team = 0;
		public const int Battle = 1 << 8;
		public const int Chat = 2 << 8;
		public const int ChatForward = 3 << 8;
		public const int Http = 4 << 8;

		// team server (TCP)
		public const int ClientHeartBeat = Team + 1;
		// battle server (UDP, or TCP)
		public const int MsgDeath = Battle + 1;
		// HTTP requests; the type is the reply's
		public const int ReqVipInfo = Http + 1;
		// lobby, login and social: team 10-99, battle 260-299, HTTP 1030-1099
		// media: HTTP 1100-1119
		// purchase and Facebook: HTTP 1120-1139
		// album, ladder, shop, spectator: team 100-119, battle 300-319, HTTP 1140-1199

		private static readonly Dictionary<int, Type> types = new Dictionary<int, Type>
		{
			{ ClientHeartBeat, typeof(usercmd.ClientHeartBeat) },
			{ MsgDeath, typeof(usercmd.MsgDeath) },
			{ ReqVipInfo, typeof(usercmd.RetVipInfo) },
			// lobby, login and social
			// media
			// purchase and Facebook
			// album, ladder, shop, spectator
		};

		/// <summary>
		/// The body type of a message number, or null when the table has none.
		/// </summary>
		public static Type TypeOf (int msgNo)
		{
			Type t;
			return types.TryGetValue (msgNo, out t) ? t : null;
		}

		private readonly Dictionary<int, Action<object>> handlers = new Dictionary<int, Action<object>> ();

		/// <summary>
		/// Installs (or replaces) this connection's handler for a message number.
		/// </summary>
		public void Register<T> (int msgNo, Action<T> handler)
		{
			lock (handlers)
			{
				handlers[msgNo] = o => handler ((T)o);
			}
		}

		/// <summary>
		/// The number a received id stands for: the id itself, unless only the battle number with
		/// that low byte has a handler here (a UDP datagram's one-byte id).
		/// </summary>
		public int Resolve (int msg)
		{
			lock (handlers)
			{
				if (!handlers.ContainsKey (msg) && msg < Battle && handlers.ContainsKey (msg + Battle))
					return msg + Battle;
			}
			return msg;
		}

		/// <summary>
		/// Runs the handler for msgNo with the decoded body; a number with no handler is dropped.
		/// </summary>
		public void Run (int msgNo, object body)
		{
			Action<object> h;
			lock (handlers)
			{
				handlers.TryGetValue (msgNo, out h);
			}
			if (h != null)
				h (body);
			else
				Debuger.Log ("[NET] no handler for message " + msgNo);
		}
	}
}
