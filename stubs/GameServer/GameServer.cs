// Stand-in for the game's servers, written for this project. One console program on 127.0.0.1:
// HTTP (HttpClient's request form, see src/UnityNetwork/HttpClient.cs), TCP (NetTCPClient's frames)
// and UDP (NetUdpClient's datagrams), with the message numbers of src/UnityNetwork/MessageData.cs.
// It answers from a small in-memory store seeded from store.json. Handlers are kept per message
// number in HttpHandlers, TcpHandlers and UdpHandlers (filled in AddHandlers).
// Run: mono GameServer.exe [--http 7000] [--tcp 7001] [--udp 7002] [--store store.json]
// (or env GAMESERVER_HTTP_PORT, GAMESERVER_TCP_PORT, GAMESERVER_UDP_PORT, GAMESERVER_STORE).
// A port of 0 picks a free one; Start() fills in the real ports.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LitJson;
using UnityNetwork;

public partial class GameServer
{
    public int HttpPort, TcpPort, UdpPort;
    public JsonData Store;
    /// <summary>Every handler runs under this lock, so the store needs no other.</summary>
    public readonly object Lock = new object();

    public readonly Dictionary<int, Func<HttpCall, object>> HttpHandlers = new Dictionary<int, Func<HttpCall, object>>();
    public readonly Dictionary<int, Action<TcpSession, object>> TcpHandlers = new Dictionary<int, Action<TcpSession, object>>();
    public readonly Dictionary<int, Action<IPEndPoint, int, object>> UdpHandlers = new Dictionary<int, Action<IPEndPoint, int, object>>();
    /// <summary>Plain requests without a message number, by path prefix (e.g. "/checkdelay"): the reply body.</summary>
    public readonly Dictionary<string, Func<HttpCall, byte[]>> PathHandlers = new Dictionary<string, Func<HttpCall, byte[]>>();

    public readonly List<TcpSession> Sessions = new List<TcpSession>();

    public const uint ErrNotLoggedIn = 1;

    TcpListener httpListener, tcpListener;
    UdpClient udp;
    volatile bool running;
    readonly MessageParse parse = new MessageParse();

