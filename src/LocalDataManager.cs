/*
 * Stores player settings, flags and saved accounts in PlayerPrefs. Init loads part of the data
 * into static fields. The matching properties then return those cached values, and their setters
 * write both the field and PlayerPrefs. Every other property reads or writes PlayerPrefs directly
 * on each access. Several keys include ID, so ID must be loaded or set before those keys are used.
 * Saved accounts live under one key as a URI-escaped list of "id,account,pass" entries joined by
 * ':'.
 */
using UnityEngine;
using System;
using Config;

public class LocalDataManager
{
    private const string IDKey = "ID";
    private const string PlayerNameKey = "PlayerName";
    private const string PlayerAccountKey = "PlayerAccount";
    private const string PlayerAccountListKey = "PlayerAccountList";
    private const string PasswordKey = "Password";
    private const string IsSoundONKey = "IsSoundON";
    private const string IsMusicONKey = "IsMusicON";
    private const string BallQualityKey = "BallQuality";
    private const string ServerName = "Server";
    private const string Attention = "Attention";
    private const string Fans = "Fans";
    private const string Enemy = "Enemy";
    private const string Bans = "Bans";
    private const string QRSharePic = "QRSharePic";
    private const string BTN_SCALE = "btnScale";
    private const string BTN_IS_RIGHT = "btnIsRight";
    private const string BTN_IS_FEEDING = "btnIsFeeding";
    private const string DANMU_OPEN = "DANMU_OPEN";
    private const string CHATVERSION = "CHAT_VERSION";
    private const string FIRSTGAME = "FIRST_GAME";
    private const string FIRSTINVITE = "FIRST_INVITE";
    public const string TalkKey = "TalkON";
    private static int chatVersion;
    private static int attentionNum;
    private static int fansNum;
    private static int enemyNum;
    private static int bansNum;
    private static string server;
    private static UInt64 id;
    private static string playerName;
    private static string playerAccount;
    private static string playerpassword;
    private static bool isSoundON;
    private static bool isMusicON;
    private static int ballQuality;

