using System;
using UnityEngine;

/// <summary>
/// The media part of NetworkUpdater: where pictures and audio are downloaded from and uploaded to,
/// and the lost-connection check that the photo picker pauses.
/// </summary>
public partial class NetworkUpdater
{
    /// <summary>Base of picture and world-chat audio downloads; DXLoad appends "/" + name.</summary>
    public static string DownloadURL = "http://127.0.0.1:7000/files";
    /// <summary>Base of team-chat audio downloads.</summary>
    public static string TempDownloadURL = "http://127.0.0.1:7000/tempfiles";

    // Each upload URL already has its '?': DXUpload appends '&' + the session cookie (name=value).
    // "to" is the folder of the server that keeps the file.
    public static string UploadTextureURL = "http://127.0.0.1:7000/upload?to=files";
    public static string UploadBUGTextureURL = "http://127.0.0.1:7000/upload?to=bugs";
    public static string UploadCorpTextureURL = "http://127.0.0.1:7000/upload?to=files";
    public static string UploadAudioURL = "http://127.0.0.1:7000/upload?to=files";
    public static string TempUploadAudioURL = "http://127.0.0.1:7000/upload?to=tempfiles";

    /// <summary>False while the device's photo picker is open, so a lost connection is not reported then.</summary>
    public static bool ShowLostCheck = true;
    /// <summary>When the lost-connection check last counted from (reset when the picker returns).</summary>
    public static DateTime cutTime = DateTime.Now;

    /// <summary>Host and port of the game server (only printed in voice reports).</summary>
    public string ServerIP { get { return new Uri(GameServerURL).Host; } }
    public int ServerPort { get { return new Uri(GameServerURL).Port; } }

    /// <summary>Shows the tip of a server error code ("ErrCode_N" in the language table, else the general one).</summary>
    public static void ErrCodeTips(uint errCode)
    {
        string key = "ErrCode_" + errCode;
        string text = LanguageManager.GetLanguage(key);
        PopMessageUIItem.Show(text == key ? LanguageManager.GetLanguage("ErrCode", errCode) : text);
    }
}
