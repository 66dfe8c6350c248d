// Stand-in for the game's file servers, written for this project: downloads (GET /files/NAME,
// /tempfiles/NAME) from the store's "media" folders, seeded with a few tiny images and audio, and
// multipart uploads (POST /upload?to=FOLDER&sid=TOKEN: the session cookie comes in the query),
// answered with JSON {"ErrCode":0,"Name":...}. An uploaded file can be downloaded from its folder.
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;

public partial class GameServer
{
    public const uint ErrNoFile = 2;
    /// <summary>Files are kept as base64 under Store["media"][folder][name].</summary>
    static readonly string[] mediaFolders = { "files", "tempfiles", "bugs" };

    partial void AddMediaHandlers()
    {
        if (!Store.Keys.Contains("media"))
            Store["media"] = new JsonData();
        foreach (string folder in mediaFolders)
        {
            string f = folder;
            if (!Store["media"].Keys.Contains(f))
                Store["media"][f] = new JsonData();
            Store["media"][f].SetJsonType(JsonType.Object);
            PathHandlers["/" + f + "/"] = c => Download(c, f);
        }
        PathHandlers["/upload"] = Upload;
    }

    byte[] Download(HttpCall c, string folder)
    {
        string name = Uri.UnescapeDataString(c.Path.Substring(folder.Length + 2));
        JsonData files = Store["media"][folder];
        if (!files.Keys.Contains(name))
        {
            c.Status = 404;
            return new byte[0];
        }
        return Convert.FromBase64String((string)files[name]);
    }

    byte[] Upload(HttpCall c)
    {
        string sid, to;
        if (!c.Form.TryGetValue("sid", out sid) || !Store["sessions"].Keys.Contains(sid))
            return UploadReply(ErrNotLoggedIn, null);
        Dictionary<string, string> fields = new Dictionary<string, string>();
        byte[] file = null;
        string fileName = null;
        foreach (KeyValuePair<string[], byte[]> part in Multipart(c))
        {
            if (part.Key[1] != null)
            {
                fileName = part.Key[1];
                file = part.Value;
            }
            else
                fields[part.Key[0]] = Encoding.UTF8.GetString(part.Value);
        }
        if (file == null || !c.Form.TryGetValue("to", out to) || Array.IndexOf(mediaFolders, to) < 0)
            return UploadReply(ErrNoFile, null);
        string user = Store["sessions"][sid].ToString();
        string name = user + "_" + (Store["media"][to].Count + 1) + System.IO.Path.GetExtension(fileName);
        Store["media"][to][name] = Convert.ToBase64String(file);
        Log("upload " + to + "/" + name + " " + file.Length + " bytes" + (fields.ContainsKey("time") ? " time " + fields["time"] : ""));
        return UploadReply(0, name);
    }

    static byte[] UploadReply(uint code, string name)
    {
        JsonData reply = new JsonData();
        reply["ErrCode"] = (int)code;
        if (name != null)
            reply["Name"] = name;
        return Encoding.UTF8.GetBytes(reply.ToJson());
    }

    /// <summary>The parts of a multipart/form-data body: ([name, file name or null], content).</summary>
    static List<KeyValuePair<string[], byte[]>> Multipart(HttpCall c)
    {
        List<KeyValuePair<string[], byte[]>> parts = new List<KeyValuePair<string[], byte[]>>();
        string type;
        int b;
        if (!c.Headers.TryGetValue("Content-Type", out type) || (b = type.IndexOf("boundary=")) < 0)
            return parts;
        Encoding latin1 = Encoding.GetEncoding(28591);
        string body = latin1.GetString(c.Body);
        foreach (string part in body.Split(new[] { "--" + type.Substring(b + 9).Trim('"') }, StringSplitOptions.None))
        {
            int end = part.IndexOf("\r\n\r\n");
            if (end < 0)
                continue;
            string head = part.Substring(0, end);
            string content = part.Substring(end + 4);
            if (content.EndsWith("\r\n"))
                content = content.Substring(0, content.Length - 2);
            parts.Add(new KeyValuePair<string[], byte[]>(new[] { HeadValue(head, "name"), HeadValue(head, "filename") }, latin1.GetBytes(content)));
        }
        return parts;
    }

    static string HeadValue(string head, string key)
    {
        int i = head.IndexOf(" " + key + "=\"");
        if (i < 0)
            return null;
        i += key.Length + 3;
        return head.Substring(i, head.IndexOf('"', i) - i);
    }
}