    /// <summary>
    /// Must run before any cached property is read; until then those fields hold type defaults and
    /// istalkon is true.
    /// </summary>
    public static void Init()
    {
        // ID is stored as a string and parsed here, with "0" when nothing is saved; UInt64.Parse
        // throws if the stored text is not a number.
        id = UInt64.Parse(PlayerPrefs.GetString(IDKey, "0"));
        playerAccount = PlayerPrefs.GetString(PlayerAccountKey, string.Empty);
        playerpassword = PlayerPrefs.GetString(PasswordKey, string.Empty);
        playerName = PlayerPrefs.GetString(PlayerNameKey, string.Empty);
        // Any positive stored value means on, and the default of 1 turns sound and music on at
        // first launch.
        isSoundON = PlayerPrefs.GetInt(IsSoundONKey, 1) > 0;
        isMusicON = PlayerPrefs.GetInt(IsMusicONKey, 1) > 0;
        ballQuality = PlayerPrefs.GetInt(BallQualityKey, 1);
        server = PlayerPrefs.GetString(ServerName, string.Empty);
        attentionNum = PlayerPrefs.GetInt(Attention, 0);
        fansNum = PlayerPrefs.GetInt(Fans, 0);
        enemyNum = PlayerPrefs.GetInt(Enemy, 0);
        bansNum = PlayerPrefs.GetInt(Bans, 0);
        // 性能设置
        if (Application.platform != RuntimePlatform.Android && SystemInfo.systemMemorySize > 512)
        {
            // The shift turns the quality level into a sample count: 0 gives 0, 1 gives 4 and 2
            // gives 8.
            QualitySettings.antiAliasing = BallQuality << 2;
        }
        // The fallback name is assigned to the field only, not through PlayerName, so it is not
        // saved and IsFirstGame still sees no stored name.
        if (playerName.Length == 0)
        {
            playerName = BaseGameNameUIPanel.GetName();
        }
        InitTalk();
        // A game config entry named NewPlayerID overrides the built-in default; its Key must be
        // numeric or Parse throws.
        if (Config.ConfigObj.GameConfig.Get("NewPlayerID") != null)
        {
            NewPlayerID = UInt64.Parse(Config.ConfigObj.GameConfig.Get("NewPlayerID").Key);
        }
        chatVersion = PlayerPrefs.GetInt(CHATVERSION, 0);
    }
    /// <summary>
    /// Combined with the absence of a stored name in IsFirstGame.
    /// </summary>
    public static bool NetFirstGame = true;
    private static UInt64 NewPlayerID = 33000000;
    public static int ChatVersion
    {
        get { return chatVersion; }
        set
        {
            chatVersion = value;
            PlayerPrefs.SetInt(CHATVERSION, chatVersion);
        }
    }
    /// <summary>
    /// The getter returns the count cached by Init or by the last assignment.
    /// </summary>
    public static int AttentionNum
    {
        get { return attentionNum; }
        set
        {
            attentionNum = value;
            PlayerPrefs.SetInt(Attention, 0);
        }
    }
    public static int FansNum
    {
        get { return fansNum; }
        set
        {
            fansNum = value;
            PlayerPrefs.SetInt(Fans, 0);
        }
    }
    public static int EnemyNum
    {
        get { return enemyNum; }
        set
        {
            enemyNum = value;
            PlayerPrefs.SetInt(Enemy, 0);
        }
    }
    public static int BansNum
    {
        get { return bansNum; }
        set
        {
            bansNum = value;
            PlayerPrefs.SetInt(Bans, 0);
        }
    }
    public static int FirstGame
    {
        get { return PlayerPrefs.GetInt(FIRSTGAME, 0); }
        set { PlayerPrefs.SetInt(FIRSTGAME, value); }
    }
    /// <summary>
    /// True until the key exists; the setter ignores its value, so assigning false also marks the
    /// invite as seen.
    /// </summary>
    public static bool FirstInvite
    {
        get { return !PlayerPrefs.HasKey(FIRSTINVITE); }
        set { PlayerPrefs.SetInt(FIRSTINVITE, 1); }
    }
    /// <summary>
    /// True only while no name was ever saved through PlayerName and NetFirstGame is still set.
    /// </summary>
    public static bool IsFirstGame
    {
        get { return !PlayerPrefs.HasKey(PlayerNameKey) && NetFirstGame; }
    }

    public static string Server
    {
        get { return server; }
        set
        {
            server = value;
            PlayerPrefs.SetString(ServerName, server);
        }
    }
    /// <summary>
    /// Kept as a string because PlayerPrefs has no 64-bit integer type; each set is also copied to
    /// ReportTool.
    /// </summary>
    public static UInt64 ID
    {
        get { return id; }
        set
        {
            id = value;
            PlayerPrefs.SetString(IDKey, id.ToString());
            ReportTool.LocalDataManagerID = id;
        }
    }
    /// <summary>
    /// A null or empty value is ignored and the previous name is kept; Save writes to disk at once,
    /// which the other setters do not do.
    /// </summary>
    public static string PlayerName
    {
        get { return playerName; }
        set
        {
            if (!string.IsNullOrEmpty(value))
            {
                playerName = value;
                PlayerPrefs.SetString(PlayerNameKey, playerName);
                PlayerPrefs.Save();
            }
        }
    }
    /// <summary>
    /// Each set is also copied to ReportTool.
    /// </summary>
    public static string PlayerAccount
    {
        get { return playerAccount; }
        set
        {
            playerAccount = value;
            PlayerPrefs.SetString(PlayerAccountKey, playerAccount);
            ReportTool.LocalDataManagerPlayerAccount = playerAccount;
        }
    }
    /// <summary>
    /// id,account,pass
    /// </summary>
    public static string[] GetAccountList()
    {
        // id,account,pass:id,account,pass
        string data = Uri.UnescapeDataString(PlayerPrefs.GetString(PlayerAccountListKey, string.Empty));
        // Without this check, splitting an empty string would return one empty entry instead of
        // none.
        if(data.Length == 0)
        {
            return new string[0];
        }
        return data.Split(':');
    }

