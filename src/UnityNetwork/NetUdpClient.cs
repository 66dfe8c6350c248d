/*
 * Runs a UDP exchange with a server using a background receive thread and a background send
 * thread. Both threads park on events until Connect binds a local port. Send queues packets and
 * signals sendEvent; the send thread stamps each packet with a rising sequence number and sends it
 * to the remote address. The receive thread decodes each datagram's sequence number and message id
 * and keeps pending packets sorted highest number first. Update, called from the caller's loop,
 * runs only that first packet. The two pools are shared across threads and are only touched under
 * their own locks.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Threading;


namespace UnityNetwork
{
    public class NetUdpClient
    {
        private UdpClient _socket = null;
        /// <summary>
        /// msgSendIdx counts sent packets and is reset to 0 by Connect, so the first packet after a
        /// connect carries 1.
        /// </summary>
        private int msgRecvIdx;
        private int msgSendIdx;
        /// <summary>
        /// Each Receive overwrites local_addr with the sender's endpoint. remote_addr is where
        /// every send goes.
        /// </summary>
        private IPEndPoint local_addr;
        private IPEndPoint remote_addr;

        private Thread _sendThread;
        private Thread _recvThread;

        //使用事件来激活线程
        private AutoResetEvent _sendEvent;
        private AutoResetEvent _recvEvent;
        //新发送event
        public AutoResetEvent sendEvent;
        
        private List<NetPacketRecv> recvPacketPool;
        private Queue<NetPacketSend> sendPacketPool;
        
        public MessageParse curMessageParse;

        private bool _isConnected;
        
        public NetUdpClient()
        {
            //开启接收线程
            _recvEvent = new AutoResetEvent(false);
            _recvThread = new Thread(this.OnReceiveData);
            // Background threads do not keep the process alive; Free aborts them explicitly.
            _recvThread.IsBackground = true;
            _recvThread.Start();

            //开始发送数据线程
            _sendEvent = new AutoResetEvent(false);
            _sendThread = new Thread(this.onSendData);
            _sendThread.IsBackground = true;
            _sendThread.Start();

            curMessageParse = new MessageParse();
            curMessageParse.curMessageData.Udp = true;

            _isConnected = false;
            sendEvent = new AutoResetEvent(false);

            recvPacketPool = new List<NetPacketRecv>();
            sendPacketPool = new Queue<NetPacketSend>();
        }

        //判断是否连接成功
        public bool IsConnected
        {
            get
            {
                if (_socket == null ||  ! _isConnected)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 同步连接服务器
        /// </summary>
        public void Connect(String ip, int port)
        {
            remote_addr = new IPEndPoint(IPAddress.Parse(ip), port);
            local_addr = new IPEndPoint(IPAddress.Any, 0); 
            UdpClient old = _socket;
            // Binds the first free local port from 6358 upward, trying at most 1000 ports. If
            // every bind throws, _socket keeps its previous value.
            int localPort = 6358;
            for (int i = 0; i < 1000; i++ )
            {
                try
                {
                    _socket = new UdpClient(localPort);
                    break;
                }
                catch (Exception e)
                {
                    localPort++;
                }
            }

            // Closing the old socket ends the receive thread's wait on it; the thread goes on with
            // the new one.
            if (old != null && old != _socket)
                old.Close();

            // Drops packets queued or received on the previous connection.
            lock (sendPacketPool)
            {
                sendPacketPool.Clear();
            }
            lock (recvPacketPool)
            {
                recvPacketPool.Clear();
            }

            msgRecvIdx = 0;
            msgSendIdx = 0;

            // Marked connected at once: UDP has no handshake, so nothing here confirms the server
            // is reachable.
            _isConnected = true;
            _recvEvent.Set();
            _sendEvent.Set();
        }

        public void Send(int msgNo, object obj)
        {
            // The lock pairs with the send thread's dequeue, and the signal wakes that thread to
            // drain the whole queue.
            lock (sendPacketPool)
            {
                sendPacketPool.Enqueue(new NetPacketSend(msgNo, obj));
            }
            sendEvent.Set();
        }

        /// <summary>
        /// Takes the first pooled packet and clears the rest; after the receive sort, that first
        /// packet has the highest idx. When several arrive between calls, only the newest runs.
        /// Example: idx 5, 7 and 6 are pooled as 7, 6, 5, so 7 runs and 6 and 5 are discarded. exce
        /// runs outside the lock so the receive thread is not held up.
        /// </summary>
        public void Update()
        {
            NetPacketRecv packet = null;
            lock (recvPacketPool)
            {
                if(recvPacketPool.Count > 0)
                {
                    packet = recvPacketPool[0];
                    recvPacketPool.Clear();
                }
            }
            if (packet != null)
                packet.exce();
        }

        /// <summary>
        /// 线程取服务器数据
        /// </summary>
        private void OnReceiveData()
        {
            // One stream object is reused, but each Receive replaces its Buf with the array that
            // Receive returns.
            BytesStream recvStream = new BytesStream(1024);
            while (true)
            {
                if (_isConnected)
                {
                    recvStream.Clear();
                    try
                    {
                        // Receive blocks until a datagram arrives. Closing the socket in Connect
                        // or Close makes it throw; the loop then retries with whatever _socket now
                        // is, or waits if the client is disconnected.
                        recvStream.Buf = _socket.Receive(ref local_addr);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    int recvlen = recvStream.Buf.Length;
                    if (recvStream.Buf.Length < 0)
                    {
                        Close();
                        break;
                    }
                    recvStream.Used = recvlen;
                    // Datagram layout is a 2-byte sequence number, a 1-byte message id, then the
                    // body. Shorter datagrams are ignored. Example: a 10-byte datagram gives a
                    // 7-byte body.
                    if (recvlen >= 3)
                    {
                        int idx = recvStream.ReadInt16();
                        int msg = recvStream.ReadByte();
                        NetPacketRecv data = curMessageParse.Read(msg, recvStream.ReadBytes(recvlen - 3), false);
                        data.idx = idx;
                        lock (recvPacketPool)
                        {
                            recvPacketPool.Add(data);  
                            // Sorting by p2.idx - p1.idx puts the highest idx first.
                            recvPacketPool.Sort(
                                    (NetPacketRecv p1, NetPacketRecv p2) => { return p2.idx - p1.idx; }
                               );
                        }
                    }
                }
                else
                {
                    _recvEvent.WaitOne();
                }
            }
        }

        /// <summary>
        /// 线程发送客户端数据
        /// </summary>
        private void onSendData()
        {
            NetPacketSend msg = null;
            while (true)
            {
                if (_isConnected)
                {
                    // One signal sends every queued packet, not just one.
                    sendEvent.WaitOne();

                    // When _isConnected is false here, the next pass takes the other branch and
                    // waits on _sendEvent until the next Connect.
                    if (_socket == null || ! _isConnected)
                    {
                        Close();
                        continue;
                    }
                    while (true)
                    {
                        msg = null;
                        lock(sendPacketPool)
                        {
                            if(sendPacketPool.Count != 0)
                                msg = sendPacketPool.Dequeue();
                        }
                        if (msg == null)
                            break;
                        // The counter rises before Write, so each packet is sent with the next
                        // number in sequence.
                        msgSendIdx++;
                        byte[] data = MessageParse.Write(msg, msgSendIdx);
                        if (data != null)
                        {
                            // Every packet goes to the remote_addr set by Connect.
                            _socket.Send(data, data.Length, remote_addr);
                        }
                    }
                }
                else
                {
                    _sendEvent.WaitOne();
                }
            }
        }

        private void print(byte[] data)
        {
            String str = String.Empty;
            int num = 0;
            while (num < data.Length)
            {
                // Groups the bytes five to a row, tab-separated, before logging.
                for (int k = 0; k < 5; k++)
                {
                    if (num < data.Length)
                        str = str + data[num] + "\t";
                    else
                        break;
                    num++;
                }
                str += "\n";
            }
            Debuger.Log(str);
        }

        public void retry()
        {
        }

        /// <summary>
        /// 关闭Socket
        /// </summary>
        public void Close()
        {
            // Acts only while connected, so a second Close does nothing. Closing the socket also
            // ends a Receive blocked on it.
            if(_isConnected)
            {
                _isConnected = false;
                if (_socket != null)
                    _socket.Close();
                _socket = null;
            }
        }

        /// <summary>
        /// 中断线程
        /// </summary>
        public void Free()
        {
            // Threads that have already ended are skipped; then the socket is closed.
            if (_sendThread != null && _sendThread.IsAlive)
            {
                _sendThread.Abort();
            }
            if (_recvThread != null && _recvThread.IsAlive)
            {
                _recvThread.Abort();
            }
            Close();
        }
    }
}
