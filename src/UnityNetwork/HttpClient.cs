// HTTP request form:
//   POST <url>, Content-Type application/x-www-form-urlencoded, body msg=<message number>&a0=..&a1=..
//   (the arguments in order, each ToString(), URL-escaped); a request made with login carries the
//   header Cookie: <SelfCookie["Cookie"]>.
//   Reply: 200 with the protobuf message as the body; the header "X-Ret: error" marks the body as
//   the error type (usercmd.RetErrorMsg) instead of the reply. A Set-Cookie header is kept in
//   SelfCookie["Cookie"] as name=value.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityNetwork
{
	/// <summary>
	/// One HTTP request: it runs on a worker thread and its callback runs on the main thread
	/// (through Loom).
	/// </summary>
	public class HttpClient
	{
		public static Dictionary<string, string> SelfCookie = new Dictionary<string, string> ();
		// The threads of the requests in flight; after Quit no request is sent.
		private static readonly List<Thread> inFlight = new List<Thread> ();
		private static bool quitting;

		public string url;
		public string typeName;
		// needLoading: NetManager's load start/over hooks are raised around the request;
		// needReconnect: its connect-error hook is raised when the request fails.
		public bool needLoading;
		public bool needReconnect;

		public static HttpClient New (string url, string typeName, bool needLoading, bool needReconnect)
		{
			HttpClient client = new HttpClient ();
			client.url = url;
			client.typeName = typeName;
			client.needLoading = needLoading;
			client.needReconnect = needReconnect;
			return client;
		}

		public bool Request<T, ErrType> (int msg, Action<T, ErrType> callBack, params object[] args)
		{
			return Post (msg, args, true, ReplyOf (callBack));
		}

		public bool Request<T> (int msg, Action<T> callBack, params object[] args)
		{
			return Post (msg, args, true, ReplyOf (callBack));
		}

		public bool RequestNoLogin<T, ErrType> (int msg, Action<T, ErrType> callBack, params object[] args)
		{
			return Post (msg, args, false, ReplyOf (callBack));
		}

		public bool RequestNoLogin<T> (int msg, Action<T> callBack, params object[] args)
		{
			return Post (msg, args, false, ReplyOf (callBack));
		}

		/// <summary>
		/// A reply or an error body goes to callBack(reply, null) or callBack(null, error).
		/// </summary>
		private static Action<byte[], bool> ReplyOf<T, ErrType> (Action<T, ErrType> callBack)
		{
			return (body, isError) =>
			{
				if (isError)
					callBack (default(T), ErrorOf<ErrType> (body));
				else
					callBack (Decode<T> (body), default(ErrType));
			};
		}

		/// <summary>
		/// The only reply type is the error type: either body decodes as T.
		/// </summary>
		private static Action<byte[], bool> ReplyOf<T> (Action<T> callBack)
		{
			return (body, isError) => callBack (isError ? ErrorOf<T> (body) : Decode<T> (body));
		}

		/// <summary>
		/// Decodes an error reply and hands it to NetManager's error hook.
		/// </summary>
		private static T ErrorOf<T> (byte[] body)
		{
			T err = Decode<T> (body);
			if (NetManager.instance.OnHttpMsgErrCallBack != null)
				NetManager.instance.OnHttpMsgErrCallBack (err);
			return err;
		}

		private static T Decode<T> (byte[] body)
		{
			return (T)ProtoBuf.Meta.RuntimeTypeModel.Default.Deserialize (new MemoryStream (body), null, typeof(T));
		}

		private bool Post (int msg, object[] args, bool login, Action<byte[], bool> onReply)
		{
			StringBuilder form = new StringBuilder ("msg=" + msg);
			for (int i = 0; args != null && i < args.Length; i++)
				form.Append ("&a" + i + "=" + Uri.EscapeDataString (args[i] == null ? "" : args[i].ToString ()));
			string cookie = null;
			if (login)
				SelfCookie.TryGetValue ("Cookie", out cookie);

			// Loom is made on the main thread, before the worker needs it.
			Loom.Initialize ();
			if (needLoading && NetManager.instance.OnHttpMsgLoadStart != null)
				NetManager.instance.OnHttpMsgLoadStart ();
			// A foreground thread, so that quit waits for it (Quit): the runtime aborts background threads
			// at exit, and an abort while a request is starting can crash it.
			new Thread (() => Send (msg, form.ToString (), cookie, onReply)) { IsBackground = false, Name = "HTTP" }.Start ();
			return true;
		}

		/// <summary>
		/// At quit: waits up to 3 s for the requests in flight; one still waiting then no longer keeps
		/// the process alive.
		/// </summary>
		public static void Quit ()
		{
			Thread[] threads;
			lock (inFlight)
			{
				quitting = true;
				threads = inFlight.ToArray ();
			}
			DateTime end = DateTime.Now.AddSeconds (3);
			foreach (Thread t in threads)
				if (!t.Join (Math.Max (0, (int)(end - DateTime.Now).TotalMilliseconds)))
					t.IsBackground = true;
		}

		private void Send (int msg, string form, string cookie, Action<byte[], bool> onReply)
		{
			lock (inFlight)
			{
				if (quitting)
					return;
				inFlight.Add (Thread.CurrentThread);
			}
			try
			{
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create (url);
				req.Method = "POST";
				req.ContentType = "application/x-www-form-urlencoded";
				if (!string.IsNullOrEmpty (cookie))
					req.Headers["Cookie"] = cookie;
				byte[] data = Encoding.UTF8.GetBytes (form);
				req.ContentLength = data.Length;
				using (Stream s = req.GetRequestStream ())
					s.Write (data, 0, data.Length);

				using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse ())
				{
					MemoryStream body = new MemoryStream ();
					resp.GetResponseStream ().CopyTo (body);
					bool isError = resp.Headers["X-Ret"] == "error";
					string setCookie = resp.Headers["Set-Cookie"];
					Loom.QueueOnMainThread (() =>
					{
						LoadOver ();
						if (!string.IsNullOrEmpty (setCookie))
							SelfCookie["Cookie"] = setCookie.Split (';')[0].Trim ();
						onReply (body.ToArray (), isError);
					});
				}
			}
			catch (Exception e)
			{
				Debuger.LogError ("[HTTP] " + typeName + " request " + msg + " to " + url + " failed: " + e.Message);
				Loom.QueueOnMainThread (() =>
				{
					LoadOver ();
					if (needReconnect && NetManager.instance.OnHttpMsgConnectErrCallBack != null)
						NetManager.instance.OnHttpMsgConnectErrCallBack (e.Message);
				});
			}
			finally
			{
				lock (inFlight)
					inFlight.Remove (Thread.CurrentThread);
			}
		}

		private void LoadOver ()
		{
			if (needLoading && NetManager.instance.OnHttpMsgLoadOver != null)
				NetManager.instance.OnHttpMsgLoadOver ();
		}
	}
}
