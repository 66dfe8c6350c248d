/*
 * Fetches images and audio for the game and hands each result to a caller's callback as Unity
 * objects or bytes. The sources are a bounded in-memory cache, files under the temporary cache
 * folder, built-in resources or HTTP downloads. DownLoadTexture and DownLoadAudio try them roughly
 * in that order, and downloads are written to the Photo or Audio folder on a Loom worker thread so
 * later calls read them from disk. On Android, SelectPhoto and TakePhoto ask the current activity
 * for a picture; the file name comes back through SelectPhotoOK, which loads it with the callback
 * stored beforehand. Team emblems are either resources or composited from a tinted resource, with
 * their own small cache.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System;
   

/// <summary>
/// 图片音频获取类
/// </summary>
public class DXLoad : MonoBehaviour {

    /// <summary>
    /// In the editor, SelectPhoto and TakePhoto return this texture instead of opening the device
    /// picker; while it is null they return nothing.
    /// </summary>
    public Texture2D curTexture;

    /// <summary>
    /// Set in Awake, so it is null until this component has awoken.
    /// </summary>
    public static DXLoad instance { get; private set; }

    /// <summary>
    /// Passed as both the width and the height limit to the Android photo call.
    /// </summary>
    public static int TextureSize = 1000;
    public static string PhotoPath = Application.temporaryCachePath + "/Photo";
    public static string AudioPath = Application.temporaryCachePath + "/Audio";

    /// <summary>
    /// Set only on device by Init, which runs in Start; the photo calls use it, and it stays null
    /// in the editor.
    /// </summary>
    private AndroidJavaObject mMainActivity;

    /// <summary>
    /// Holds the callback of the latest SelectPhoto or TakePhoto; a second request before the first
    /// answer replaces it.
    /// </summary>
    private Action<Texture2D> OnSelectOk;

    // 图片缓存
    public Dictionary<string, Texture2D> CacheDic = new Dictionary<string, Texture2D>();
    /// <summary>
    /// Keys in insertion order, used by CacheTexture to evict the oldest CacheDic entry.
    /// </summary>
    public Queue<string> CacheQueue = new Queue<string>();
    private int removeGCCount = 10;

    //战队头像缓存
    private Dictionary<int, Texture2D> ZhanDuiIconDic = new Dictionary<int, Texture2D>();
    /// <summary>
    /// Insertion order of ZhanDuiIconDic keys, used to evict the oldest emblem once more than 30
    /// are held.
    /// </summary>
    private Queue<int> ZhanDuiIconQueue = new Queue<int>();

    void Awake()
    {
        instance = this;

        // Both folders are created up front so local reads and the Android photo call find them.
        if (!Directory.Exists(PhotoPath)) {
            Directory.CreateDirectory(PhotoPath);
        }
        if (!Directory.Exists(AudioPath))
        {
            Directory.CreateDirectory(AudioPath);
        }
    }
   

    void Start() {
        Init();
    }

    public void Init()
    {
        // The editor has no Android activity, so mMainActivity stays null there.
        if (Application.isEditor) { 
        } else {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            mMainActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    /// <summary>
    /// 选择相册
    /// </summary>
    /// <param name="OnOk">result.</param>
    public void SelectPhoto(Action<Texture2D> OnOk)
    {
        OnSelectOk = OnOk;
        if (Application.isEditor)
        {
            if (curTexture!=null)
                OnOk(curTexture);
        } else {
            // The activity method is TakePhoto for both modes; "selectphoto" picks from the
            // gallery, while TakePhoto below passes "takePhoto" for the camera. The chosen name
            // returns through SelectPhotoOK.
            mMainActivity.Call("TakePhoto", "selectphoto", TextureSize, TextureSize, PhotoPath, 100);
        }
        // Turns off NetworkUpdater's lost-connection check while the picker is open; SelectPhotoOK
        // turns it back on.
        NetworkUpdater.ShowLostCheck = false;
    }

    /// <summary>
    /// 拍照
    /// </summary>
    /// <param name="OnOk">result.</param>
    public void TakePhoto(Action<Texture2D> OnOk)
    {
        OnSelectOk = OnOk;
        if (Application.isEditor)
        {
            if (curTexture != null)
                OnOk(curTexture);
        } else {
            mMainActivity.Call("TakePhoto", "takePhoto", TextureSize, TextureSize, PhotoPath, 100);
        }

        NetworkUpdater.ShowLostCheck = false;
    }

    /// <summary>
    /// Receives the picked file name relative to PhotoPath; an empty name means nothing was chosen,
    /// so no callback fires, but the connection check is still restored.
    /// </summary>
    public void SelectPhotoOK(string Name){
        Debuger.Log("SelectPhotoOK:" + Name);
        if (!string.IsNullOrEmpty(Name))
        {
            loadLocalTexture(Name, OnSelectOk);
        }
        NetworkUpdater.ShowLostCheck = true;
        NetworkUpdater.cutTime = System.DateTime.Now;
    }
    
    /// <summary>
    /// Loads a file from PhotoPath. With issmall, bytes are read on a Loom worker and decoded on
    /// the main thread, since Texture2D must be created there; otherwise a WWW coroutine reads the
    /// file.
    /// </summary>
    void loadLocalTexture(string Name, Action<Texture2D> onOk,bool issmall=false)
    {
        if(issmall)
        {
            Loom.RunAsync(() =>
            {
                byte[] datas = DXLoad.ReadFile(DXLoad.PhotoPath + "/" + Name);
                Loom.QueueOnMainThread(() =>
                {
                    // The 2x2 size is a placeholder; LoadImage resizes the texture to the image's
                    // real dimensions.
                    Texture2D tempTexture2D = new Texture2D(2, 2, TextureFormat.RGB24, false);
                    tempTexture2D.LoadImage(datas);
                    tempTexture2D.Apply(false);

                    if (onOk != null && tempTexture2D != null)
                    {
                        onOk(tempTexture2D);
                    }
                    // Cached after the callback; CacheTexture keeps it only if it is narrower than
                    // 200 pixels.
                    CacheTexture(Name, tempTexture2D);
                });
            });
        }
        else
        {
            StartCoroutine(IEloadLocalTexture(Name, onOk));
        }
    }

    IEnumerator IEloadLocalTexture(string Name, Action<Texture2D> onOK)
    {
        WWW www = new WWW("file:///" + PhotoPath + "/" + Name);
        yield return www;
        // Each read of www.texture decodes a new texture, so it is read once.
        Texture2D tex = www.error == null ? www.texture : null;
        if (tex != null)
        {
            onOK(tex);
            CacheTexture(Name, tex);
        }
    }

    private void Reset()
    {
        curTexture = null;
    }


    /// <summary>
    /// Downloads nameurl, delivers and caches the texture, then stores the raw bytes under
    /// PhotoPath so the next DownLoadTexture finds them on disk. On failure the callback receives
    /// null.
    /// </summary>
    IEnumerator downLoadTexture(string downloadurl, string nameurl, Action<Texture2D> onOK)
    {
        string path = PhotoPath + "/" + nameurl;


        yield return new WaitForEndOfFrame();

        // A null base falls back to NetworkUpdater.DownloadURL, so the request is that base plus
        // "/" plus the name.
        if (downloadurl == null)
        {
            downloadurl = NetworkUpdater.DownloadURL;
        }

        string urlStr = downloadurl + "/" + nameurl;
        //facebook头像
        if (nameurl.IndexOf("facebook") != -1)
        { 
            // For names containing "facebook", the user id is the text between the first and
            // second '_', e.g. "facebook_123" gives 123, and the profile picture is fetched from
            // the Graph API instead.
            urlStr = "http://graph.facebook.com/" + nameurl.Split('_')[1] + "/picture?type=large";// normal, small, large, original,  square 
        }
        //帐号头像
        if (nameurl.IndexOf("http://") != -1 || nameurl.IndexOf("https://") != -1)
        {
            // Checked after the Facebook case, so a name that is itself a full http or https URL
            // wins and is fetched as it stands.
            urlStr = nameurl;
        }

        
        WWW www = new WWW(urlStr);
        yield return www;
        Texture2D tex = www.error == null ? www.texture : null;
        if (tex != null)
        {
            // The caller gets the texture before the folder check, so names resolving outside
            // PhotoPath are still shown but never written to disk.
            onOK(tex);
            CacheTexture(nameurl, tex);

            if (!IsInFolder(PhotoPath, path))
            {
                Debuger.LogWarning("invalid texture name:" + nameurl);
                yield break;
            }

            // The bytes are taken here on the main thread, and only the plain array is handed to
            // the worker.
            byte[] data = www.bytes;
            Loom.RunAsync(() =>
            {
                // The name may contain subfolders, so the target file's parent folder is created
                // first.
                string diskName = path.Remove(path.LastIndexOf('/'));
                if (!Directory.Exists(diskName))
                {
                    Directory.CreateDirectory(diskName);
                }
                // FileMode.Create overwrites any earlier file of the same name.
                FileStream fs = new FileStream(path, FileMode.Create);
                fs.Write(data, 0, data.Length);
                fs.Flush();
                fs.Close();
            });
        }
        else
        {
            if (www.error != null)
            {
                Debuger.Log(www.error);
            }
            onOK(null);
        }
    }
   
  

    /// <summary>
    /// Reads a cached audio file and passes its full path and bytes to onOk; on a read error it
    /// logs and stops without calling onOk.
    /// </summary>
    IEnumerator loadLocalAudio(string Name, Action<string, byte[]> onOk)
    {
        Debuger.Log("本地加载Audio");

        yield return new WaitForEndOfFrame();

        WWW w = new WWW("file:///" + AudioPath + "/" + Name);

        yield return w;

        if (w.error != null)
        {
            Reset();
            Debuger.LogWarning("error:" + w.error);
            yield break;
        }

        // Exceptions thrown by onOk are caught and logged here rather than escaping the coroutine.
        try
        {
            if (onOk != null && w.bytes != null)
            {
                onOk(AudioPath + "/" + Name, w.bytes);
            }
        }
        catch (Exception e)
        {
            Debuger.LogWarning("error:" + e.Message);
        }
    }

    /// <summary>
    /// 下载音频 0：世界聊天 1：临时阵型聊天
    /// </summary>
    /// <returns>The load audio.</returns>
    /// <param name="nameurl">Nameurl.</param>
    /// <param name="onOK">On Ok.</param>
    IEnumerator downLoadAudio(string nameurl, Action<string, byte[]> onOK, int type=0)
    {
        // A name that resolves outside AudioPath, such as "../x.amr", is rejected before any file
        // or network access.
        string path = AudioPath + "/" + nameurl;

        if (!IsInFolder(AudioPath, path))
        {
            Debuger.LogWarning("invalid audio name:" + nameurl);
            yield break;
        }

        // An existing file is reused, so each name is downloaded once until the cache folder is
        // cleared.
        if (File.Exists(path))
        {
            StartCoroutine(loadLocalAudio(nameurl, onOK));
        }
        else {
            Debuger.Log("网络加载Audio");

            yield return new WaitForEndOfFrame();

            // Type 0 uses the world chat server and any other value the temporary formation
            // server, the same split DXUpload.UploadAudio makes.
            string durl = type==0?NetworkUpdater.DownloadURL:NetworkUpdater.TempDownloadURL;
            WWW www = new WWW(durl + "/" + nameurl);

            yield return www;

            if (www.error == null && www.bytes != null) {
                byte[] data = www.bytes;

                // The worker writes the file, then queues onOK on the main thread with the saved
                // path and bytes, so the callback runs only once the file exists.
                Loom.RunAsync(() =>
                {
                    string diskName = path.Remove(path.LastIndexOf('/'));
                    if (!Directory.Exists(diskName))
                    {
                        Directory.CreateDirectory(diskName);
                    }
                    FileStream fs = new FileStream(path, FileMode.Create);
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                    fs.Close();

                    Loom.QueueOnMainThread(() =>
                    {
                        onOK(path, data);
                    });
                });
            }

            // On a failed download onOK is never called; the error is only logged.
            if (www.error != null)
            {
                Debuger.Log(www.error);
            }
        }
    }

    /// <summary>
    /// 下载战队自定义头像，任意一个参数大于0，都可以，id/pass
    /// </summary>
    /// <param name="icon"></param>
    public void DownLoadZhanDuiIcon(int icon, string passicon, Action<Texture2D> onOK)
    {
        // A non-empty passicon always wins and is loaded like any other image name.
        if (!string.IsNullOrEmpty(passicon))
        {
            DownLoadTexture(passicon, onOK);       
        }
        else if (icon < 10)
        {
            // Ids below 10, negative ones included, map to built-in resources such as
            // "zhanduiIcon_3"; larger ids are composited.
            Texture2D tex2d = ResManager.GetResouse<Texture2D>("zhanduiIcon_" + icon);
            onOK(tex2d);
        }
        else
        {
            //图标
            GetZhanduiDiyIcon(icon, onOK);
        }
        
    }

    public void DownLoadIcon(int icon, string passicon, Action<Texture2D> onOK)
    {
        if (!string.IsNullOrEmpty(passicon))
        {
            // Avatars named by passicon use the issmall route, so a file on disk is read on a
            // worker thread.
            DownLoadTexture(passicon, onOK, null, true);
        }
        else
        {
            // Built-in avatars run from Icon_0 to Icon_5, so 9 becomes Icon_5 and -1 becomes
            // Icon_0.
            icon = Mathf.Clamp(icon, 0, 5);
            Texture2D tex2d = ResManager.GetResouse<Texture2D>("Icon_" + icon);
            onOK(tex2d);
        }
    }

    /// <summary>
    /// 下载图片，依次使用本地数据，内存中数据，网络数据
    /// </summary>
    public void DownLoadTexture(string nameurl, Action<Texture2D> onOK, string downloadurl = null, bool issmall = false)
    {
        //图片在缓存存在
        if (GetCacheTexture(nameurl) != null)
        {
            onOK(GetCacheTexture(nameurl));
            return;
        }

        int iconid = 0;
        //编号小于7，使用客户端图片
        if (int.TryParse(nameurl, out iconid))
        {
            // Purely numeric names pick a built-in avatar clamped to 0..7, e.g. "12" gives Icon_7;
            // these never reach the cache, disk or network.
            iconid = Mathf.Clamp(iconid, 0, 7);
            Texture2D tex2d = ResManager.GetResouse<Texture2D>("Icon_" + iconid);
            onOK(tex2d);
        }
        else
        {
            //图片数据是否存在
            string path = PhotoPath + "/" + nameurl;
            // A name that escapes PhotoPath is never read locally; it goes to the download path,
            // where it is fetched but not saved.
            if (IsInFolder(PhotoPath, path) && File.Exists(path))
            {
                loadLocalTexture(nameurl, onOK, issmall);
            }
            else
            {
                StartCoroutine(downLoadTexture(downloadurl, nameurl, onOK));
            }
        }
    }

    /// <summary>
    /// 下载音频
    /// </summary>
    public void DownLoadAudio(string nameurl, Action<string, byte[]> onOK, int type = 0)
    {
        // string.Copy throws ArgumentNullException on a null name before any coroutine starts.
        string temp = string.Copy(nameurl);
        StartCoroutine(downLoadAudio(temp, onOK, type));
    }

    /// <summary>
    /// 读取文件
    /// </summary>
    public static byte[] ReadFile(string fileName)
    {
        // FileMode.Open throws if the file is missing, and this happens before the try, so the
        // caller sees that exception.
        FileStream pFileStream = new FileStream(fileName, FileMode.Open);
        byte[] pReadByte = new byte[pFileStream.Length];
        try
        {
            pFileStream.Read(pReadByte, 0, (int)pFileStream.Length);
            pFileStream.Seek(0, SeekOrigin.Begin);
            return pReadByte;
        }
        catch
        {
            return pReadByte;
        }
        finally
        {
            if (pFileStream != null)
                pFileStream.Close();
        }
    }

    /// <summary>
    /// Builds the cache name for an audio id, e.g. 42 gives "audio_42.amr".
    /// </summary>
    public string GetAudioName(ulong id)
    {
        return "audio_" + id.ToString() + ".amr";
    }

    /// <summary>
    /// Both paths are made absolute, and the folder gets exactly one trailing separator, so a
    /// sibling such as ".../Photo2" does not count as inside ".../Photo". Malformed paths make
    /// GetFullPath throw and count as outside.
    /// </summary>
    private static bool IsInFolder(string folder, string path)
    {
        try
        {
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.Ordinal);
        }
        catch (Exception)
        {
            return false;
        }
    }

    public string GetAudioName(ulong id, long time)
    {
        // For example, id 42 and time 100 give "audio_42_100.amr".
        return "audio_" + id + "_" + time + ".amr";
    }


    /// <summary>
    /// 缓存头像
    /// </summary>
    /// <param name="nameurl"></param>
    /// <param name="tex"></param>
    private void CacheTexture(string nameurl, Texture2D tex)
    {
        // Only textures narrower than 200 pixels are cached, so large photos are always loaded
        // afresh.
        if (tex.width < 200)
        {
            if (!CacheDic.ContainsKey(nameurl))
            {
                // Evicts the oldest name once 32 are held, so the cache never exceeds 32 entries;
                // a name already present is neither replaced nor moved to the back.
                if (CacheQueue.Count > 31)
                {
                    string temp = CacheQueue.Dequeue();
                    CacheDic.Remove(temp);
                }
                CacheDic.Add(nameurl, tex);
                CacheQueue.Enqueue(nameurl);
            }
        }
    }

    /// <summary>
    /// 获取缓存头像
    /// </summary>
    /// <param name="nameurl"></param>
    /// <returns></returns>
    private Texture2D GetCacheTexture(string nameurl)
    {
        if (CacheDic.ContainsKey(nameurl))
        {
            return CacheDic[nameurl];
        }
        else
        {
            return null;
        }
    }
    
    //战队自定义头像
    private void GetZhanduiDiyIcon(int id, Action<Texture2D> onok)
    {
        if (ZhanDuiIconDic.ContainsKey(id))
        {
            onok(ZhanDuiIconDic[id]);
            return;
        }


        // The id packs three decimal fields: the millions pick the base image, the thousands the
        // front colour index and the last three digits the background colour index. For example,
        // 3012005 gives ZDDIY3, front 12 and back 5.
        int markId = id / 1000000;
        int rest = id % 1000000;
        int type = rest / 1000;
        int iconColor = rest % 1000;

        Texture2D sourceTex = ResManager.GetResouse<Texture2D>("ZDDIY" + markId);
        Texture2D tex2d = new Texture2D(sourceTex.width, sourceTex.height, TextureFormat.RGB24, false);

        // Each pixel is tinted by the front colour component-wise, alpha included, then blended
        // over the background colour by that tinted alpha; the RGB24 target drops alpha.
        Color[] pls = sourceTex.GetPixels();
        for (int i = 0; i < pls.Length; i++)
        {
            pls[i] = pls[i] * GameData.ZhanDuiFrontColor[type];
            pls[i] = pls[i].a * pls[i] + (1 - pls[i].a) * GameData.ZhanDuiBackColor[iconColor];
        }

        tex2d.SetPixels(pls);
        tex2d.Apply();
        
        onok(tex2d);

        if (!ZhanDuiIconDic.ContainsKey(id))
        {
            ZhanDuiIconDic.Add(id, tex2d);
            ZhanDuiIconQueue.Enqueue(id);
        }

        // Checked after adding, so the cache settles back at 30 emblems with the oldest removed.
        if (ZhanDuiIconQueue.Count > 30)
        {
            int tempID = ZhanDuiIconQueue.Dequeue();
            ZhanDuiIconDic.Remove(tempID);
        }
        
    }
}
