/*
 * Draws one day cell of the sign-in calendar. SetInfo works out from SigninPopUIPanel's static
 * date state whether the day is claimed, claimable today, open for a makeup sign-in or greyed out,
 * and marks the selected day. OnClick moves the panel's selection to this day and redraws both the
 * old and new selected cells.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using Config.ConfigObj;
using System;
using usercmd;

public class SigninBoxItem : MonoBehaviour
{
    public UILabel NumLabel; //计数
    public GameObject SignGO; //签到
    public UISprite SignSprite;
    public GameObject TodayGO; //今天
    public UISprite BackSprite; //背景
    public UITexture BuTexture; //补签
    public GameObject BuLable;
    public UITexture Money; //货币

    public bool CanCheck; //可补签
    public bool isSelect;

    private int day;
    private bool today;
    private bool canbu;

    private DateTime theTime; //日期

    public void Awake()
    {
        var r = this.GetComponent<UIReference>();
        if (r != null)
        {
            NumLabel = r.Get<UILabel>(0);
            SignGO = r.ObjectList[1];
            SignSprite = SignGO.GetComponent<UISprite>();
            TodayGO = r.ObjectList[2];
            BackSprite = r.ObjectList[3].GetComponent<UISprite>();
            // Clicks on the background sprite select this day.
            r.ObjectList[3].AddComponent<MyUIButtonListener>().onClick = OnClick;
            NumLabel.enabled = false;
            SignGO.SetActive(false);
            TodayGO.SetActive(false);

            BuTexture = r.ObjectList[4].GetComponent<UITexture>();
            BuLable = r.ObjectList[5];
            Money = r.ObjectList[6].GetComponent<UITexture>();
        }
    }

    public void SetInfo(int day)
    {
        this.day = day;
        NumLabel.enabled = true;
        NumLabel.text = day.ToString();
        today = SigninPopUIPanel.Today == day && SigninPopUIPanel.SelectMonth == SigninPopUIPanel.curTime.Month;
        TodayGO.SetActive(today);


        // Built from the current year and the selected month, so the calendar can only show months
        // of the current year.
        theTime = new DateTime(SigninPopUIPanel.curTime.Year, SigninPopUIPanel.SelectMonth, day);

        // theTime is midnight and Days truncates, so the current date gives 0 and future days give
        // negative values. With curTime on March 20, March 5 gives 15.
        int dayDiff = (SigninPopUIPanel.curTime - theTime).Days; //天数差

        canbu = dayDiff <= 30; //可以补签

        BuTexture.gameObject.SetActive(false);
        BuLable.SetActive(false);

        BackSprite.color = Color.white;
        CanCheck = false;
        Money.enabled = false;

        // Month and day are 1-based, while the config lists are 0-based: day 5 of March reads
        // month index 2 and day index 4.
        var itemid = CheckinConfig.CheckinYearDic[SigninPopUIPanel.curTime.Year][SigninPopUIPanel.SelectMonth-1].Days[day-1].Normal.ID;
        ShopConfig sc = ShopConfig.getEquip(itemid);
        
        if (SigninPopUIPanel.CurDays.Contains(day)) //已经领取了
        {
            SignGO.SetActive(true);
        }
        else
        {
            bool notGreyed = true;
            SignGO.SetActive(false);
            //可以补签
            if (dayDiff > 0)
            {
                if (canbu)
                {
                    //当日期大于第一次签到日期

                    if ((theTime - SigninPopUIPanel.FirstCheckTime).Days >= 0 )
                    {
                        BuTexture.gameObject.SetActive(true);
                        BuLable.SetActive(true);
                        CanCheck = true;  
                    }
                    else
                    {
  
                        BackSprite.color = new Color(0.882f, 0.882f, 0.882f, 1);
                        notGreyed = false;

                    }
                }
                else
                {
                    BackSprite.color = new Color(0.882f, 0.882f, 0.882f, 1);
                    notGreyed = false;
                }
            }
            else if (dayDiff == 0)
            {
                CanCheck = true;
            }

            if (notGreyed)
            {
                // The currency icon is shown only for these two item ids, and only on cells that
                // are not greyed.
                if (sc.Id == 1002 || sc.Id == 1010)
                {
                    Money.enabled = true;
                    Money.mainTexture = ResManager.GetResouse<Texture2D>(sc.Icon);

                }
            }
        }
        isSelect = SigninPopUIPanel.SelectTime == theTime;
        BackSprite.spriteName = isSelect ? "xuanze_2" : "ltkd_1";
    }

    public void OnClick(GameObject go)
    {
        SigninPopUIPanel.SelectTime = new DateTime(SigninPopUIPanel.curTime.Year , SigninPopUIPanel.SelectMonth, day);
        var lastday = SigninPopUIPanel.SelectDay;
        SigninPopUIPanel.SelectDay = this.day;
        // Redraws the previously selected cell so its highlight clears. SelectDay must already be
        // a valid 1-based day, because the list index is lastday - 1.
        SigninPopUIPanel.instance.OnShowList[lastday - 1].SetInfo(lastday);
        SetInfo(day);
        SigninPopUIPanel.instance.RefrashText(true);
    }
}
