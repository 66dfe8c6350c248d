/*
 * Exercises NetManager's TCP, UDP and HTTP paths against the in-process GameServer that
 * ServerFixture provides. The client is driven by hand with Update, UpdateByTeam, UdpUpdate or
 * EngineLoop frames, and Until waits on the result. Connect is the shared entry point: it drops
 * any old connection, connects, and returns the newest server-side TcpSession, so a test can push
 * raw bytes at the client. Frame and Zipped build wire frames from a MsgDeath whose liveTime
 * carries a number, and OnDeath records those numbers in arrival order. Each test therefore checks
 * decoding and ordering by comparing lists of numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityNetwork;
using usercmd;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    /// <summary>The transport against the server stand-in, started in-process on free loopback ports.</summary>
    [Collection("Engine")]
    public class NetworkTests : IClassFixture<ServerFixture>
    {
        readonly GameServer server;
        string Url { get { return "http://127.0.0.1:" + server.HttpPort + "/"; } }

        public NetworkTests(ServerFixture fixture)
        {
            server = fixture.Server;
            // xUnit builds a new instance for each test, so each test starts on a fresh scene.
            NewScene();
        }

        /// <summary>
        /// The count is read under the same lock the tests take on Sessions, so a read never races
        /// the server adding a session.
        /// </summary>
        int SessionCount { get { lock (server.Sessions) return server.Sessions.Count; } }

        TcpSession Connect(NetManager nm)
        {
            // Disconnecting first makes the count taken next the baseline. Waiting for both the
            // client flag and a count above that baseline ensures Sessions.Last() is the session
            // of this connect, not an older one.
            nm.Disconnect(true);
            int before = SessionCount;
            Assert.True(nm.Connect("127.0.0.1", server.TcpPort));
            Assert.True(Until(() => nm.isConnected && SessionCount > before));
            lock (server.Sessions) return server.Sessions.Last();
        }

        static MsgDeath Death(uint n) { return new MsgDeath { liveTime = n, killName = "" }; }

        /// <summary>
        /// A complete MsgDeath frame as MessageParse writes it. Zipped treats its first six bytes
        /// as the header and the rest as the body.
        /// </summary>
        static byte[] Frame(uint n) { return MessageParse.Write(new NetPacketSend(MessageData.MsgDeath, Death(n))); }

        /// <summary>The frame with its body as a zlib stream and the zip flag set.</summary>
        static byte[] Zipped(uint n)
        {
            // Compresses bytes 6 onward of the plain frame and builds a new six-byte header. The
            // header is a three-byte big-endian length counting the compressed body plus two
            // bytes, then 1 as the zip flag, then the plain frame's bytes 4 and 5. For example, a
            // 20-byte compressed body gives len 22 and the header 0,0,22,1,plain[4],plain[5].
            byte[] plain = Frame(n);
            MemoryStream ms = new MemoryStream();
            zlib.ZOutputStream zs = new zlib.ZOutputStream(ms, zlib.zlibConst.Z_DEFAULT_COMPRESSION);
            zs.Write(plain, 6, plain.Length - 6);
            // finish writes the remaining compressed data into ms before Close, so ToArray sees
            // the whole stream.
            zs.finish();
            zs.Close();
            byte[] body = ms.ToArray();
            int len = body.Length + 2;
            return new byte[] { (byte)(len >> 16), (byte)(len >> 8), (byte)len, 1, plain[4], plain[5] }.Concat(body).ToArray();
        }

        static List<uint> OnDeath(MessageData table)
        {
            List<uint> got = new List<uint>();
            // Each MsgDeath appends its liveTime, so the list shows which numbered frames were
            // handled and in what order.
            table.Register<MsgDeath>(MessageData.MsgDeath, m => got.Add(m.liveTime));
            return got;
        }

        /// <summary>Frees the shared UDP client and puts a new one in its place.</summary>
        static void FreshUdp()
        {
            // udpnet is a private static field, so every NetManager shares one UDP client. The old
            // client is freed, when there is one, before the new one takes its place.
            FieldInfo f = typeof(NetManager).GetField("udpnet", BindingFlags.NonPublic | BindingFlags.Static);
            ((NetUdpClient)f.GetValue(null))?.Free();
            f.SetValue(null, new NetUdpClient());
        }

        [Fact]
        public void SendSetsTheHeartbeatTimeAndItsReplyIsHandledOnUpdate()
        {
            NetManager nm = NetManager.instance;
            Connect(nm);
            int replies = 0, sent = 0;
            nm.getTcpMessageData.Register<RetCreateTeam>(MessageData.RetCreateTeam, m => replies++);
            nm.ListenSendMsg(() => sent++);
            // Send moves SendHeartTime to the send time plus HeartPackTime, so the value must lie
            // between t0 and now, each plus HeartPackTime.
            float t0 = Time.realtimeSinceStartup;
            Assert.True(nm.Send(MessageData.ReqCreateTeam, new ReqCreateTeam()));
            Assert.InRange(nm.SendHeartTime, t0 + NetManager.HeartPackTime, Time.realtimeSinceStartup + NetManager.HeartPackTime);
            Assert.Equal(1, sent);
            // The reply is dispatched only when Update runs, so Until pumps nm.Update while it
            // waits.
            Assert.True(Until(() => replies == 1, nm.Update));

            nm.Disconnect(true);
            // Once disconnected, both Send overloads, including the one with the extra ulong,
            // return false and skip the send listener, so sent stays 1.
            Assert.False(nm.Send(MessageData.ReqCreateTeam, new ReqCreateTeam()));
            Assert.False(nm.Send(MessageData.ReqCreateTeam, new ReqCreateTeam(), 5UL));
            Assert.Equal(1, sent);
            // NetManager.instance outlives this test, so its listener is cleared.
            nm.ListenSendMsg(null);
        }

        [Fact]
        public void SplitAndZippedFramesDecode()
        {
            NetManager nm = NetManager.instance;
            TcpSession s = Connect(nm);
            List<uint> got = OnDeath(nm.getTcpMessageData);
            byte[] f = Frame(1);
            // The frame goes out in pieces of 2, 5 and the remaining bytes, with an Update between
            // them. The first cut falls inside the three-byte length, so the reader must keep
            // partial data across calls.
            foreach (byte[] part in new[] { f.Take(2), f.Skip(2).Take(5), f.Skip(7) }.Select(p => p.ToArray()))
            {
                s.SendRaw(part);
                Thread.Sleep(50);
                nm.Update();
            }
            // A zipped frame follows on the same connection; the expected 1,2 shows it decodes and
            // stays in order after the split one.
            s.SendRaw(Zipped(2));
            Assert.True(Until(() => got.Count == 2, nm.Update));
            Assert.Equal(new uint[] { 1, 2 }, got);
        }

        [Fact]
        public void UpdateRunsEveryPacketUpdateByTeamOnePerFrameInOrder()
        {
            // Three frames numbered 1, 2 and 3, back to back in one buffer.
            byte[] three = new uint[] { 1, 2, 3 }.SelectMany(Frame).ToArray();

            NetManager nm = NetManager.instance;
            List<uint> got = OnDeath(nm.getTcpMessageData);
            Connect(nm).SendRaw(three);
            Thread.Sleep(200);
            // A single Update after the bytes have arrived handles all three frames.
            nm.Update();
            Assert.Equal(new uint[] { 1, 2, 3 }, got);

            NetManager team = NetManager.instanceTeam;
            // Team packets left by earlier tests run first.
            for (int i = 0; i < 10; i++)
                team.UpdateByTeam();
            got = OnDeath(team.getTcpMessageData);
            Connect(team).SendRaw(three);
            Thread.Sleep(200);
            // UpdateByTeam handles one packet per call: after call i the list holds the first i
            // numbers, and a fourth call adds nothing.
            for (int i = 1; i <= 3; i++)
            {
                team.UpdateByTeam();
                Assert.Equal(new uint[] { 1, 2, 3 }.Take(i), got);
            }
            team.UpdateByTeam();
            Assert.Equal(3, got.Count);
            team.Disconnect(true);
        }

        [Fact]
        public void FrameShorterThanItsIdClosesTheConnection()
        {
            NetManager nm = NetManager.instance;
            TcpSession s = Connect(nm);
            // The three-byte length is 1, less than the two bytes Zipped counts beside the body,
            // so the frame cannot hold its id.
            s.SendRaw(new byte[] { 0, 0, 1, 0, 7 });
            Assert.True(Until(() => !nm.isConnected));
        }

        [Fact]
        public void RefusedConnectEndsAndTheNextConnects()
        {
            NetManager nm = NetManager.instance;
            nm.Disconnect(true);
            // Binding port 0 and stopping at once yields a port the system just assigned and that
            // nothing listens on right after.
            TcpListener down = new TcpListener(IPAddress.Loopback, 0);
            down.Start();
            int port = ((IPEndPoint)down.LocalEndpoint).Port;
            down.Stop();
            // Connect returns true for a started attempt. The refusal shows only as isConnecting
            // turning false while isConnected stays false.
            Assert.True(nm.Connect("127.0.0.1", port));
            Assert.True(Until(() => !nm.isConnecting));
            Assert.False(nm.isConnected);
            // A normal Connect must still succeed afterwards on the same manager.
            Connect(nm);
        }

        [Fact]
        public void LostLoginConnectionReportedAfter50FramesButNotAfterManualDisconnect()
        {
            NetManager nm = NetManager.instance;
            int closes = 0;
            nm.listenClose(() => closes++);
            TcpSession s = Connect(nm);
            // With LoginOk set, a dropped connection is reported through the close listener, but
            // only after a delay counted in Updates.
            nm.LoginOk = true;
            s.Close();
            Assert.True(Until(() => !nm.isConnected));
            for (int i = 0; i < 50; i++)
                nm.Update();
            // Fifty Updates after the drop leave closes at 0; the 51st Update reports it.
            Assert.Equal(0, closes);
            nm.Update();
            Assert.Equal(1, closes);

            Connect(nm);
            nm.LoginOk = true;
            // A manual Disconnect with LoginOk set is not reported, even after 100 Updates.
            nm.Disconnect(true);
            for (int i = 0; i < 100; i++)
                nm.Update();
            Assert.Equal(1, closes);
            nm.listenClose(null);
        }

        [Fact]
        public void UdpBindsFirstFreePortNumbersFrom1AndRunsOnlyNewest()
        {
            FreshUdp();
            // Returns the lowest port from p upward that a UdpClient can bind, found by binding
            // and closing one at each port.
            Func<int, int> firstFree = p =>
            {
                for (; ; p++)
                    try { new UdpClient(p).Close(); return p; } catch (SocketException) { }
            };
            // taken is the first free port from 6358. The test holds it below, so the client must
            // skip it.
            int taken = firstFree(6358);
            List<uint> got = OnDeath(NetManager.getUdpMessageData);
            // A UDP id is a battle number even where the team number of that id has a handler.
            NetManager.getUdpMessageData.Register<ClientHeartBeat>(MessageData.ClientHeartBeat, m => { });
            // The test is the server here: it reads the datagrams' packet numbers and answers.
            using (UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                server.Client.ReceiveTimeout = 5000;
                int port = ((IPEndPoint)server.Client.LocalEndPoint).Port;
                IPEndPoint peer = null;
                // Reads one datagram and returns its first two bytes as a big-endian packet
                // number. It also sets peer to the client's address so that reply can answer it.
                Func<int> index = () =>
                {
                    byte[] d = server.Receive(ref peer);
                    return (d[0] << 8) | d[1];
                };
                Action<int> reply = idx =>
                {
                    // A reply carries idx both as the MsgDeath number and as the packet number
                    // passed to Write, so the handled list shows which packet numbers the client
                    // kept.
                    byte[] d = MessageParse.Write(new NetPacketSend(MessageData.MsgDeath, Death((uint)idx)), idx);
                    server.Send(d, d.Length, peer);
                };
                // Mono's UdpClient shares a port with other UdpClients; an exclusive socket keeps it.
                using (Socket hold = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
                {
                    // With taken held exclusively, expected is the next free port above it. The
                    // peer.Port check shows the client's socket bound there.
                    hold.Bind(new IPEndPoint(IPAddress.Any, taken));
                    int expected = firstFree(taken + 1);
                    NetManager.UdpConnect("127.0.0.1", port);
                    NetManager.UdpSend(MessageData.MsgDeath, Death(1));
                    NetManager.UdpSend(MessageData.MsgDeath, Death(2));
                    // The two sends go out numbered 1 and 2.
                    Assert.Equal(new[] { 1, 2 }, new[] { index(), index() });
                    Assert.Equal(expected, peer.Port);
                }

                // Replies numbered 5, 7 and 6 arrive. After two UdpUpdate calls only 7 was
                // handled, so 5 and the later-arriving 6 are both dropped.
                foreach (int idx in new[] { 5, 7, 6 })
                    reply(idx);
                Thread.Sleep(200);
                NetManager.UdpUpdate();
                NetManager.UdpUpdate();
                Assert.Equal(new uint[] { 7 }, got);

                // A second connect: numbering restarts, every send of a burst goes out, replies arrive.
                got.Clear();
                NetManager.UdpConnect("127.0.0.1", port);
                for (uint n = 1; n <= 4; n++)
                    NetManager.UdpSend(MessageData.MsgDeath, Death(n));
                Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { index(), index(), index(), index() });
                reply(8);
                Assert.True(Until(() => got.Contains(8), NetManager.UdpUpdate));
            }
            // Leaves a new client in place for later tests.
            FreshUdp();
        }

        [Fact]
        public void HttpRequestCallsBackWithReplyOrError()
        {
            NetManager nm = NetManager.instance;
            // RetErrorMsg is registered as the error type; the calls below use it as their error
            // argument.
            nm.RegHttpErrorType(typeof(RetErrorMsg));
            // With this cookie set, httpRequest receives player1's VIP data, while
            // httpRequestNoLogin receives ErrNotLoggedIn, so the NoLogin path does not carry this
            // login.
            HttpClient.SelfCookie["Cookie"] = "sid=t1";
            RetVipInfo reply = null;
            RetErrorMsg err = null;
            int calls = 0;
            Action<RetVipInfo, RetErrorMsg> cb = (r, e) => { reply = r; err = e; calls++; };
            List<string> faults = new List<string>();
#pragma warning disable 618
            // Exceptions the engine logs are collected, so the final assertion shows that no
            // callback threw.
            Application.RegisterLogCallback((text, stack, type) => { if (type == LogType.Exception) lock (faults) faults.Add(text); });
#pragma warning restore 618

            Assert.True(nm.httpRequest(Url, MessageData.ReqVipInfo, cb));
            // Callbacks arrive on engine frames, so Until pumps EngineLoop.Frame.
            Assert.True(Until(() => calls == 1, EngineLoop.Frame));
            Assert.Null(err);
            Assert.Equal(new object[] { "player1", 2u, 30u }, new object[] { reply.Info.Account, reply.Info.VipLevel, reply.Info.VipExp });

            Assert.True(nm.httpRequestNoLogin(Url, MessageData.ReqVipInfo, cb));
            Assert.True(Until(() => calls == 2, EngineLoop.Frame));
            // On error the reply argument is null and only err is set.
            Assert.Null(reply);
            Assert.Equal(GameServer.ErrNotLoggedIn, err.RetCode);

            RetErrorMsg only = null;
            // This overload takes one type argument, the error type, and delivers only the error.
            Assert.True(nm.httpRequestNoLogin<RetErrorMsg>(Url, MessageData.ReqVipInfo, e => only = e));
            Assert.True(Until(() => only != null, EngineLoop.Frame));
            Assert.Equal(GameServer.ErrNotLoggedIn, only.RetCode);
            Assert.Empty(faults);
        }

        [Fact]
        public void HttpRequestWithUnregisteredErrorTypeSendsNothing()
        {
            NetManager nm = NetManager.instance;
            nm.RegHttpErrorType(typeof(RetErrorMsg));
            HttpClient.SelfCookie["Cookie"] = "sid=t1";
            int calls = 0;
            // With these type arguments, none of the four overloads starts a request. Each returns
            // false, and no callback fires over the sleep and five frames that follow.
            Assert.False(nm.httpRequest<RetVipInfo, RetErrorMsgCmd>(Url, MessageData.ReqVipInfo, (r, e) => calls++));
            Assert.False(nm.httpRequestNoLogin<RetVipInfo, RetErrorMsgCmd>(Url, MessageData.ReqVipInfo, (r, e) => calls++));
            Assert.False(nm.httpRequest<RetVipInfo>(Url, MessageData.ReqVipInfo, r => calls++));
            Assert.False(nm.httpRequestNoLogin<RetVipInfo>(Url, MessageData.ReqVipInfo, r => calls++));
            Thread.Sleep(100);
            EngineLoop.Frames(5);
            Assert.Equal(0, calls);
        }

        [Fact]
        public void ClearAllClosesBothConnections()
        {
            Connect(NetManager.instance);
            Connect(NetManager.instanceTeam);
            // ClearAll reaches both the main and the team manager.
            NetManager.ClearAll();
            Assert.False(NetManager.instance.isConnected || NetManager.instanceTeam.isConnected);
        }

        [Fact]
        public void DestoryClosesTheConnectionAndTheUdpClient()
        {
            FreshUdp();
            // This test uses its own NetManager because Destory ends it; the UDP client, being
            // static, is still shared.
            NetManager nm = new NetManager();
            Connect(nm);
            List<uint> got = OnDeath(NetManager.getUdpMessageData);
            // A first UDP round trip to the server's UDP port shows the client works before
            // Destory.
            NetManager.UdpConnect("127.0.0.1", server.UdpPort);
            NetManager.UdpSend(MessageData.MsgDeath, Death(1));
            Assert.True(Until(() => got.Count == 1, NetManager.UdpUpdate));
            try
            {
                // Destory disconnects this manager and also frees the static UDP client.
                nm.Destory();
                Assert.False(nm.isConnected);
                // Nothing goes out on the freed UDP client (the quit test shows its threads end).
                NetManager.UdpSend(MessageData.MsgDeath, Death(2));
                Thread.Sleep(500);
                NetManager.UdpUpdate();
                // After the wait and an update, got still holds only the first number.
                Assert.Single(got);
            }
            finally
            {
                // Runs in finally so a new UDP client is back even when an assertion fails, and
                // later tests never start on a freed one.
                FreshUdp();
            }
        }
    }
}
