using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using Color = UnityEngine.Color;

namespace Tests
{
    [Collection("Engine")]
    public class EngineMediaTests
    {
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "media-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static WWW Wait(WWW www)
        {
            for (int i = 0; i < 1000 && www.keepWaiting; i++)
                Thread.Sleep(10);
            Assert.True(www.isDone);
            return www;
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // Answers /missing with 404 and anything else with "method|content type|body".
        static readonly Lazy<string> server = new Lazy<string>(() =>
        {
            string prefix = "http://127.0.0.1:" + FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    byte[] reply = Encoding.UTF8.GetBytes(ctx.Request.HttpMethod + "|" + ctx.Request.ContentType + "|" + body);
                    if (ctx.Request.Url.AbsolutePath == "/missing")
                        ctx.Response.StatusCode = 404;
                    ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return prefix;
        });

        [Fact]
        public void PlayerPrefsSurviveAReload()
        {
            string old = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
            try
            {
                Environment.SetEnvironmentVariable("GAME_DATA_DIR", TempDir());
                PlayerPrefs.Reload();
                PlayerPrefs.SetString("name", "a\tb\nc\\d");
                PlayerPrefs.SetInt("coins", 42);
                PlayerPrefs.SetFloat("volume", 0.3f);
                PlayerPrefs.SetInt("gone", 1);
                PlayerPrefs.DeleteKey("gone");
                PlayerPrefs.Reload();
                Assert.Equal("a\tb\nc\\d", PlayerPrefs.GetString("name"));
                Assert.Equal(42, PlayerPrefs.GetInt("coins", 0));
                Assert.Equal(0.3f, PlayerPrefs.GetFloat("volume", 0));
                Assert.False(PlayerPrefs.HasKey("gone"));
                Assert.Equal(7, PlayerPrefs.GetInt("name", 7)); // another type reads as the default
                Assert.Equal("x", PlayerPrefs.GetString("missing", "x"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("GAME_DATA_DIR", old);
                PlayerPrefs.Reload();
            }
        }

        [Fact]
        public void WwwGetsAndReportsHttpErrors()
        {
            WWW ok = Wait(new WWW(server.Value + "hello"));
            Assert.Null(ok.error);
            Assert.StartsWith("GET|", ok.text);
            WWW missing = Wait(new WWW(server.Value + "missing"));
            Assert.Equal("404 Not Found", missing.error);
            WWW refused = Wait(new WWW("http://127.0.0.1:" + FreePort() + "/"));
            Assert.NotNull(refused.error);
        }

        [Fact]
        public void WwwPostsUrlEncodedOrMultipartForms()
        {
            var form = new WWWForm();
            form.AddField("kind", 1);
            form.AddField("msg", "a b&c");
            WWW plain = Wait(new WWW(server.Value + "up", form));
            Assert.Equal("POST|application/x-www-form-urlencoded|kind=1&msg=a%20b%26c", plain.text);

            form.AddBinaryData("uploadfile", Encoding.UTF8.GetBytes("FILEDATA"), "audio.amr");
            WWW multi = Wait(new WWW(server.Value + "up", form));
            Assert.Null(multi.error);
            Assert.StartsWith("POST|multipart/form-data; boundary=", multi.text);
            Assert.Contains("name=\"uploadfile\"; filename=\"audio.amr\"\r\n\r\nFILEDATA\r\n", multi.text);
            Assert.Contains("name=\"msg\"\r\n\r\na b&c\r\n", multi.text);
        }

        [Fact]
        public void WwwUsesHttpProxyForNonLoopbackHosts()
        {
            var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            string old = Environment.GetEnvironmentVariable("http_proxy");
            try
            {
                Environment.SetEnvironmentVariable("http_proxy", "127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
                var www = new WWW("http://example.invalid/page");
                using (TcpClient c = proxy.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    string line = new StreamReader(s).ReadLine();
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + line.Length + "\r\nConnection: close\r\n\r\n" + line);
                    s.Write(reply, 0, reply.Length);
                    Wait(www);
                }
                Assert.Equal("GET http://example.invalid/page HTTP/1.1", www.text);
                Assert.Null(Wait(new WWW(server.Value + "direct")).error); // loopback bypasses the proxy
            }
            finally
            {
                Environment.SetEnvironmentVariable("http_proxy", old);
                proxy.Stop();
            }
        }

        [Fact]
        public void WwwReadsFileUrlsAndDecodesTextures()
        {
            string path = Path.Combine(TempDir(), "pic.png");
            File.WriteAllBytes(path, new Texture2D(5, 3).EncodeToPNG());
            WWW www = Wait(new WWW("file:///" + path));
            Assert.Null(www.error);
            Assert.Equal(5, www.texture.width);
            Assert.Equal(3, www.texture.height);
            Assert.NotNull(Wait(new WWW("file:///" + path + ".none")).error);
        }

        [Fact]
        public void TexturesDecodeBottomRowFirstAndKeepTheirSize()
        {
            byte[] png;
            using (var bmp = new Bitmap(2, 2))
            using (var ms = new MemoryStream())
            {
                bmp.SetPixel(0, 0, System.Drawing.Color.Red); // top left
                bmp.SetPixel(0, 1, System.Drawing.Color.Blue); // bottom left
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                png = ms.ToArray();
            }
            var tex = new Texture2D(8, 8);
            Assert.True(tex.LoadImage(png));
            Assert.Equal(2, tex.width);
            Assert.Equal(new Color(0, 0, 1), tex.GetPixels()[0]);
            Assert.Equal(new Color(1, 0, 0), tex.GetPixels()[2]);

            var src = new Texture2D(7, 4, TextureFormat.RGB24, false);
            var back = new Texture2D(2, 2);
            Assert.True(back.LoadImage(src.EncodeToJPG(50)));
            Assert.Equal(new[] { 7, 4 }, new[] { back.width, back.height });
            Assert.False(back.LoadImage(Encoding.ASCII.GetBytes("not an image")));
            Assert.Equal(7, back.width);
        }
    }
}