    public GameServer(int httpPort = 7000, int tcpPort = 7001, int udpPort = 7002, string storePath = null)
    {
        HttpPort = httpPort;
        TcpPort = tcpPort;
        UdpPort = udpPort;
        Store = JsonMapper.ToObject(File.ReadAllText(storePath ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "store.json")));
        AddHandlers();
    }

    // Each area of the game adds its handlers in its own file (Handlers.<Area>.cs).
    partial void AddLobbyHandlers();
    partial void AddMediaHandlers();
    partial void AddPayHandlers();
    partial void AddAlbumHandlers();
    partial void AddShopHandlers();
    partial void AddRankHandlers();

    void AddHandlers()
    {
        AddLobbyHandlers();
        AddMediaHandlers();
        AddPayHandlers();
        AddAlbumHandlers();
        AddShopHandlers();
        AddRankHandlers();
        UdpHandlers[MessageData.MsgDeath] = (peer, idx, m) => SendUdp(peer, MessageData.MsgDeath, m, idx);
        LoggedIn(MessageData.ReqVipInfo, (c, me) =>
        {
            JsonData user = Store["users"][me];
            return new usercmd.RetVipInfo { Info = new usercmd.VipInfo {
                Id = ulong.Parse(me), Account = (string)user["Account"],
                VipLevel = (uint)(int)user["VipLevel"], VipExp = (uint)(int)user["VipExp"] } };
        });
    }

    public static usercmd.RetErrorMsg Error(uint code)
    {
        return new usercmd.RetErrorMsg { RetCode = code };
    }

    /// <summary>The store's user of the request's session cookie (sid=token), or null.</summary>
    public JsonData UserOf(HttpCall c)
    {
        string cookie;
        if (!c.Headers.TryGetValue("Cookie", out cookie))
            return null;
        foreach (string part in cookie.Split(';'))
        {
            string[] kv = part.Trim().Split(new[] { '=' }, 2);
            if (kv.Length == 2 && kv[0] == "sid" && Store["sessions"].Keys.Contains(kv[1]))
            {
                c.UserId = Store["sessions"][kv[1]].ToString();
                return Store["users"].Keys.Contains(c.UserId) ? Store["users"][c.UserId] : null;
            }
        }
        return null;
    }

    /// <summary>An HTTP handler for a logged-in user: f(call, user id); without a session the reply is ErrNotLoggedIn.</summary>
    void LoggedIn(int msg, Func<HttpCall, string, object> f)
    {
        HttpHandlers[msg] = c => UserOf(c) == null ? Error(ErrNotLoggedIn) : f(c, c.UserId);
    }

    public GameServer Start()
    {
        running = true;
        httpListener = new TcpListener(IPAddress.Loopback, HttpPort);
        httpListener.Start();
        HttpPort = ((IPEndPoint)httpListener.LocalEndpoint).Port;
        tcpListener = new TcpListener(IPAddress.Loopback, TcpPort);
        tcpListener.Start();
        TcpPort = ((IPEndPoint)tcpListener.LocalEndpoint).Port;
        udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, UdpPort));
        UdpPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
        Background(() => Accept(httpListener, c => Background(() => ServeHttp(c))));
        Background(() => Accept(tcpListener, c => Background(() => ServeTcp(c))));
        Background(ServeUdp);
        return this;
    }

    public void Stop()
    {
        running = false;
        httpListener.Stop();
        tcpListener.Stop();
        udp.Close();
        lock (Sessions)
            foreach (TcpSession s in Sessions)
                s.Close();
    }

    static void Background(ThreadStart run)
    {
        new Thread(run) { IsBackground = true }.Start();
    }

    void Accept(TcpListener listener, Action<TcpClient> serve)
    {
        try
        {
            while (running)
                serve(listener.AcceptTcpClient());
        }
        catch (Exception) when (!running)
        {
        }
    }

    static void Log(string line)
    {
        Console.WriteLine("[GameServer] " + line);
    }

    // ---- HTTP ----

    void ServeHttp(TcpClient client)
    {
        using (client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                HttpCall call = HttpCall.Read(stream);
                if (call == null)
                    return;
                string msg;
                Func<HttpCall, object> handler = null;
                int msgNo = 0;
                if (call.Form.TryGetValue("msg", out msg) && int.TryParse(msg, out msgNo))
                    HttpHandlers.TryGetValue(msgNo, out handler);
                Log("http " + call.Method + " " + call.Path + " msg " + msg);
                Func<HttpCall, byte[]> plain = null;
                foreach (KeyValuePair<string, Func<HttpCall, byte[]>> p in PathHandlers)
                    if (handler == null && call.Path.StartsWith(p.Key))
                        plain = p.Value;
                if (plain != null)
                {
                    lock (Lock)
                        call.ReplyBody = plain(call);
                }
                else if (handler == null)
                {
                    call.Status = 404;
                }
                else
                {
                    object reply;
                    lock (Lock)
                        reply = handler(call);
                    if (reply is usercmd.RetErrorMsg)
                        call.ReplyHeaders["X-Ret"] = "error";
                    call.ReplyBody = Serialize(reply);
                }
                call.Write(stream);
            }
            catch (Exception e)
            {
                Log("http failed: " + e.Message);
            }
        }
    }

    // ---- TCP ----

    void ServeTcp(TcpClient client)
    {
        client.NoDelay = true;
        TcpSession session = new TcpSession(client);
        lock (Sessions)
            Sessions.Add(session);
        try
        {
            NetworkStream stream = client.GetStream();
            byte[] head = new byte[4];
            while (ReadFull(stream, head, 4))
            {
                int len = (head[0] << 16) | (head[1] << 8) | head[2];
                byte[] rest = new byte[len];
                if (len < 2 || !ReadFull(stream, rest, len))
                    break;
                byte[] body = new byte[len - 2];
                Buffer.BlockCopy(rest, 2, body, 0, body.Length);
                NetPacketRecv p = parse.Read((rest[0] << 8) | rest[1], body, head[3] > 0);
                Log("tcp msg " + p.msgNo);
                Action<TcpSession, object> handler;
                if (TcpHandlers.TryGetValue(p.msgNo, out handler))
                    lock (Lock)
                        handler(session, p.body);
            }
        }
        catch (Exception)
        {
        }
        session.Close();
    }

    static bool ReadFull(Stream s, byte[] buf, int len)
    {
        for (int got = 0, n; got < len; got += n)
            if ((n = s.Read(buf, got, len - got)) <= 0)
                return false;
        return true;
    }

    static byte[] Serialize(object obj)
    {
        MemoryStream ms = new MemoryStream();
        if (obj != null)
            ProtoBuf.Meta.RuntimeTypeModel.Default.Serialize(ms, obj);
        return ms.ToArray();
    }

    // ---- UDP ----

    void ServeUdp()
    {
        try
        {
            while (running)
            {
                IPEndPoint peer = new IPEndPoint(IPAddress.Any, 0);
                byte[] d = udp.Receive(ref peer);
                if (d.Length < 3)
                    continue;
                int idx = (d[0] << 8) | d[1];
                byte[] body = new byte[d.Length - 3];
                Buffer.BlockCopy(d, 3, body, 0, body.Length);
                NetPacketRecv p = parse.Read(MessageData.Battle + d[2], body, false);
                Log("udp msg " + p.msgNo + " idx " + idx + " from " + peer.Port);
                Action<IPEndPoint, int, object> handler;
                try
                {
                    if (UdpHandlers.TryGetValue(p.msgNo, out handler))
                        lock (Lock)
                            handler(peer, idx, p.body);
                }
                catch (Exception e)
                {
                    Log("udp msg " + p.msgNo + " failed: " + e.Message);
                }
            }
        }
        catch (Exception) when (!running)
        {
        }
    }

    public void SendUdp(IPEndPoint peer, int msgNo, object obj, int idx)
    {
        byte[] d = MessageParse.Write(new NetPacketSend(msgNo, obj), idx);
        udp.Send(d, d.Length, peer);
    }

    // ---- program ----

    static int Setting(string[] args, string name, string env, int def)
    {
        int i = Array.IndexOf(args, "--" + name);
        string v = i >= 0 && i + 1 < args.Length ? args[i + 1] : Environment.GetEnvironmentVariable(env);
        return string.IsNullOrEmpty(v) ? def : int.Parse(v);
    }

    public static void Main(string[] args)
    {
        int i = Array.IndexOf(args, "--store");
        string store = i >= 0 && i + 1 < args.Length ? args[i + 1] : Environment.GetEnvironmentVariable("GAMESERVER_STORE");
        GameServer server = new GameServer(Setting(args, "http", "GAMESERVER_HTTP_PORT", 7000),
            Setting(args, "tcp", "GAMESERVER_TCP_PORT", 7001), Setting(args, "udp", "GAMESERVER_UDP_PORT", 7002),
            string.IsNullOrEmpty(store) ? null : store).Start();
        Log("listening on 127.0.0.1: http " + server.HttpPort + ", tcp " + server.TcpPort + ", udp " + server.UdpPort);
        Thread.Sleep(Timeout.Infinite);
    }
}