    /// <summary>
    /// add or replace an account
    /// </summary>
    public static void AddAccount(string id, string account, string pass)
    {
        // An empty account is dropped silently, but an empty id is still accepted.
        if (string.IsNullOrEmpty(account))
        {
            return;
        }
        string acc = accountBuild(id, account, pass);
        // id,account,pass:id,account,pass
        string idhead = id + ',';
        string data = Uri.UnescapeDataString(PlayerPrefs.GetString(PlayerAccountListKey, string.Empty));
        // An entry's id starts the list or follows a ':', so "5," does not match "15,a,p".
        if (!(':' + data).Contains(':' + idhead))
        {
            // Avoids a leading ':' on an empty list; for example, "1,a,p" plus "2,b,q" gives
            // "1,a,p:2,b,q".
            if (data.Length > 0)
            {
                PlayerPrefs.SetString(PlayerAccountListKey, Uri.EscapeDataString(data + ':' + acc));
            }
            else
            {
                PlayerPrefs.SetString(PlayerAccountListKey, Uri.EscapeDataString(acc));
            }
        }
        else
        {
            // A matching id replaces its whole entry, so a new account name or password overwrites
            // the old one.
            string[] eles = data.Split(':');
            foreach (string ele in eles)
            {
                if (ele.StartsWith(idhead))
                {
                    // Only this entry is swapped, not text of another entry that contains it.
                    eles[Array.IndexOf(eles, ele)] = acc;
                    // The list is escaped as a whole when stored, which matches the single
                    // unescape on every read.
                    PlayerPrefs.SetString(PlayerAccountListKey, Uri.EscapeDataString(string.Join(":", eles)));
                    break;
                }
            }
        }
    }

