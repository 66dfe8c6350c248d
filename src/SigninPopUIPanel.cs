using System;
using System.Collections.Generic;
using Config.ConfigObj;
using UnityEngine;
using usercmd;

/// <summary>
/// Sign-in calendar of one month: a day cell (SigninBoxItem) per day, copied from the template
/// cell. The state the cells read is static: today, the month shown, the selected day, the first
/// sign-in and the days of the month already signed.
/// </summary>
public class SigninPopUIPanel : MonoBehaviour
{
    public static SigninPopUIPanel instance;

    public static DateTime curTime;
    public static int Today;
    public static int SelectMonth;
    public static int SelectDay;
    public static DateTime SelectTime;
    public static DateTime FirstCheckTime;
    public static List<int> CurDays = new List<int>();

    /// <summary>The cell of each day: OnShowList[day - 1].</summary>
    public List<SigninBoxItem> OnShowList = new List<SigninBoxItem>();

    private UILabel text;
    private GameObject sign;

    /// <summary>Opens this month's calendar on the server's today, which is selected, and asks for the player's sign-ins.</summary>
    public static void Show()
    {
        curTime = UINetData.SeverTime.Date;
        Today = curTime.Day;
        SelectMonth = curTime.Month;
        SelectDay = Today;
        SelectTime = curTime;
        GameUtils.GetUIItem<SigninPopUIPanel>(UICenter.instance.Root);
        instance.LoadSignin();
    }

    /// <summary>The signed days of the month shown and the first sign-in (none yet: no day before today), then the cells redraw.</summary>
    void LoadSignin()
    {
        NetworkUpdater.instance.GetSigninInfo((info, err) =>
        {
            if (info == null || this == null)
                return;
            CurDays = info.CurDays;
            FirstCheckTime = info.FirstTime == 0 ? curTime : DateTimeOffset.FromUnixTimeSeconds(info.FirstTime).LocalDateTime;
            for (int day = 1; day <= OnShowList.Count; day++)
                OnShowList[day - 1].SetInfo(day);
            RefrashText(false);
        }, curTime.Year, SelectMonth);
    }

    /// <summary>Signs the selected day (today, or a past day made up): the reward shows and the cells redraw.</summary>
    void Sign(GameObject go)
    {
        NetworkUpdater.instance.AddSignin((ret, err) =>
        {
            if (err != null)
                NetworkUpdater.ErrCodeTips(err.RetCode);
            if (ret == null || this == null)
                return;
            ShowReward(ret.Objs, 0);
            LoadSignin();
        }, SelectTime.Year, SelectTime.Month, SelectTime.Day);
    }

    /// <summary>The reward objects one after another, each when the one before closes.</summary>
    static void ShowReward(List<ObjNode> objs, int index)
    {
        if (index < objs.Count)
            RewardLittlePop.Show(new NewBoxInfo { ObjId = objs[index].Id }, () => ShowReward(objs, index + 1));
    }

    void Awake()
    {
        instance = this;
        text = transform.Find("Text").GetComponent<UILabel>();
        transform.Find("Close").gameObject.AddComponent<MyUIButtonListener>().onClick = go => Destroy(gameObject);
        sign = transform.Find("SignButton").gameObject;
        sign.AddComponent<MyUIButtonListener>().onClick = Sign;
        GameObject template = transform.Find("Cell").gameObject;
        for (int day = 1; day <= DateTime.DaysInMonth(curTime.Year, SelectMonth); day++)
        {
            GameObject go = Instantiate(template);
            go.transform.parent = transform;
            go.transform.localScale = Vector3.one;
            // Seven days a row, 80 units apart.
            go.transform.localPosition = new Vector3(-240 + 80 * ((day - 1) % 7), 160 - 80 * ((day - 1) / 7), 0);
            go.name = "Day" + day;
            go.SetActive(true);
            SigninBoxItem cell = go.AddComponent<SigninBoxItem>();
            cell.SetInfo(day);
            OnShowList.Add(cell);
        }
        RefrashText(false);
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    /// <summary>Shows the selected day and its reward, and the sign button when its cell can be signed.</summary>
    public void RefrashText(bool fromCell)
    {
        int id = CheckinConfig.CheckinYearDic[curTime.Year][SelectMonth - 1].Days[SelectDay - 1].Normal.ID;
        text.text = SelectTime.ToString("yyyy-MM-dd") + " " + LanguageManager.GetLanguage(ShopConfig.getEquip(id).Name);
        sign.SetActive(OnShowList[SelectDay - 1].CanCheck);
    }
}