/// <summary>One client connection of the TCP server.</summary>
public class TcpSession
{
    readonly TcpClient client;

    public TcpSession(TcpClient client)
    {
        this.client = client;
    }

    public void Send(int msgNo, object obj)
    {
        SendRaw(MessageParse.Write(new NetPacketSend(msgNo, obj)));
    }

    public void SendRaw(byte[] bytes)
    {
        lock (this)
            client.GetStream().Write(bytes, 0, bytes.Length);
    }

    public void Close()
    {
        lock (this)
            client.Close();
    }
}

/// <summary>
/// One HTTP/1.1 exchange: the request as read (the target may be a path or an absolute URI, as a
/// proxy receives it) and the reply to write. Form holds the query's and a urlencoded body's fields.
/// </summary>
public class HttpCall
{
    public string Method, Target, Path;
    public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> Form = new Dictionary<string, string>();
    public byte[] Body = new byte[0];
    /// <summary>Set by GameServer.UserOf.</summary>
    public string UserId;

    public int Status = 200;
    public readonly Dictionary<string, string> ReplyHeaders = new Dictionary<string, string>();
    public byte[] ReplyBody = new byte[0];

    /// <summary>Argument i of HttpClient's form (a0, a1, ...), or null.</summary>
    public string Arg(int i)
    {
        string v;
        return Form.TryGetValue("a" + i, out v) ? v : null;
    }