    private static string accountBuild(string id, string account, string pass)
    {
        return id + ',' + account + ',' + pass;
    }
    public static void DeletAccouont(string id,string account, string pass)
    {
        // An empty argument makes the call a no-op, and a non-numeric id makes Parse throw.
        if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(account) || string.IsNullOrEmpty(pass))
        {
            return;
        }
        UInt64 id1 = UInt64.Parse(id);
        // The account that is currently logged in is never removed.
        if (id1 == ID)
        {
            return;
        }
        string acc = accountBuild(id, account, pass);
        // id,account,pass:id,account,pass
        string idhead = id + ',';
        string data = Uri.UnescapeDataString(PlayerPrefs.GetString(PlayerAccountListKey, string.Empty));
        if (data.Contains(idhead))
        {
            // The entry goes with its separator, wherever it stands in the list.
            data = string.Join(":", Array.FindAll(data.Split(':'), ele => ele != acc));
            PlayerPrefs.SetString(PlayerAccountListKey, Uri.EscapeDataString(data));
        }
    }

    public static string PlayerPassword
    {
        get { return playerpassword; }
        set
        {
            playerpassword = value;
            PlayerPrefs.SetString(PasswordKey, playerpassword);
        }
    }
    public static bool IsSoundON
    {
        get { return isSoundON; }
        set
        {
            isSoundON = value;
            PlayerPrefs.SetInt(IsSoundONKey, isSoundON ? 1 : 0);
        }
    }

    public static bool IsMusicON
    {
        get { return isMusicON; }
        set
        {
            isMusicON = value;
            PlayerPrefs.SetInt(IsMusicONKey, isMusicON ? 1 : 0);
        }
    }
    private static bool istalkon = true;
    /// <summary>
    /// The setter writes only 1 or 0, which replaces a stored mode of 2 set by SetTalk.
    /// </summary>
    public static bool IsTalkON
    {
        get { return istalkon; }
        set
        {
            Debuger.Log("Set IsTalkON: " + value);
            PlayerPrefs.SetInt(TalkKey, value ? 1 : 0);
            istalkon = value;
        }
    }
    /// <summary>
    /// Mode 1 means always on, 2 means on only over a local area network connection, and 0 means
    /// off. Reachability is checked only at the time of the call, so later network changes apply
    /// only after InitTalk runs again.
    /// </summary>
    public static void InitTalk()
    {
        istalkon = (GetTalk() == 1) || (GetTalk() == 2 && Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork);
    }
    public static void SetTalk(int key)
    {
        // Out-of-range input is pinned, so 5 becomes 2 and -1 becomes 0, before the flag is
        // recomputed.
        key = Mathf.Clamp(key, 0, 2);
        Debuger.Log("SetTalk:" + key);
        PlayerPrefs.SetInt(TalkKey, key);
        InitTalk();
    }
    public static int GetTalk()
    {
        // With no stored value the mode is 1, so talk starts on.
        return PlayerPrefs.GetInt(TalkKey, 1);
    }
    /// <summary>
    /// Uses the same platform and memory check as Init, so antialiasing changes at once and the
    /// level is also saved.
    /// </summary>
    public static int BallQuality
    {
        get { return ballQuality; }
        set
        {
            ballQuality = value;
            if (Application.platform != RuntimePlatform.Android && SystemInfo.systemMemorySize > 512)
            {
                QualitySettings.antiAliasing = ballQuality << 2;
            }
            PlayerPrefs.SetInt(BallQualityKey, ballQuality);
        }
    }

    public static int MyWeekRank
    {
        get
        {
            return PlayerPrefs.GetInt("MyWeekRank", 0);
        }
        set
        {
            PlayerPrefs.SetInt("MyWeekRank", value);
        }
    }

    /// <summary>
    /// The getter has a side effect: the first read for each Driver.VERSION value returns true and
    /// records the key, and later reads return false.
    /// </summary>
    public static bool IsOnIosComment
    {
        get
        {
            if (PlayerPrefs.HasKey("IosComment" + Driver.VERSION))
            {
                return false;
            }
            PlayerPrefs.SetString("IosComment" + Driver.VERSION, "true");
            return true;
        }
    }

    public static int QRSharePicNum
    {
        get
        {
            return PlayerPrefs.GetInt(QRSharePic, 1);
        }
        set
        {
            PlayerPrefs.SetInt(QRSharePic, value);
        }
    }

    //申弈对战
    public static bool ShengYIOnTeam
    {
        get
        {
            return PlayerPrefs.GetInt("ShengYIOnTeam", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("ShengYIOnTeam", value?1:0);
        }
    }

    //开关组队邀请
    public static bool NoTeamInvide
    {
        // The key is "CanTeamInvide"; any positive stored value reads as true, and the default is
        // false.
        get
        {
            return PlayerPrefs.GetInt("CanTeamInvide", 0) > 0 ? true : false;
        }
        set
        {
            PlayerPrefs.SetInt("CanTeamInvide", value ? 1 : 0);
        }
    }

    //开关组队附近邀请
    public static bool NoTeamNearInvide
    {
        get
        {
            return PlayerPrefs.GetInt("CanTeamNearInvide", 0) > 0 ? true : false;
        }
        set
        {
            PlayerPrefs.SetInt("CanTeamNearInvide", value ? 1 : 0);
        }
    }
    public static bool BtnIsFeeding
    {
        get { return PlayerPrefs.GetInt(BTN_IS_FEEDING, 0) > 0 ? true : false; }
        set
        {
            PlayerPrefs.SetInt(BTN_IS_FEEDING, value ? 1 : 0);
        }
    }
    //弹幕开关
    public static bool DanMuOpen
    {
        // Defaults to 1, so the feature is on until turned off.
        get { return PlayerPrefs.GetInt(DANMU_OPEN, 1) > 0 ? true : false; }
        set
        {
            PlayerPrefs.SetInt(DANMU_OPEN, value ? 1 : 0);
        }
    }

    /// <summary>
    /// Each getter below returns its built-in default until a value is stored.
    /// </summary>
    public static float FeedBtnSize
    {
        get { return PlayerPrefs.GetFloat("FeedSize", 0.81f); }
        set { PlayerPrefs.SetFloat("FeedSize", value); }
    }
    public static float FeedBtnPos
    {
        get { return PlayerPrefs.GetFloat("FeedBtnPos", 0.65f); }
        set { PlayerPrefs.SetFloat("FeedBtnPos", value); }
    }
    public static float FeedBtnPosY
    {
        get { return PlayerPrefs.GetFloat("FeedBtnPosY", 0.11f); }
        set { PlayerPrefs.SetFloat("FeedBtnPosY", value); }
    }
    public static float FenLieBtnSize
    {
        get { return PlayerPrefs.GetFloat("FenLieBtnSize",1.16f); }
        set { PlayerPrefs.SetFloat("FenLieBtnSize", value); }
    }
    public static float FenLieBtnPos
    {
        get { return PlayerPrefs.GetFloat("FenLieBtnPos", 0.8689f); }
        set { PlayerPrefs.SetFloat("FenLieBtnPos", value); }
    }
    public static float FenLieBtnPosY
    {
        get { return PlayerPrefs.GetFloat("FenLieBtnPosY", 0.02f); }
        set { PlayerPrefs.SetFloat("FenLieBtnPosY", value); }
    }


    public static float SkillBtnAlpha
    {
        get { return PlayerPrefs.GetFloat("SkillBtnAlpha", 1); }
        set { PlayerPrefs.SetFloat("SkillBtnAlpha", value); }
    }
    
    /// <summary>
    /// The key includes ID, so an ID of 12 reads and writes "NotLoginCoopRoom12".
    /// </summary>
    public static int NotLoginCoopRoom
    {
        get { return PlayerPrefs.GetInt("NotLoginCoopRoom" + ID, 0); }
        set { PlayerPrefs.SetInt("NotLoginCoopRoom" + ID, value); }
    }
    /// <summary>
    /// The first read returns true and stores 1; every later read returns false.
    /// </summary>
    public static bool FlashHowShow
    {
        get
        {
            bool result = PlayerPrefs.GetInt("FlashHowShow", 0)==0;
            PlayerPrefs.SetInt("FlashHowShow", 1);
            return result;
        }
        
    }

    public static int IsEmulator
    {
        get
        {
            return PlayerPrefs.GetInt("isEmulator", 0);
        }
        set
        {
            PlayerPrefs.SetInt("isEmulator", value);
        }
    }

    public static int IsLoveUseNumTip
    {
        get
        {
            return PlayerPrefs.GetInt("IsLoveUseNumTip", 0);
        }
        set
        {
            PlayerPrefs.SetInt("IsLoveUseNumTip", value);
        }
    }

    public static bool isReqFriend
    {
        get
        {
            return PlayerPrefs.GetInt("isReqFriend", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("isReqFriend", value ? 1 : 0);
        }
    }
    //每日修改昵称次数
    public static int quickModifyNameCount
    {
        get
        {
            return PlayerPrefs.GetInt("quickModifyNameCount", 0);
        }
        set
        {
            PlayerPrefs.SetInt("quickModifyNameCount", value);
        }
    }

    public static string GetShortLink(string account)
    {
        // Each account has its own key, for example "shortLink:" followed by the account text.
        return PlayerPrefs.GetString("shortLink:" + account, string.Empty);
    }
    public static void SetShortLink(string account, string shortLink)
    {
        PlayerPrefs.SetString("shortLink:" + account, shortLink);
    }
    public static void SetUsedKeyNameID(int IconID, int KeyID)
    {
        // The key combines ID, "KeySkin" and the icon number, so ID 7 with icon 3 uses
        // "7KeySkin3"; an unset icon reads as 0.
        PlayerPrefs.SetInt(ID + "KeySkin" + IconID, KeyID);
    }
    public static int GetUsedKeyNameID(int IconID)
    {
        return PlayerPrefs.GetInt(ID + "KeySkin" + IconID, 0);
    }
    //各模块首次打开标签
    public static bool isFirstOpenMic
    {
        // Works like FlashHowShow: true on the first read only, and shared by all accounts on the
        // device.
        get
        {
            if (PlayerPrefs.HasKey("FirstOpenMic"))
            {
                return false;
            }
            PlayerPrefs.SetString("FirstOpenMic", "true");
            return true;
        }
    }

    /// <summary>
    /// 记录了账号第一次登录的情况
    /// </summary>
    public static void AddFirstPassword(string value)
    {
        // The value is kept per ID, so each account keeps its own recorded value.
        PlayerPrefs.SetString("password:" + ID, value);
    }
    /// <summary>
    /// 判断账号是不是第一次登录，true是第一次登录
    /// </summary>
    public static bool isFirstPassword(string value)
    {
        // Returns true only when a value was stored for this ID and it matches exactly; false when
        // nothing was stored.
        if (PlayerPrefs.HasKey("password:" + ID))
        {
            string password = PlayerPrefs.GetString("password:" + ID);
            if (password == value)
            {
                return true;
            }
        }
        return false;
    }

    public static bool IOSMicModel
    {
        get
        {
            // A config value of "0" forces false whatever the local flag holds; otherwise the
            // local flag decides, and the setter always stores it.
            if (Config.ConfigManager.Instance.GetGameConfig("IOSMicModel") != null && Config.ConfigManager.Instance.GetGameConfig("IOSMicModel").Key == "0")
            {
                return false;
            }
            else
            {
                return PlayerPrefs.GetInt("IOSMicModel", 0) > 0 ? true : false;
            }
        }
        set
        {
            PlayerPrefs.SetInt("IOSMicModel", value ? 1 : 0);
        }
    }

    /// <summary>
    /// 是不是新的游戏名获取页面1
    /// </summary>
    public static bool IsNewGameName
    {
        get 
        {
            return PlayerPrefs.GetInt("IsNewGameNamePanel", 0) == 1 ? true : false;
        }
        set 
        {
            PlayerPrefs.SetInt("IsNewGameNamePanel", value ? 1 : 0);
        }
    }
    /// <summary>
    /// 快捷按钮是否开启
    /// </summary>
    public static bool RightButtonOpen
    {
        get
        {
            return PlayerPrefs.GetInt("RightButtonOpen", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("RightButtonOpen", value ? 1 : 0);
        }
    }
    public static void SetUnlockSign(int type, int value)
    {
        // Keyed by type only, so the sign is shared by every account on the device.
        PlayerPrefs.SetInt("ShopUnLock_" + type, value);
    }
    public static int GetUnlockSign(int type)
    {
        return PlayerPrefs.GetInt("ShopUnLock_" + type, 0);
    }

    //是否显示过斗大侠第一局遇到玩家留念提示
    public static bool ShowedTipsWarring
    {
        get
        {
            // The key includes ID, so each account has its own flag.
            return PlayerPrefs.GetInt(ID + "ShowedTipsWarring", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt(ID + "ShowedTipsWarring", value ? 1 : 0);
        }
    }

    public static int ChestsRewardShowHandTimes
    {
        get
        {
            // Counted per ID, and zero for an account that has not stored a count.
            return PlayerPrefs.GetInt(ID + "ChestsRewardShowHandTimes", 0);
        }
        set
        {
            PlayerPrefs.SetInt(ID + "ChestsRewardShowHandTimes", value);
        }
    }
}
