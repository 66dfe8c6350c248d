/*
 * Bridges the game to Facebook through methods on the Android current activity: login, logout,
 * sharing and friend invites. LoginFacebook records why the login was started in currFacebookType,
 * and when user data comes back to SetFBUserInfo, that value decides whether the account is bound
 * or its password is reset. Both paths make a fresh random password, send its MD5 to the server
 * and, once it is accepted, log in with it, finishing in OnLoginFinish. FacebookFriendsResult
 * turns the friend list JSON into a chooser and sends the chosen ids back to the activity.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///FaceBook SDK
/// </summary>
public class FacebookSDKTool
{
    /// <summary>
    /// Sample friend list in the shape FacebookFriendsResult parses: a data array of entries with
    /// id, name and picture.data.url.
    /// </summary>
    public static String testJsonData = "{'data': [{'id': 'TEST_USER_ID_1','name': 'Alex Sample','picture': {'data': {'is_silhouette': false,'url': 'https://photos.example/user1.jpg'}}},{'id': 'TEST_USER_ID_2','name': 'Jordan Example','picture': {'data': { 'is_silhouette': false,'url': 'https://photos.example/user2.jpg'} }}],'paging': { 'cursors': { 'before': 'CURSOR_BEFORE','after': 'CURSOR_AFTER'}, 'next': 'https://graph.facebook.com/v2.6/YOUR_APP_ID/invitable_friends?access_token=YOUR_ACCESS_TOKEN&pretty=0&limit=25&after=CURSOR_AFTER'}}";

    public enum LoginFacebookType
    {
        None,
        BindFB,
        ChangePasswdFB,
    }
    /// <summary>
    /// Keeps the last login type; while it is None, SetFBUserInfo does nothing.
    /// </summary>
    public static LoginFacebookType currFacebookType;

    //登录facebook
    public static void LoginFacebook(LoginFacebookType loginType)
    {
        currFacebookType = loginType;

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (jc != null)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                // Only starts the native login; the result arrives later through SetFBUserInfo.
                jo.Call("LoginFacebook");
            }
        }
    }

    /// 注销facebook
    public static void LoginOutFacebook()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (jc != null)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                jo.Call("LoginOutFacebook");
            }
        }
    }

    //分享
    public static void ShareFacebook()
    {
        //分享短连接
        string shortLinkUrl = "http://global.game.example";
        // The default short link is replaced by ShareTool's QR short link when that instance
        // exists.
        if (ShareTool.Instance != null)
        {
            shortLinkUrl = ShareTool.Instance.ShortQRShareUrl;
        }

        //分享地址
        string shareLink = shortLinkUrl;

        //分享描述
        string shareDesc = "Battle of Balls";

        //分享图片
        string imgUrl = string.Empty;
        // Without a SHARE_ICON config entry, the image URL is sent empty.
        if (Config.ConfigManager.Instance.GetGameConfig("SHARE_ICON") != null)
        {
            imgUrl = Config.ConfigManager.Instance.GetGameConfig("SHARE_ICON").Key;
        }

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (jc != null)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                jo.Call("ShareFacebook", shareLink, shareDesc, imgUrl);
            }
        }
    }


    /// FaceBook获取的用户信息回调方法
    public static void SetFBUserInfo(string fbId, string fbToken)
    {
        if (currFacebookType == LoginFacebookType.BindFB)
        {
            BindUserInfo(fbId, fbToken);
        }
        else if (currFacebookType == LoginFacebookType.ChangePasswdFB) 
        {
            ChangePasswdFB(fbId, fbToken);
        }
    }


    public static void BindUserInfo(string fbId, string fbToken)
    {
        // The seed is the milliseconds since 1970 followed by 32 hex digits from
        // CreateRandomSuffix.
        string nowTimeStr = (DateTime.Now.Subtract(DateTime.Parse("1970-1-1")).TotalMilliseconds).ToString() + CreateRandomSuffix();

        // MD5 is applied twice, and the first 24 hex characters become the new plain password.
        string passwordStr = SecretInfo.ToMd5(SecretInfo.ToMd5(nowTimeStr)).Substring(0, 24);

        // The server receives the account name "facebook_" plus the id and the MD5 of the plain
        // password; the plain one is kept for the login after success.
        NetworkUpdater.instance.RetBindFB((usercmd.RetErrorMsg err) =>
        {
            // Only a non-null message with RetCode 0 counts as success; otherwise nothing happens.
            if (err != null && err.RetCode == 0)
            {
                PopMessageUIItem.Show(LanguageManager.GetLanguage("4404"), PopMessageUIItem.PopType.Success);

                //绑定成功之后登录游戏
                NetworkUpdater.instance.HttpReqLogo(OnLoginFinish, LocalDataManager.PlayerAccount, passwordStr, 0, true);
            }
        }, fbId, fbToken, "facebook_" + fbId.ToString(), SecretInfo.ToMd5(passwordStr));
    }

    /// 登录回调
    private static void OnLoginFinish(usercmd.RetLoginMsg login, usercmd.RetErrorMsg msg)
    {
        // Runs only for a successful login with no error message.
        if (msg == null && login != null)
        {
            PlayerHandle.Instance.OnRecordIDAndAccountLogo(login, msg);

            LocalDataManager.AddFirstPassword(LocalDataManager.PlayerPassword);

            UICenter.instance.OpenPopPanel(UIPopPanelType.None);

            // Replaces the handler, so the next self-detail update refreshes the name panel and
            // the settings tab if they are open.
            UINetData.Instance.OnSelfDetailInfo = delegate()
                {
                    if (BaseGameNameUIPanel.instance != null)
                    {
                        BaseGameNameUIPanel.instance.PlayerInfo(UINetData.Instance.SelfPlayerDetailInfo);
                    }

                    if (GameSettingPopPanel.Instant != null)
                    {
                        GameSettingPopPanel.Instant.TitleClick1();
                    }
                };
        }
    }

    public static void ChangePasswdFB(string fbId, string fbToken)
    {
        string nowTimeStr = (DateTime.Now.Subtract(DateTime.Parse("1970-1-1")).TotalMilliseconds).ToString() + CreateRandomSuffix();

        // Uses the same password derivation as BindUserInfo; here the account name for the login
        // comes from info.Account.
        string passwordStr = SecretInfo.ToMd5(SecretInfo.ToMd5(nowTimeStr)).Substring(0, 24);

        NetworkUpdater.instance.RetChangePasswdFB((usercmd.RetResetPassword info, usercmd.RetErrorMsg err) =>
        {
            if (err == null && info != null)
            {
                PopMessageUIItem.Show(LanguageManager.GetLanguage("242"), PopMessageUIItem.PopType.Success);

                NetworkUpdater.instance.HttpReqLogo(OnLoginFinish, info.Account, passwordStr, 0, true);
            }

        }, fbId, fbToken, SecretInfo.ToMd5(passwordStr));
    }

    /// 生成随机后缀
    private static string CreateRandomSuffix()
    {
        // 16 bytes from the system cryptographic generator become 32 upper-case hex digits once
        // the dashes are removed.
        byte[] bytes = new byte[16];
        using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
        {
            rng.GetBytes(bytes);
        }
        return BitConverter.ToString(bytes).Replace("-", string.Empty);
    }

    /// 邀请FB游戏好友打开面板
    public static void FacebookInvitFriends()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (jc != null)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                jo.Call("FacebookInvitFriends");
            }
        }
    }

    /// <summary>
    /// 获取到FB好友时候的回调方法
    /// </summary>
    public static void FacebookFriendsResult(string jsonResult)
    {
        List<FaceBookInviteUser> faceBookUserList = new List<FaceBookInviteUser>();

        LitJson.JsonData jsonData = LitJson.JsonMapper.ToObject(jsonResult);

        if (jsonData != null)
        {
            LitJson.JsonData dataJsonList = jsonData["data"];

            if (dataJsonList != null)
            {
                for (int i = 0; i < dataJsonList.Count; i++)
                {
                    LitJson.JsonData data = dataJsonList[i];
                    FaceBookInviteUser inviteUser = new FaceBookInviteUser();
                    inviteUser.UserId = data["id"].ToString();
                    inviteUser.Account = data["name"].ToString();
                    inviteUser.PassIcon = data["picture"]["data"]["url"].ToString();

                    Debug.Log("inviteUser.UserId" + inviteUser.UserId);
                    Debug.Log("inviteUser.Name" + inviteUser.Account);
                    Debug.Log("inviteUser.PicUrl" + inviteUser.PassIcon);

                    faceBookUserList.Add(inviteUser);
                }
            }
        }

        InviteChoosePanel.Show(faceBookUserList, delegate(List<FaceBookInviteUser> chooseList)
        {
            string userIds=string.Empty;
            foreach (FaceBookInviteUser info in chooseList)
            {
                // Ids A and B build ",A,B", and the leading comma is cut below to give "A,B"; with
                // nothing chosen the string stays empty and no request is sent.
                userIds = userIds + "," + info.UserId;
            }

            if(userIds.Length >1)
            {
                userIds = userIds.Substring(1);

                GameRequestFacebook(userIds);
            }
        });
    }

    /// <summary>
    /// 发起FB邀请好友请求
    /// </summary>
    public static void GameRequestFacebook(string userIds)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (jc != null)
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                // userIds arrives as a single comma-separated string.
                jo.Call("GameRequestFacebook", userIds);
            }
        }
    }
}