    public static HttpCall Read(Stream s)
    {
        string line = ReadLine(s);
        if (string.IsNullOrEmpty(line))
            return null;
        string[] parts = line.Split(' ');
        HttpCall c = new HttpCall { Method = parts[0], Target = parts[1] };
        while (!string.IsNullOrEmpty(line = ReadLine(s)))
        {
            int colon = line.IndexOf(':');
            if (colon > 0)
                c.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
        }
        string v;
        if (c.Headers.TryGetValue("Expect", out v) && v.ToLowerInvariant() == "100-continue")
        {
            byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
            s.Write(cont, 0, cont.Length);
        }
        if (c.Headers.TryGetValue("Content-Length", out v))
        {
            c.Body = new byte[int.Parse(v)];
            for (int got = 0, n; got < c.Body.Length; got += n)
                if ((n = s.Read(c.Body, got, c.Body.Length - got)) <= 0)
                    throw new EndOfStreamException();
        }
        string target = c.Target;
        if (target.StartsWith("http://") || target.StartsWith("https://"))
        {
            int slash = target.IndexOf('/', target.IndexOf("//") + 2);
            target = slash < 0 ? "/" : target.Substring(slash);
        }
        int q = target.IndexOf('?');
        c.Path = q < 0 ? target : target.Substring(0, q);
        if (q >= 0)
            c.AddForm(target.Substring(q + 1));
        if (c.Headers.TryGetValue("Content-Type", out v) && v.StartsWith("application/x-www-form-urlencoded"))
            c.AddForm(Encoding.UTF8.GetString(c.Body));
        return c;
    }

    void AddForm(string text)
    {
        foreach (string pair in text.Split('&'))
        {
            if (pair.Length == 0)
                continue;
            string[] kv = pair.Split(new[] { '=' }, 2);
            Form[Unescape(kv[0])] = kv.Length > 1 ? Unescape(kv[1]) : "";
        }
    }

    static string Unescape(string s)
    {
        return Uri.UnescapeDataString(s.Replace('+', ' '));
    }

    static string ReadLine(Stream s)
    {
        StringBuilder sb = new StringBuilder();
        int b;
        while ((b = s.ReadByte()) >= 0 && b != '\n')
            if (b != '\r')
                sb.Append((char)b);
        return b < 0 && sb.Length == 0 ? null : sb.ToString();
    }

    public void Write(Stream s)
    {
        StringBuilder head = new StringBuilder();
        head.Append("HTTP/1.1 " + Status + " " + (Status == 200 ? "OK" : Status == 404 ? "Not Found" : "Error") + "\r\n");
        head.Append("Content-Type: application/octet-stream\r\nContent-Length: " + ReplyBody.Length + "\r\nConnection: close\r\n");
        foreach (KeyValuePair<string, string> h in ReplyHeaders)
            head.Append(h.Key + ": " + h.Value + "\r\n");
        head.Append("\r\n");
        byte[] bytes = Encoding.ASCII.GetBytes(head.ToString());
        s.Write(bytes, 0, bytes.Length);
        s.Write(ReplyBody, 0, ReplyBody.Length);
        s.Flush();
    }
}
