// Stand-in for the Unity engine's WWW and WWWForm, written for this project. Requests really run,
// on a background thread with System.Net (GET, POST of the form's data, file:// reads); a proxy
// given in the http_proxy environment variable is used for every host but the loopback ones.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    [Obsolete("Use UnityWebRequest")]
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly string _url;
        volatile bool done;
        volatile float _uploadProgress;
        byte[] _bytes;
        string _error, _text;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            _url = url;
            byte[] body = form == null ? null : form.data;
            string type = form == null ? null : form.headers["Content-Type"];
            new Thread(() => Run(body, type)) { IsBackground = true, Name = "WWW" }.Start();
        }

        public string url { get { return _url; } }
        public float uploadProgress { get { return _uploadProgress; } }
        public override bool keepWaiting { get { return !done; } }

        /// <summary>Null on success; the failure message, or "404 Not Found" style for HTTP statuses from 400 up.</summary>
        public string error { get { return done ? _error : null; } }
        public byte[] bytes { get { return done && _bytes != null ? _bytes : new byte[0]; } }

        public string text
        {
            get
            {
                if (!done) return "";
                if (_text == null)
                    using (var r = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true))
                        _text = r.ReadToEnd();
                return _text;
            }
        }

        /// <summary>The downloaded bytes decoded as a PNG/JPG image, a new texture at each read as in Unity, or null when they are not one.</summary>
        public Texture2D texture
        {
            get
            {
                if (!done) return null;
                var t = new Texture2D(2, 2);
                // Bytes that are not a PNG or JPG give null in this stub, unlike Unity's WWW,
                // which gives a small red question-mark texture.
                return t.LoadImage(bytes) ? t : null;
            }
        }

        /// <summary>Lets go of the downloaded data; the request itself holds nothing once it is done.</summary>
        public void Dispose()
        {
            // The request thread is not stopped here, unlike Unity, whose Dispose aborts a
            // download still in progress.
            _bytes = null;
            _text = null;
        }

        void Run(byte[] body, string contentType)
        {
            try
            {
                if (_url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                    _bytes = File.ReadAllBytes(LocalPath(_url));
                else
                    Fetch(body, contentType);
            }
            catch (Exception e)
            {
                _error = e.Message;
            }
            _uploadProgress = 1;
            done = true;
        }

        void Fetch(byte[] body, string contentType)
        {
            var req = (HttpWebRequest)WebRequest.Create(_url);
            req.Proxy = ProxyFor(req.RequestUri);
            req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            if (body != null)
            {
                req.Method = "POST";
                req.ContentType = contentType;
                req.ContentLength = body.Length;
                using (Stream s = req.GetRequestStream())
                    for (int off = 0; off < body.Length; off += 16384)
                    {
                        s.Write(body, off, Math.Min(16384, body.Length - off));
                        _uploadProgress = (float)(off + 16384 >= body.Length ? body.Length : off + 16384) / body.Length;
                    }
            }
            _uploadProgress = 1;

            HttpWebResponse resp;
            try { resp = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response is HttpWebResponse) { resp = (HttpWebResponse)e.Response; }
            using (resp)
            using (Stream s = resp.GetResponseStream())
            {
                var ms = new MemoryStream();
                s.CopyTo(ms);
                _bytes = ms.ToArray();
                int code = (int)resp.StatusCode;
                if (code >= 400) _error = code + " " + resp.StatusDescription;
            }
        }

        // "file:///" + an absolute path gives file:////dir/x on Unix: keep one leading slash there.
        static string LocalPath(string url)
        {
            string path = Uri.UnescapeDataString(url.Substring("file://".Length));
            if (Path.DirectorySeparatorChar == '/')
                return "/" + path.TrimStart('/');
            path = path.TrimStart('/');
            return path.Length > 1 && path[1] == ':' ? path : "/" + path;
        }

        static IWebProxy ProxyFor(Uri uri)
        {
            string proxy = Environment.GetEnvironmentVariable("http_proxy");
            if (string.IsNullOrEmpty(proxy) || uri.IsLoopback || uri.Host.StartsWith("127.", StringComparison.Ordinal))
                return null;
            var p = new Uri(proxy.Contains("://") ? proxy : "http://" + proxy);
            var wp = new WebProxy(p.Scheme + "://" + p.Authority);
            if (p.UserInfo.Length > 0)
            {
                string[] up = p.UserInfo.Split(new[] { ':' }, 2);
                wp.Credentials = new NetworkCredential(Uri.UnescapeDataString(up[0]), up.Length > 1 ? Uri.UnescapeDataString(up[1]) : "");
            }
            return wp;
        }
    }

    public class WWWForm
    {
        class Field { public string name, fileName, mimeType; public byte[] value; }

        readonly List<Field> fields = new List<Field>();
        readonly string boundary = "----StandInBoundary" + Guid.NewGuid().ToString("N");
        bool hasBinary;

        public void AddField(string fieldName, string value)
        {
            fields.Add(new Field { name = fieldName, value = Encoding.UTF8.GetBytes(value ?? "") });
        }

        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType = "application/octet-stream")
        {
            hasBinary = true;
            fields.Add(new Field { name = fieldName, value = contents ?? new byte[0], fileName = fileName, mimeType = mimeType });
        }

        public Dictionary<string, string> headers
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Content-Type", hasBinary ? "multipart/form-data; boundary=" + boundary : "application/x-www-form-urlencoded" },
                };
            }
        }

        /// <summary>The body: url-encoded pairs, or multipart/form-data once binary data was added.</summary>
        public byte[] data
        {
            get
            {
                var ms = new MemoryStream();
                Action<string> put = s => { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); };
                for (int k = 0; k < fields.Count; k++)
                {
                    Field f = fields[k];
                    if (!hasBinary)
                    {
                        put((k > 0 ? "&" : "") + Uri.EscapeDataString(f.name) + "=" + Uri.EscapeDataString(Encoding.UTF8.GetString(f.value)));
                        continue;
                    }
                    put("--" + boundary + "\r\n");
                    if (f.fileName == null)
                        put("Content-Type: text/plain; charset=\"utf-8\"\r\nContent-Disposition: form-data; name=\"" + f.name + "\"\r\n\r\n");
                    else
                        put("Content-Type: " + f.mimeType + "\r\nContent-Disposition: form-data; name=\"" + f.name + "\"; filename=\"" + f.fileName + "\"\r\n\r\n");
                    ms.Write(f.value, 0, f.value.Length);
                    put("\r\n");
                }
                if (hasBinary) put("--" + boundary + "--\r\n");
                return ms.ToArray();
            }
        }
    }
}
