/*
 * Wraps one TCP client per instance, with two lazily created shared instances, and one static UDP
 * client that every instance uses. Update runs all received TCP packets on each call, while
 * UpdateByTeam runs at most one and queues the rest. After login, a link that stays down without a
 * manual close for more than 50 update calls fires the close callback once. HTTP requests go to
 * HttpClient only after the given error type matches the one registered with RegHttpErrorType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityNetwork;

/// <summary>
/// 网络管理类
/// </summary>
public class NetManager
{

    /// <summary>
    /// Seconds, scaled by HaertTimeScale, that setSendHeartTime adds to the current real time.
    /// </summary>
    public readonly static float HeartPackTime = 10f;

    //基本消息起始号
    public static int MsgType_Team = 0;
    /// <summary>
    /// Message number bases lie 256 apart: team 0, battle 256, chat 512, forward 768.
    /// </summary>
    public static int MsgType_Battle = 1 << 8;
    public static int MsgType_Chat = 2 << 8;
    public static int MsgType_ChatForward = 3 << 8;

    private static NetManager _instance;
    public static NetManager instance
    {
        get
        {
            if (_instance == null)
                _instance = new NetManager();

            return _instance;
        }
    }


    /// <summary>
    /// A second connection with its own TCP client; it shares the static UDP client.
    /// </summary>
    private static NetManager _instanceTeam;
    public static NetManager instanceTeam
    {
        get
        {
            if (_instanceTeam == null)
                _instanceTeam = new NetManager();

            return _instanceTeam;
        }
    }


    /// <summary>
    /// Both disconnects are marked manual, so the update loops do not fire the close callback
    /// afterwards.
    /// </summary>
    public static void ClearAll()
    {
        if (_instance != null)
            _instance.Disconnect(true);
        if (_instanceTeam != null)
            _instanceTeam.Disconnect(true);
    }
    public System.Action OnHttpMsgLoadStart;
    public System.Action OnHttpMsgLoadOver;
    public System.Action<object> OnHttpMsgErrCallBack;
    public System.Action<string> OnHttpMsgConnectErrCallBack;

    private System.Action sendMsgCallBack;
    private System.Action closeCallBack;

    NetTCPClient tcpnet;
    public UnityNetwork.MessageData getTcpMessageData
    {
        get { return tcpnet.curMessageParse.curMessageData; }
    }
    static NetUdpClient udpnet;
    public static UnityNetwork.MessageData getUdpMessageData
    {
        get { return udpnet.curMessageParse.curMessageData; }
    }

    bool isLinkOk;
    bool isManualCloseLink;
    Type errType;
    int LinkCount;
    Queue<NetPacketRecv> recvPacketPool = new Queue<NetPacketRecv>();
    public NetManager()
    {
        isLinkOk = false;
        isManualCloseLink = false;
        tcpnet = new NetTCPClient();
        // Only the first NetManager constructed creates the UDP client.
        if (udpnet == null)
            udpnet = new NetUdpClient();
    }

    NetPacketRecv packet;
    public void Update()
    {
        tcpnet.StandbyReceiveUpdate();
        while ((packet = tcpnet.curNetPool.GetRecvPacket()) != null)
        {
            packet.exce();
            packet = null;
        }

        // Counts update calls while the link is down after login. The 51st fires the close
        // callback and clears isLinkOk, so it fires once until LoginOk is set again.
        if (isLinkOk && !tcpnet.isConnected && !isManualCloseLink)
        {
            LinkCount++;
            if (LinkCount > 50)
            {
                isLinkOk = false;
                if (closeCallBack != null)
                    closeCallBack();

                LinkCount = 0;
            }
        }

    }

    /// <summary>
    /// At most one packet runs per call: a queued one first, otherwise the first newly received
    /// one. All other new packets are queued in order. Example: three new packets and an empty
    /// queue run one now and one on each of the next two calls.
    /// </summary>
    public void UpdateByTeam()
    {
        bool isExc = false;
        if (recvPacketPool.Count > 0)
        {
            if ((packet = recvPacketPool.Dequeue()) != null)
            {
                packet.exce();
                isExc = true;
            }
        }
        tcpnet.StandbyReceiveUpdate();
        while ((packet = tcpnet.curNetPool.GetRecvPacket()) != null)
        {
            if (!isExc)
            {
                packet.exce();
                isExc = true;
            }
            else
                recvPacketPool.Enqueue(packet);
        }

        if (isLinkOk && !tcpnet.isConnected && !isManualCloseLink)
        {
            LinkCount++;
            if (LinkCount > 50)
            {
                isLinkOk = false;
                if (closeCallBack != null)
                    closeCallBack();

                LinkCount = 0;
            }
        }
    }

    public static void UdpUpdate()
    {
        if (udpnet != null)
            udpnet.Update();
    }

    public static void UdpConnect(string ip, int port)
    {
        if (udpnet != null)
        {
            udpnet.Connect(ip, port);
        }
    }

    public static void UdpSend(int msgNo, object obj)
    {
        if (udpnet != null)
        {
            udpnet.Send(msgNo, obj);
        }
    }

    public void RegHttpErrorType(Type ErrType)
    {
        errType = ErrType;
    }

    /// <summary>
    /// Without a matching registered error type, the call logs, returns false and makes no request;
    /// before RegHttpErrorType the type is null, so nothing matches.
    /// </summary>
    public bool httpRequest<T, ErrType>(string url, int msg, Action<T, ErrType> callBack, params object[] args)
    {
        if (typeof(ErrType) != errType)
        {
            Debuger.Log("[HTTP] 没有返回参数2必须为错误类型!" + msg);
            return false;
        }

        // Reading NeedLoading and NeedReconect resets them to true, so setting either to false
        // affects only the next request.
        return HttpClient.New(url, typeof(T).Name, NeedLoading, NeedReconect).Request<T, ErrType>(msg, callBack, args);
    }

    /// <summary>
    /// In the single-type overloads, T itself must be the registered error type.
    /// </summary>
    public bool httpRequest<T>(string url, int msg, Action<T> callBack, params object[] args)
    {
        if (typeof(T) != errType)
        {
            Debuger.Log("[HTTP] 没有返回错误参数!" + msg);
            return false;
        }

        return HttpClient.New(url, typeof(T).Name, NeedLoading, NeedReconect).Request<T>(msg, callBack, args);
    }

    public bool httpRequestNoLogin<T>(string url, int msg, Action<T> callBack, params object[] args)
    {
        if (typeof(T) != errType)
        {
            Debuger.Log("[HTTP] 没有返回错误参数!" + msg);
            return false;
        }

        return HttpClient.New(url, typeof(T).Name, NeedLoading, NeedReconect).RequestNoLogin<T>(msg, callBack, args);
    }

    public bool httpRequestNoLogin<T,ErrType>(string url, int msg, Action<T,ErrType> callBack, params object[] args)
    {
        if (typeof(ErrType) != errType)
        {
            Debuger.Log("[HTTP] 没有返回错误参数!" + msg);
            return false;
        }

        return HttpClient.New(url, typeof(T).Name, NeedLoading, NeedReconect).RequestNoLogin<T, ErrType>(msg, callBack, args);
    }

    private bool needloading = true;
    public bool NeedLoading
    {
        get
        {
            bool ret = needloading;
            needloading = true;
            return ret;
        }
        set
        {
            needloading = value;
        }
    }

    private bool needReconect = true;
    public bool NeedReconect
    {
        get
        {
            bool ret = needReconect;
            needReconect = true;
            return ret;
        }
        set
        {
            needReconect = value;
        }
    }

    /// <summary>
    /// Setting false also restarts the lost-link count.
    /// </summary>
    public bool LoginOk//是否登录成功
    {
        get { return isLinkOk; }
        set
        {
            isLinkOk = value;
            if (!value)
                LinkCount = 0;
        }
    }

    /// <summary>
    /// Clears the manual-close and login flags before connecting and returns the TCP client's
    /// result.
    /// </summary>
    public bool Connect(string ip, int port)
    {
        isManualCloseLink = false;
        isLinkOk = false;
        LinkCount = 0;

        return tcpnet.Connect(ip, port);
    }

    public bool isConnected//是否连接tcp
    {
        get { return tcpnet.isConnected; }
    }

    public bool isConnecting//是否正在连接tcp
    {
        get { return tcpnet.isConnecting; }
    }

    public bool isConnectedLoginOK//是否连接tcp并且登录通过
    {
        get { return tcpnet.isConnected & isLinkOk; }
    }

    /// <summary>
    /// Queues the packet only while connected; it then pushes the heartbeat deadline and calls the
    /// send listener. Otherwise it returns false and queues nothing.
    /// </summary>
    public bool Send(int msgNo, object obj)
    {
        if (tcpnet.isConnected)
        {
            tcpnet.curNetPool.AddSendPacket(msgNo, obj);
            setSendHeartTime();
            if (sendMsgCallBack != null)
                sendMsgCallBack();

            return true;
        }
        return false;
    }

    public bool Send(int msgNo, object obj, ulong uid)
    {
        if (tcpnet.isConnected)
        {
            tcpnet.curNetPool.AddSendPacket(msgNo, obj, uid);
            setSendHeartTime();
            if (sendMsgCallBack != null)
                sendMsgCallBack();

            return true;
        }
        return false;
    }

    public float SendHeartTime;
    public float HaertTimeScale = 1.0f;
    public float GetHeartTime = float.MaxValue;
    public int ReConnectTimes;

    /// <summary>
    /// A manual close suppresses the lost-link callback; GetHeartTime returns to float.MaxValue.
    /// </summary>
    public void Disconnect(bool manual = false)
    {
        isManualCloseLink = manual;
        GetHeartTime = float.MaxValue;
        if (tcpnet != null)
        {
            tcpnet.Close();
        }
    }

    /// <summary>
    /// Also frees the static UDP client, which every instance shares.
    /// </summary>
    public void Destory()
    {
        if (tcpnet != null)
            tcpnet.Free();
        if (udpnet != null)
            udpnet.Free();
    }

    void setSendHeartTime()
    {
        // Example: real time 100 and scale 1 give a deadline of 110.
        SendHeartTime = Time.realtimeSinceStartup + HeartPackTime * HaertTimeScale;
    }

    /// <summary>
    /// Keeps a single listener; each call replaces the previous one.
    /// </summary>
    public void ListenSendMsg(System.Action sendMsgCallBack)
    {
        this.sendMsgCallBack = sendMsgCallBack;
    }

    public void listenClose(System.Action OnLostConnect)
    {
        closeCallBack = OnLostConnect;
    }

    internal void RestSocket()
    {
        if (tcpnet != null)
            tcpnet.ReSet();
    }
}
