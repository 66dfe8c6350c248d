/*
 * Runs a TCP connection to a server with one dedicated receive thread and one dedicated send
 * thread. Both threads start in the constructor and park on events until a connect completes.
 * Connect or IOSSocketClient starts an asynchronous connect; ConnectionCallback then allocates
 * receive buffers, sets _isConnected and wakes both threads. The receive thread cuts the byte
 * stream into framed messages, decodes them through curMessageParse and queues them in curNetPool,
 * while the send thread drains curNetPool's outgoing packets onto the socket. Close shares
 * lock(this) with the callback, drops the socket and clears _isConnected, so both threads go back
 * to waiting.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Text.RegularExpressions;

namespace UnityNetwork
{
	public class NetTCPClient
	{
		private Socket _socket;

		private Thread _sendThread;
		private Thread _recvThread;

		// 使用事件来激活线程
		private AutoResetEvent _sendEvent;
		private AutoResetEvent _recvEvent;

		/// <summary>
		/// recvBuf collects bytes across reads until a whole frame is present; recvStream holds
		/// only the latest Receive. Both are replaced on every successful connect and sized by the
		/// socket's receive buffer.
		/// </summary>
		private BytesStream recvBuf;
		private BytesStream recvStream;
		public NetPool curNetPool;
		
		public int _sendTimeout = 3;
		public int _revTimeout = 3;

		public MessageParse curMessageParse;

		/// <summary>
		/// Set true only in ConnectionCallback and cleared in Close. Both threads poll it to choose
		/// between working and waiting.
		/// </summary>
		private bool _isConnected;

		public NetTCPClient ()
		{
			CreateRecvThread ();
			CreateSendThread ();

			curNetPool = new NetPool ();
			curMessageParse = new MessageParse ();
			
			_isConnected = false;
		}

		public void CreateRecvThread ()
		{
			_recvEvent = new AutoResetEvent (false);
			_recvThread = new Thread (this.OnReceiveData);
			// This is a foreground thread, so it keeps the process running until Free aborts it.
			_recvThread.IsBackground = false;
			_recvThread.Priority = System.Threading.ThreadPriority.AboveNormal;
			_recvThread.Start ();
		}

		public void CreateSendThread ()
		{
			_sendEvent = new AutoResetEvent (false);
			_sendThread = new Thread (this.onSendData);
			_sendThread.IsBackground = false;
			_sendThread.Priority = System.Threading.ThreadPriority.AboveNormal;
			_sendThread.Start ();
		}
		
		public bool isConnected
		{
			get
			{
				if (_socket == null ||
				    !_socket.Connected ||
				    !_isConnected)
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>A connect is under way: it has a socket and has not ended yet.</summary>
		public bool isConnecting
		{
			get { return _socket != null && !_isConnected; }
		}
		
		/// <summary>
		/// 同步连接服务器
		/// </summary>
		public bool Connect (string ip, int port)
		{
			// Returns true as soon as the connect is started. Success or failure is settled later
			// in ConnectionCallback, so callers must poll isConnected.
			if (_socket != null && _socket.Connected)
			{
				return true;
			}

			// If an earlier connect is still pending, replacing _socket here makes that earlier
			// callback see a different _socket and close its own socket.
			_socket = new Socket (AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ip), port);
			_socket.BeginConnect(ep, ConnectionCallback, _socket);
			return true;
		}

		/// <summary>
		/// 连结成功回调
		/// </summary>
		private void ConnectionCallback (IAsyncResult ar)
		{
			// Only the current socket is completed: a connect that a later Connect replaced, or
			// one that failed, ends here quietly.
			Socket socket = (Socket)ar.AsyncState;
			lock(this)
			{
				try
				{
					// A failed connect throws here. The exception is swallowed and the socket's
					// Connected flag decides what happens next.
					socket.EndConnect (ar);
				}
				catch (Exception)
				{
				}
				if (socket != _socket || !socket.Connected)
				{
					socket.Close ();
					if (socket == _socket)
						_socket = null;
					return;
				}
			}
			curNetPool.CleanAll ();
			Debuger.Log("link ok");

			// An aborted thread cannot be restarted, so a new thread is created in its place.
			if (_recvThread.ThreadState == ThreadState.Aborted)
			{
				_recvThread.Abort ();
				CreateRecvThread ();
			}
			if (_sendThread.ThreadState == ThreadState.Aborted)
			{
				_sendThread.Abort ();
				CreateSendThread ();
			}
			
			recvBuf = new BytesStream(_socket.ReceiveBufferSize);
			recvStream = new BytesStream(_socket.ReceiveBufferSize);
			// Set once the buffers are new: the receive thread must not start on the old ones.
			_isConnected = true;

			// Each AutoResetEvent releases one waiting thread. A thread that was not waiting keeps
			// the signal and passes its next WaitOne at once.
			_recvEvent.Set ();
			_sendEvent.Set ();
		}

		/// <summary>
		/// 线程取服务器数据
		/// </summary>
		private void OnReceiveData ()
		{
			while (true)
			{
				if (_isConnected)
				{
					recvNetData();
				}
				else
				{
					_recvEvent.WaitOne();
				}
			}
		}

		private void recvNetData()
		{
			// Reads _socket once, so a Close on another thread cannot swap it between the check
			// and the Receive.
			Socket socket = _socket;
			if (socket == null || ! socket.Connected)
			{
				Close (socket);
				return;
			}

			try
			{
				recvStream.Clear();
				// Blocks until data arrives. A result of zero bytes means the peer closed the
				// connection.
				int len = socket.Receive(recvStream.Buf);
				if (len <= 0)
				{
					Close(socket);
					return;
				}
				recvStream.Used = len;
				recvBuf.Append(recvStream);

				// Each frame has a 4-byte header, a 3-byte length then a 1-byte compressed flag,
				// followed by msgLen bytes: a 2-byte message id and msgLen-2 bytes of body.
				// Example: a header giving length 10 needs 10 more bytes; with only 6 available,
				// the header is unread and the loop waits for the next Receive.
				while (recvBuf.bytesAvailable > 4 && _socket != null)
				{
					int msgLen = recvBuf.ReadInt24();
					bool zipped = recvBuf.ReadByte() > 0;
					// A length under 2 cannot hold the message id, so the stream is treated as
					// broken and the connection is dropped.
					if (msgLen < 2)
					{
						Close(socket);
						return;
					}
					if (recvBuf.bytesAvailable >= msgLen)
					{
						int msg = recvBuf.ReadInt16();
						NetPacketRecv data = curMessageParse.Read(msg, recvBuf.ReadBytes(msgLen - 2), zipped);

						curNetPool.AddRecvPacket(data);
						NetSurveyMgr.Instance.OnReciveMsg(NetSurveyItemType.Tcp, msg, msgLen);
                    
						// Once every byte has been consumed, the buffer starts over.
						if (recvBuf.bytesAvailable == 0)
						{
							recvBuf.Clear();
						}
					}
					else
					{
						// Rewinds over the 4 header bytes so that a later pass rereads this frame
						// whole.
						recvBuf.Pos -= 4;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// Any read or decode error ends this connection; the thread then goes back to
				// waiting.
				Close(socket);
				return;
			}
		}

		/// <summary>
		/// Lets the caller read on its own thread, once per call, while the receive thread is
		/// aborted but the connection is still marked open.
		/// </summary>
		public void StandbyReceiveUpdate()
		{
			if(_isConnected && 
			   _recvThread.ThreadState == System.Threading.ThreadState.Aborted)
			{
				recvNetData();
			}
		}

		/// <summary>
		/// 线程发送客户端数据
		/// </summary>
		private void onSendData ()
		{
			while (true)
			{
				if (_isConnected && 
				    _recvThread.ThreadState != System.Threading.ThreadState.Aborted)
				{
					// Blocks until curNetPool signals new outgoing packets, then sends every
					// queued packet before waiting again.
					curNetPool.sendEvent.WaitOne();
                    
					Socket socket = _socket;
					if(socket == null || !socket.Connected)
					{
						Close ();
						continue;
					}
					NetPacketSend msg;
					try
					{
						while((msg = curNetPool.GetSendPacket()) != null)
						{
							// A null result from Write skips that packet.
							byte[] data = MessageParse.Write(msg);
							if(data != null)
							{
								socket.Send(data);
							}
						}
					}
					catch (Exception)
					{
						// A close during Send ends this connection, not the send thread.
						Close (socket);
					}
				}
				else
				{
					_sendEvent.WaitOne();
				}
			}
		}

		private void print (byte[] data)
		{
			string str = string.Empty;
			int num = 0;
			while (num < data.Length)
			{
				for (int k = 0; k < 5; k++)
				{
					if (num < data.Length)
					{
						str = str + data [num] + "\t";
					}
					else
					{
						break;
					}
					num++;
				}
				str += "\n";
			}
		}

		public void retry()
		{
		}
		
		/// <summary>
		/// 关闭Socket
		/// </summary>
		public void Close ()
		{
			Close (_socket);
		}

		/// <summary>
		/// Closes socket if it is still the current one: a thread left reading a replaced socket
		/// leaves the new connection open.
		/// </summary>
		private void Close (Socket socket)
		{
			// Shares the lock with ConnectionCallback, so a completing connect and a close cannot
			// interleave.
			lock(this)
			{
				if(_isConnected && socket == _socket)
				{
					_isConnected = false;
					if(_socket!=null)
					{
						_socket.Close();	
					}
					_socket = null;
				}
			}
		}

		/// <summary>
		/// 中断线程
		/// </summary>
		public void Free ()
		{
			// Abort ends both thread loops, and then the socket is closed.
			if (_sendThread != null)
			{
				_sendThread.Abort ();
			}
			if (_recvThread != null)
			{
				_recvThread.Abort ();
			}
			Close ();
		}

		/// <summary>
		/// 重启通讯
		/// </summary>
		internal void ReSet ()
		{
			// Close clears _isConnected, so the woken threads find no connection and return to
			// waiting on their events.
			Close ();        
			if (_sendThread != null && !_sendThread.IsAlive)
			{
				curNetPool.sendEvent.Set ();
			}
			_recvEvent.Set ();
			_sendEvent.Set();
      
		}

		public static string GetIPv6(string mHost, string mPort)
		{
			// Appends the marker "&&ipv4" to the host. getIPType splits on "&&" and switches to
			// IPv6 only when the part after the marker reads "ipv6".
			return mHost + "&&ipv4";
		}

		/// <summary>
		/// Defaults to IPv4 and the given address; any exception from the lookup is logged and
		/// these defaults are kept. With GetIPv6 as written, a host h becomes "h&amp;&amp;ipv4",
		/// which splits into h and "ipv4", so the family stays InterNetwork.
		/// </summary>
		private void getIPType(String serverIp, int serverPorts,out String newServerIp, out AddressFamily mIPType)
		{
			mIPType = AddressFamily.InterNetwork;
			newServerIp = serverIp;
			try
			{
				String mIPv6 = GetIPv6(serverIp,serverPorts.ToString());
				if (!String.IsNullOrEmpty(mIPv6))
				{
					String[] m_StrTemp = System.Text.RegularExpressions.Regex.Split(mIPv6, "&&");
					if (m_StrTemp != null && m_StrTemp.Length >= 2)
					{
						String IPType = m_StrTemp[1];
						if (IPType == "ipv6")
						{
							newServerIp = m_StrTemp[0];
							mIPType = AddressFamily.InterNetworkV6;
						}
					}
				}
			}
			catch (Exception e){
				Debuger.Log("GetIPv6 error:" + e);
			}
		}
		//IOS 版本链接方法
		public void IOSSocketClient(String serverIp,int serverPorts)  
		{  			
			string newServerIp = string.Empty;
			AddressFamily mIPType = AddressFamily.InterNetwork;
			getIPType(serverIp,serverPorts, out newServerIp, out mIPType);
			if(!string.IsNullOrEmpty(newServerIp))
				serverIp = newServerIp;
			//--------Start:根据IP类型 New Socket
			_socket = new Socket(mIPType, SocketType.Stream, ProtocolType.Tcp);  
			IPEndPoint ep = new IPEndPoint(IPAddress.Parse(serverIp), serverPorts);
			_socket.BeginConnect(ep, ConnectionCallback, _socket);
			Debuger.Log("Socket AddressFamily :" + mIPType.ToString()+ "ServerIp:"+serverIp);
		}
	}
}
