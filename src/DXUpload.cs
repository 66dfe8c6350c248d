/*
 * Uploads textures as JPEG and audio clips as AMR through multipart HTTP POSTs, running the
 * coroutines on a component it creates on first use. The static Upload overloads ignore null data,
 * make sure that host exists and start the matching coroutine. Each request appends the session
 * cookie to an upload URL chosen by type. The JSON reply's ErrCode decides success, with 0 meaning
 * success, and successful results reach the caller as the raw reply text.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using LitJson;
using UnityNetwork;

/// <summary>
/// 图片音频上传类
/// </summary>
public class DXUpload : MonoBehaviour {

    /// <summary>
    /// Created lazily by Init on a new GameObject named "DXUpload", which then hosts every upload
    /// coroutine.
    /// </summary>
    private static DXUpload instance;

    /// <summary>
    /// JPEG quality handed to EncodeToJPG, on a 0..100 scale.
    /// </summary>
    public int Quality = 80;
    
    private static void Init()
    {
        if (instance == null)
        {
            GameObject obj = new GameObject("DXUpload");
            instance = obj.AddComponent<DXUpload>();
        }
    }

    /// <summary>
    /// 上传图片
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="onOk">返回结果</param>
    /// <param name="type">类型：1:图片上传，2:错误日志上传，3:Corp图片上传</param>
    public static void Upload(Texture2D texture, Action<string> onOk=null, int type=1)
    {
        if (texture == null)
            return;

        Init();
        instance.StartCoroutine(instance.UploadTexture(texture, onOk , type));
    }

    /// <summary>
    /// 上传音频
    /// </summary>
    /// <param name="audioDatas">Audio datas.</param>
    /// <param name="time">Time.</param>
    /// <param name="onFinish">On finish.</param>
    public static void Upload(byte[] audioDatas, int time, Action<bool, string> onFinish,int type)
    {
        if (audioDatas == null)
            return;

        Init();
        instance.StartCoroutine(instance.UploadAudio(audioDatas, time, onFinish,type));
    }

    /// <summary>
    /// 上传图片
    /// </summary>
    /// <param name="onOk">返回结果</param>
    /// <param name="type">类型：1:图片上传，2:错误日志上传，3:Corp图片上传</param>
    IEnumerator UploadTexture(Texture2D texture, Action<string> onOk = null, int type = 1)
    {
        yield return new WaitForEndOfFrame();

        WWWForm form = new WWWForm();

		form.AddField("enctype", "multipart/form-data");

		// The file part is named after the texture, e.g. a texture named "head" is sent as
		// "head.jpg".
		form.AddBinaryData("uploadfile", texture.EncodeToJPG(Quality), texture.name + ".jpg", "image/jpeg");
        string uploadUrl = string.Empty;

        // Type 1 and any unknown value use the normal image URL, 2 the bug-report URL and 3 the
        // Corp URL.
        switch (type)
        { 
             case 1:
             uploadUrl = NetworkUpdater.UploadTextureURL;
             break;
             case 2:
             uploadUrl = NetworkUpdater.UploadBUGTextureURL;
             break;
             case 3:
             uploadUrl = NetworkUpdater.UploadCorpTextureURL;
             break;
             default:
             uploadUrl = NetworkUpdater.UploadTextureURL;
             break;
        }

		// The cookie is appended after '&', so each upload URL is expected to already carry a
		// query string.
		WWW www = new WWW(uploadUrl + "&" + UnityNetwork.HttpClient.SelfCookie["Cookie"], form);

        Debuger.Log(www.url);
        Debuger.Log(form.data.Length / 1000f + "KB");

		// The progress panel tracks this request and is closed after the reply, whatever the
		// outcome.
		UploadProgressUI.Show(www);

		yield return www;
        if (www.error == null && www.text != null)
        {
			Debuger.Log(www.text);

            JsonData json = JsonMapper.ToObject(www.text);
            // onOk receives the full reply text only when ErrCode is 0.
            if (onOk != null && int.Parse(json["ErrCode"].ToString()) == 0)
            {
				Debuger.Log("图片上传成功！");
				onOk(www.text);
			}
            else
            {
                NetworkUpdater.ErrCodeTips(uint.Parse(json["ErrCode"].ToString()));
            }

		}
		
		UploadProgressUI.Close();

        ResManager.Unload();

		if (www.error != null)
        {
			PopMessageUIItem.Show(LanguageManager.GetLanguage("1781"),PopMessageUIItem.PopType.Success);
			Debuger.Log(www.error);
		}
    }

    /// <summary>
    /// 上传音频
    /// </summary>
    /// <param name="onFinish">返回结果</param>
    /// <param name="type">类型：0:世界聊天，1:临时阵型聊天</param>
    IEnumerator UploadAudio(byte[] audioDatas, int time, Action<bool, string> onFinish, int type)
    {
        yield return new WaitForEndOfFrame();

        WWWForm form = new WWWForm();

        form.AddField("enctype", "multipart/form-data");

        form.AddField("time", time.ToString());
        // kind carries the same type that picks the URL: 0 for world chat, anything else for the
        // temporary formation server.
        form.AddField("kind", type);
        form.AddBinaryData("uploadfile", audioDatas, "audio.amr");
        string url = (type == 0) ? NetworkUpdater.UploadAudioURL : NetworkUpdater.TempUploadAudioURL;
        
        WWW www = new WWW(url + "&" + UnityNetwork.HttpClient.SelfCookie["Cookie"], form);

        yield return www;
        // Without onFinish the upload still runs, but its result is dropped.
        if (onFinish != null)
        {
            if (www.error == null)
            {
                if (string.IsNullOrEmpty(www.text))
                {
                    onFinish(false, LanguageManager.GetLanguage(1781));

                    yield break;
                }

                JsonData json = JsonMapper.ToObject(www.text);
                if (int.Parse(json["ErrCode"].ToString()) == 0)
                {
                    Debuger.Log("音频上传成功！");
                    onFinish(true, www.text);
                }
                else
                {
                    onFinish(false, LanguageManager.GetLanguage(1781));
                }
            }
            else {
                onFinish(false, www.error);
            }
        }
    }

}
