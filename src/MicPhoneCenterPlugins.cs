/*
 * Drives device voice chat by calling Android native methods by name on UnityPlayer's
 * currentActivity, and tracks recording, live and incoming-speech state in a per-frame Update.
 * Starting a recording or a live session mutes game sound at once and starts the native recorder
 * after a half-second delay. A timed recording ends itself and resumes live mode if the network
 * data says a live session is on. Incoming speech ducks music for a given time. Callbacks from the
 * native layer mark whether audio was sent or received, so a five-second check can report the
 * outcome over HTTP.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class MicPhoneCenterPlugins : MonoBehaviour
{
    /// <summary>
    /// Set while incoming speech has ducked the music; Update restores volume and sends the stop
    /// notice when fadeLeftTime runs out.
    /// </summary>
    private bool isFadeMusic = false;
    /// <summary>
    /// Set by StartRecordMic so that Update starts the native recorder once soundDelayTime drops
    /// below zero.
    /// </summary>
    private bool isBeginDelay = false;

    /// <summary>
    /// Countdown to the next random RecordVolume; Update resets it to 0.1 seconds, so the first
    /// refresh comes after 0.2.
    /// </summary>
    public float duatTime = 0.2f;

    /// <summary>
    /// Text before the first '|' of the last SetUDPIP argument, sent with speech-check reports.
    /// </summary>
    private string IPStr = string.Empty;

    /// <summary>
    /// Seconds between muting game sound and starting the native recorder.
    /// </summary>
    private float soundDelayTime = 0.5f;

    // Time left of the music duck for incoming speech; leftTime is the timed recording's.
    private float fadeLeftTime = 0f;

    private float serverRecordVolume = 0;

    /// <summary>
    /// Shared by the send and receive checks in CheckSpeak. Both start it at five seconds, and
    /// while both are armed it loses the frame time twice per call.
    /// </summary>
    private float waitTime = 5.0f;

    /// <summary>
    /// Set by the native callbacks PlaySamples and RecordSamples; CheckSpeak reads them to tell
    /// whether audio flowed.
    /// </summary>
    private bool isReciveSoundBuffer = false;
    private bool isSendSoundBuffer = false;
    /// <summary>
    /// Armed by StartSendNetSpeak and StartReciveNetSpeak, and cleared once CheckSpeak has
    /// reported.
    /// </summary>
    private bool isNetStartSendSpeak = false;

    private bool isNetStartReciveSpeak = false;



    public static int RTime = 7;
    //是否开启从原生层获取音频
    public static bool isUsePluginsAudio = true;
    public static bool isUseNoMicNew = true;
    public static MicPhoneCenterPlugins instance { get; private set; }

    void Awake()
    {
        instance = this;
        // True only when the IsNewSound entry exists and its Key is exactly "1".
        isUsePluginsAudio = Config.ConfigManager.Instance.GetGameConfig("IsNewSound") != null &&
            Config.ConfigManager.Instance.GetGameConfig("IsNewSound").Key=="1" ? true : false;
        Init();
        if (Config.ConfigManager.Instance.GetGameConfig("SetCheckMicOpen")!=null)
        {
            SetCheckMicOpen(Config.ConfigManager.Instance.GetGameConfig("SetCheckMicOpen").Key);
        }
        if (Config.ConfigManager.Instance.GetGameConfig("isUseNoMicNew")!=null)
        {
            // A Key that is not an integer makes int.Parse throw before RefreshIOSMicModel runs.
            isUseNoMicNew = int.Parse(Config.ConfigManager.Instance.GetGameConfig("isUseNoMicNew").Key) == 1 ? true : false;
        }
        RefreshIOSMicModel();
    }

    void Start()
    {
    }

    public void Init()
    {
        isRecord = false;
        leftTime = 0f;
    }

    public bool isLiving { get; private set; }
    public bool isRecording { get; private set; }
    public bool isRecord { get; private set; }
    public float leftTime { get; private set; }

    public float RecordVolume { get; private set; }

    /// <summary>
    /// Calls the native StartLive, then StartRecordMic(0). A zero time skips the timed-recording
    /// branch, so only the mute-and-delayed-start path runs, and only if no recording is already
    /// active.
    /// </summary>
    public void StartLive()
    {
        isLiving = true;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("StartLive");
            }
        }
        StartRecordMic(0);
    }

    public void StopLive()
    {
        isLiving = false;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("StopLive");
            }
        }
        EndRecordMic();
    }

    /// <summary>
    /// A positive time while no timed recording runs first ends live mode through StopLive. Because
    /// isRecording is already true by then, EndRecordMic inside it leaves sound muted and clears
    /// isRecord, so the second branch starts a new recording. Example: StartRecordMic(5) during
    /// live mode stops live, mutes sound, sets leftTime to 5 and starts the native recorder about
    /// 0.5 seconds later.
    /// </summary>
    public void StartRecordMic(uint time)
    {
        if (isRecording == false)
        {
            if (time > 0)
            {
                isRecording = true;
                leftTime = time;
                StopLive();
            }
        }

        if (isRecord == false)
        {
            isRecord = true;
            SoundManager.instance.setAllVol(0f);
            leftTime = time;
            isBeginDelay = true;
            soundDelayTime = 0.5f;
        }
    }

    /// <summary>
    /// Restores full game volume only when UINetData reports no live session and no timed recording
    /// is running, then stops the native recorder; isRecord is cleared in every case.
    /// </summary>
    public void EndRecordMic()
    {
        if (UINetData.Instance.IsLiving == false && isRecording == false)
        {
            SoundManager.instance.setAllVol(1f);
        }
        isRecord = false;
        StopMicRecoder();
    }

    public void Update()
    {
        if (isRecord)
        {
            if (isRecording)
            {
                // leftTime is checked before it is decreased, so the recording ends on the first
                // frame after it drops below zero. Live mode resumes only if the network data says
                // a live session is on, and the return skips the fade and delay steps for that
                // frame.
                if (leftTime < 0f)
                {
                    isRecording = false;
                    EndRecordMic();
                    if (UINetData.Instance.IsLiving)
                    {
                        StartLive();
                    }
                    return;
                }
                leftTime -= Time.deltaTime;
            }

            // RecordVolume is not measured: every 0.1 seconds of recording it takes a random value
            // between 0.3 and 1.
            if (duatTime < 0)
            {
                duatTime = 0.1f;
                RecordVolume = Random.RandomRange(0.3f, 1) * 1.0f;
            }
            duatTime -= Time.deltaTime;
        }

        if (isFadeMusic)
        {
            // When the duck time runs out, music returns to full volume unless a live session is
            // on, and the native layer is told that speaking stopped.
            if (fadeLeftTime < 0f)
            {
                isFadeMusic = false;

                if (!UINetData.Instance.IsLiving)
                {
                    SoundManager.instance.setAllVol(1f);
                }

                NoticeStopSpeak();

                return;
            }

            fadeLeftTime -= Time.deltaTime;
        }

        if (isBeginDelay)
        {
            // Once the half-second delay has passed, the recorder starts and the delay is reset
            // for the next start.
            if (soundDelayTime < 0)
            {
                soundDelayTime = 0.5f;
                isBeginDelay = false;
                StartMicRecoder();
            }

            soundDelayTime -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Native callback carrying a sample value; its absolute value times 0.005 becomes
    /// serverRecordVolume, so "-200" gives 1.0. A string that is not a number makes float.Parse
    /// throw before isSendSoundBuffer is set.
    /// </summary>
    public void RecordSamples(string samplesValue)
    {
        // The native layer sends a dotted number whatever the device's locale.
        serverRecordVolume = Mathf.Abs(float.Parse(samplesValue, System.Globalization.CultureInfo.InvariantCulture)) * 0.005f;

        isSendSoundBuffer = true;
    }

    /// <summary>
    /// Only the arrival of the call matters: it sets isReciveSoundBuffer for the receive check.
    /// </summary>
    public void PlaySamples(string arg)
    {
        isReciveSoundBuffer = true;
    }

    //第一次打开游戏打开麦克风权限，打开就默认麦克风打开。
    public void CheckOpenMicTip(string str)
    {
        // The tip box opens only while LocalDataManager.isFirstOpenMic is false.
        if (!LocalDataManager.isFirstOpenMic)
        {
            MessageBoxUIPanel.instance.Open(LanguageManager.GetLanguage(4235), null, null, false,
            LanguageManager.GetLanguage(4236), false, false, false, null);
        }
    }

    /// <summary>
    /// 设置IBoxUDP
    /// </summary>
    /// <param name="param">格式"ip|port|http"</param>
    public void SetUDPIP(string param)
    {

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("SetUDPIP", param);
            }
        }
        // Only the text before the first '|' is kept, so "a|b|c" stores "a"; the whole string
        // still goes to the native layer.
        IPStr = param.Split('|')[0];
    }

    /// <summary>
    /// 初始化IBoxUDP
    /// </summary>
    public void InitUDPAudio()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("InitUDPAudio");
            }
        }
    }

    /// <summary>
    /// 开始语音
    /// </summary>
    public void RegisterMic()
    {
        // Builds room|team|player for the native call: team is 0 when TeamID is not positive, and
        // player is 0 for the real self. Example: room 12, team 3, other player 7 gives "12|3|7".
        string temp = PlayerManager.instance.RoomID.ToString();
        if (PlayerManager.instance.TeamID > 0)
        {
            temp = temp + "|" + PlayerManager.instance.TeamID;
        }
        else
        {
            temp = temp + "|0";
        }

        if (PlayerManager.instance.isRealSelf)
        {
            temp = temp + "|0";
        }
        else
        {
            temp = temp + "|" + PlayerManager.instance.SelfPlayerID.ToString();
        }

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("RegisterMic", temp);
            }
        }
    }

    /// <summary>
    /// 结束语音
    /// </summary>
    public void DegisterMic()
    {
        // Unregisters by room id alone, then tells the native layer that speaking stopped.
        string temp = PlayerManager.instance.RoomID.ToString();
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("DegisterMic", temp);
            }
        }

        NoticeStopSpeak();
    }

    /// <summary>
    /// 开始发送
    /// </summary>
    public void StartMicRecoder()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("StartMicRecoder");
            }
        }
    }

    /// <summary>
    /// 停止发送
    /// </summary>
    public void StopMicRecoder()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("StopMicRecoder");
            }
        }
    }

    /// <summary>
    /// 队长通知队友开始说话
    /// </summary>
    public void NoticeStartSpeak()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("NoticeStartSpeak");
            }
        }
    }

    /// <summary>
    /// // 队长通知队友停止说话
    /// </summary>
    public void NoticeStopSpeak()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("NoticeStopSpeak");
            }
        }
    }

    /// <summary>
    /// 屏蔽语音开关
    /// </summary>
    public void ShieldSpeakMic(ulong _userID)
    {
        // Sends "local|target" built from the local ID and the user's ID; BackShieldSpeakMic sends
        // the same form.
        string temp = LocalDataManager.ID.ToString() + "|" + _userID.ToString();
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("ShieldSpeakMic", temp);
            }
        }
    }

    /// <summary>
    /// 恢复语音开关
    /// </summary>
    public void BackShieldSpeakMic(ulong _userID)
    {
        string temp = LocalDataManager.ID.ToString() + "|" + _userID.ToString();
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("BackShieldSpeakMic", temp);
            }
        }
    }

    /// <summary>
    /// 读取验证麦克风设置
    /// </summary>
    /// <param name="option">0 OpenSLES、1 AudioTracker、2 AudioTrackerPro、3 AudioRecord</param>
    public void SetCheckMicOpen(string option)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (null != jc)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (null != jo)
            {
                jo.Call("SetCheckMicOpen", option);
            }
        }
    }

    /// <summary>
    /// 新版 设置录音工作模式
    /// </summary>
    /// <param name="option">1、有声
    /// 0、静音</param>
    public void SetRecordModel(string option)
    {
    }

    /// <summary>
    /// 测试连接服务器
    /// </summary>
    private void CheckSpeak()
    {
        // The check runs only with plugin audio enabled. The two watches are independent, and each
        // reports once when waitTime reaches zero.
        if (isUsePluginsAudio == false)
        {
            return;
        }


        // Send outcome: state 2 if RecordSamples was called since StartSendNetSpeak, otherwise 0.
        if (isNetStartSendSpeak)
        {
            if (waitTime <= 0)
            {
                isNetStartSendSpeak = false;
                if (isSendSoundBuffer == false)
                {
                    SendSpeakCheck(0);
                }
                else
                {
                    SendSpeakCheck(2);
                }


            }

            waitTime -= Time.deltaTime;
        }

        // Receive outcome: state 3 is reported only when no audio arrived; a successful receive
        // sends nothing.
        if (isNetStartReciveSpeak)
        {
            if (waitTime <= 0)
            {
                isNetStartReciveSpeak = false;
                if (isReciveSoundBuffer == false)
                {
                    SendSpeakCheck(3);
                }
            }

            waitTime -= Time.deltaTime;
        }
    }

    void SendSpeakCheck(int state)
    {
        // Report fields go in a fixed order, ending with state, IPStr, the "NewSpeak" tag, the
        // talking player and the account. The network label is "WiFi" for local-area reachability
        // and a cellular label otherwise.
        StartCoroutine(HttpBugRequest(LocalDataManager.ID, PlayerManager.instance.RoomID,
                       NetworkUpdater.instance.ServerIP, NetworkUpdater.instance.ServerPort,
                       Debuger.EscapeURL(SystemInfo.deviceModel).Trim(new char[] { ',' }), Application.platform,
                       Debuger.EscapeURL((Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork ?
                       "WiFi" : "2G/3G/4G")), PlayerManager.instance.curRoomType,
                       Debuger.EscapeURL(QQMath.GetCountTime(PlayerManager.instance.GetLastTime())),
                       state, IPStr, "NewSpeak", MicPhoneCenter.instance.TalkingPlayerID, Debuger.EscapeURL(LocalDataManager.PlayerAccount)));
    }

    //启动语音
    public void StartReciveNetSpeak(uint _leftTime)
    {
        isNetStartReciveSpeak = true;

        waitTime = 5.0f;

        isReciveSoundBuffer = false;

        // Music stays ducked to 0.3 for _leftTime seconds unless a live session is on; Update then
        // restores it and sends the stop notice.
        fadeLeftTime = _leftTime;

        isFadeMusic = true;

        if (!UINetData.Instance.IsLiving)
        {
            SoundManager.instance.setAllVol(0.3f);
        }
        NoticeStartSpeak();
    }

    //开始发送时用的
    public void StartSendNetSpeak()
    {
        // Arms the send check: a RecordSamples call within five seconds turns the report into
        // state 2.
        isNetStartSendSpeak = true;

        waitTime = 5.0f;

        isSendSoundBuffer = false;
    }

    IEnumerator HttpBugRequest(params object[] args)
    {
        string url = "http://report.example/report?type=2&params=";
        int i = 0;
        // Arguments are joined with commas and the last one gets none, so args 1, 2, 3 give
        // params=1,2,3.
        int length = args.Length-1;
        for (i = 0; i < length; i++)
        {
            url += args[i].ToString() + ",";
        }

        url += args[i].ToString();

        WWW www = new WWW(url);
        Debuger.Log("[语音反馈]" + www.url);
        // Waits for the request to finish, then logs the response text and any error.
        yield return www;
        if (www.text != null)
        {
            Debuger.Log("[语音反馈]" + www.text);
        }

        if (www.error != null)
        {
            Debuger.Log("[语音反馈]" + www.error);
        }
    }


    /// <summary>
    /// 刷新IOSMicModel
    /// </summary>
    public void RefreshIOSMicModel()
    {
        // Passes "1" when IOSMicModel is true and "0" otherwise.
        SetRecordModel(LocalDataManager.IOSMicModel ? "1" : "0");
    }
}
