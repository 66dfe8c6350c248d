/*
 * Shows one shop cell and keeps it current. Awake binds the child widgets from fixed slots of the
 * UIReference list. SetInfo lays the cell out from a ShopConfig and a state: 0 shows a price, and
 * 1 and 2 show the in-use and used texts. SetLock can follow SetInfo to turn the cell into a
 * locked placeholder. CheckTime and CheckLimitTime arm the two flags that Update polls each frame
 * to run countdowns, and Click passes the config and state, or lock mode 4, to the ShopUIPanel buy
 * tips.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Config.ConfigObj;

public class ShopItem : BaseUIItem
{
    private UIReference r;
    public static InvidingPanel SelfPanel;

    public GameObject BuyGO;
    public UILabel Money;
    public UISprite MoneyType;
    public UILabel Name;
    public UILabel State;
    public GameObject UsedGO;
    public UITexture Icon;

    public GameObject TimeBack;
    public UILabel TimeLable;
    public UILabel CountLable;
    public UILabel PresentLable;
    public UISprite PCoinSprite;
    public UILabel PMoneyLable;
    public UILabel LimitLable;

    public UITexture QualitySprite;
    public GameObject StarsGO;//装备星星GO列表
    public List<UISprite> StarList = new List<UISprite>(); //装备星星列表

    public GameObject ComposeGO;//合成GO
    public UISlider ComposeSlider;
    public UILabel ComposePercent;

    public UILabel KeyName;
    
    public GameObject xingjiGO;
    
    public UILabel xingjiLabel;
    
    private UISprite composeSp;
    private UISprite arrowSp;

    private GameObject newGO;
    private UISprite topSp;

    private GameObject JueBanGO;

    /// <summary>
    /// Config from the last SetInfo call. SetLock, CheckTime, CheckLimitTime and CheckCount read it
    /// without a null test, so SetInfo must run before any of them.
    /// </summary>
    public ShopConfig curconfig;
    /// <summary>
    /// State after SetInfo's rewrite for type 11. CheckLimitTime only acts on 0, and Click passes
    /// this value to the buy tips.
    /// </summary>
    private int curState;
    private int curType;
    public int IconID;

    /// <summary>
    /// Set to true only by SetLock and reset by every SetInfo call, so a relayout unlocks the cell
    /// until SetLock runs again.
    /// </summary>
    private bool isLock;//是否是是神秘商店

    /// <summary>
    /// Local-clock moment when the remaining use time runs out. CheckTime sets it and Update counts
    /// down to it while isshowTime is true.
    /// </summary>
    private DateTime OverTime;
    private DateTime OverLimitTime;
    private bool isshowTime;
    public bool isshowLimitTime;

    public override void Awake()
    {
        base.Awake();
        // A click anywhere on the cell goes to Click. The star-hint and JueBan buttons below get
        // their own listeners.
        this.gameObject.AddComponent<MyUIButtonListener>().onClick = this.Click;

        r = this.GetComponent<UIReference>();
        // Every widget comes from a fixed slot of ObjectList, so the prefab's reference order must
        // match these indices. Slot 19 serves as both the compose root and its slider.
        BuyGO = r.ObjectList[0];
        Money = r.ObjectList[2].GetComponent<UILabel>();
        MoneyType = r.ObjectList[1].GetComponent<UISprite>();
        Name = r.ObjectList[4].GetComponent<UILabel>();
        State = r.ObjectList[5].GetComponent<UILabel>();
        UsedGO = r.ObjectList[6];
        Icon = r.ObjectList[3].GetComponent<UITexture>();

        TimeBack = r.ObjectList[8];
        TimeLable = r.ObjectList[7].GetComponent<UILabel>();
        CountLable = r.ObjectList[9].GetComponent<UILabel>();
        PresentLable = r.ObjectList[10].GetComponent<UILabel>();
        PCoinSprite = r.ObjectList[11].GetComponent<UISprite>();
        PMoneyLable = r.ObjectList[12].GetComponent<UILabel>();
        LimitLable = r.ObjectList[13].GetComponent<UILabel>();



        //时间条常开
        TimeBack.SetActive(true);

        //装备品质
        QualitySprite = r.ObjectList[14].GetComponent<UITexture>();
        //装备星星GO列表
        StarsGO = r.ObjectList[15];
        // Slots 16 to 18 give exactly three star sprites, which matches the loop of three in
        // SetInfo's type-11 case.
        for (int i = 16; i < 19; i++)
        {
            StarList.Add(r.ObjectList[i].GetComponent<UISprite>());
        }

        //合成GO
        ComposeGO = r.ObjectList[19];
        ComposeSlider = r.ObjectList[19].GetComponent<UISlider>();
        ComposePercent = r.ObjectList[20].GetComponent<UILabel>();

        //钥匙GO
        KeyName = r.ObjectList[21].GetComponent<UILabel>();
        
        //星级提示按钮
        xingjiGO = r.ObjectList[22];
        xingjiGO.AddMissingComponent<MyUIButtonListener>().onClick = (obj) =>
        {
            HowTipsItem.Show(LanguageManager.GetLanguage(4986), LanguageManager.GetLanguage(4987), false);
        };
        xingjiLabel = r.ObjectList[23].GetComponent<UILabel>();
        
        composeSp = r.ObjectList[24].GetComponent<UISprite>();
        arrowSp = r.ObjectList[25].GetComponent<UISprite>();

        newGO = r.ObjectList[26];
        topSp = r.ObjectList[27].GetComponent<UISprite>();

        JueBanGO = r.ObjectList[29];
        JueBanGO.AddMissingComponent<MyUIButtonListener>().onClick = (o) =>
        {
            HowTipsItem.Show(LanguageManager.GetLanguage(8010), LanguageManager.GetLanguage(8011), false);
        };
    }

    //这个op 和未解锁状态时自动带0 兼容
    public void SetInfo(ShopConfig sc, int state)
    {
        // Clears the lock from any earlier SetLock. Only a later SetLock sets it again.
        isLock = false;
        // For type 11 the state passed in only means owned or not. It becomes 2 when the key name
        // used for this icon maps to this config id and the player's name resolves to the same
        // icon, and 1 otherwise.
        if (sc != null &&sc.EquipType == 11 && state > 0)
        {
            IconID = CheckIcon.Instance.CheckIconWithName(LanguageManager.GetLanguage(sc.KeyName));
            if (LocalDataManager.GetUsedKeyNameID(IconID) == sc.Id && CheckIcon.Instance.CheckIconWithName(LocalDataManager.PlayerName) == IconID)
            {
                state = 2;
            }
            else
            {
                state = 1;
            }
        }

        JueBanGO.SetActive(ShopUIPanel.CheckJueBan(sc));

        // Both countdowns stop here. CheckTime and CheckLimitTime turn them back on only when
        // their conditions hold.
        isshowTime = false;
        isshowLimitTime = false;
        curState = state;
        curType = sc.EquipType;
        curconfig = sc;
        if (curconfig != null)
        {
            if (state == 2)
            {
                UsedGO.SetActive(true);
                topSp.color = new Color(121 / 255f, 1, 62 / 255f);
            }
            else
            {
                UsedGO.SetActive(false);
                topSp.color = new Color(206 / 255f, 242 / 255f, 175 / 255f);
            }


            // Status text is shown for any owned state, and for unowned items with MoneyType 0,
            // which have no price and show a how-to-get text instead.
            this.State.enabled = (state > 0 || (sc.MoneyType == 0 && state == 0));
            State.transform.localPosition = new Vector3(0, -100, 0);
            State.color = new Color(103 / 255f, 125 / 255f, 85 / 255f);

            TimeBack.SetActive(true);
            TimeLable.enabled = true;
            //时间表
            TimeLable.text = QQMath.getShopTime(curconfig.UseTime);

            // Type 11 always shows the top sprite. Other types show it only when they have a use
            // time.
            if (curType != 11)
            {
                if (curconfig.UseTime != 0)
                {
                    topSp.gameObject.SetActive(true);
                }
                else
                {
                    topSp.gameObject.SetActive(false);
                }
            }
            else
            {
                topSp.gameObject.SetActive(true);
            }

            //猪猪币
            PMoneyLable.enabled = false;
            PCoinSprite.enabled = false;

            StarsGO.SetActive(curType == 11);
            KeyName.text = String.Empty;

            // Compose mode needs a non-empty formula, plus one of two conditions. For type 11, the
            // level list under Id/10 must be longer than Id%10: for Id 1232 the list under 123
            // must have more than 2 entries. For unowned types 2 and 3 no level check applies.
            // Compose mode replaces the buy button.
            if (curconfig.Formula.Count > 0 &&
                ((curType == 11 &&
                Config.ConfigObj.ShopConfig.EquipLevelDic[curconfig.Id/10].Count > (curconfig.Id%10)) ||
                ((curconfig.EquipType == 2 || curconfig.EquipType == 3)) && state == 0))//多级物品合成消息
            {
                ComposeGO.SetActive(true);
                BuyGO.SetActive(false);
            }
            else
            {
                ComposeGO.SetActive(false);
                // Buy is offered only for unowned items that cost something.
                BuyGO.SetActive(state == 0 && sc.MoneyType > 0);
            }

            // The new badge needs the unlock flag for this type and a shop level equal to the
            // player's current shop level.
            if (LocalDataManager.GetUnlockSign(curconfig.EquipType) == 1 &&
                    curconfig.ShopLevel == UINetData.Instance.ShopLevel)
            {
                newGO.SetActive(true);
            }
            else
            {
                newGO.SetActive(false);
            }

            // Zero means the normal shop. Any other value means the present layout.
            if (ShopUIPanel.CurPresentPlayer == 0) //赠送对话框
            {
                this.PresentLable.enabled = false;

                switch (state)
                {
                    case 0:
                        this.Money.enabled = true;
                        MoneyType.enabled = true;
                        this.Money.text = curconfig.Money.ToString();
                        MoneyType.spriteName = curconfig.MoneyType == 1 ? "caidou" : "bbtang";
                        if (sc.MoneyType == 0 || curType == 11)
                        {
                            this.State.color = new Color(1, 1, 1);
                            State.text = LanguageManager.GetLanguage(curconfig.HowtoGet);
                        }
                        break;
                    case 1:
                        CheckTime();
                        State.text = LanguageManager.GetLanguage("764"); //使用中
                        break;
                    case 2:
                        State.text = LanguageManager.GetLanguage("763"); //已使用
                        CheckTime();
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Present layout: the cell hides the status, always shows the buy root, and moves
                // the price to the present labels. The price appears there when the item is
                // unowned or none are held.
                var count = CheckCount();
                this.PresentLable.enabled = true;
                this.State.enabled = false;
                BuyGO.SetActive(true);
                this.Money.enabled = false;
                this.MoneyType.enabled = false;

                if (state == 0 || count == 0)
                {
                    PMoneyLable.enabled = true;
                    PCoinSprite.enabled = true;
                    PMoneyLable.text = curconfig.Money.ToString();
                    PCoinSprite.spriteName = curconfig.MoneyType == 1 ? "caidou" : "bbtang";
                }
            }

            Name.text = LanguageManager.GetLanguage(curconfig.Name);
            // This reads the hierarchy state, so it is true only when ComposeGO and all its
            // parents are active.
            if (ComposeGO.activeInHierarchy)
            {
                // The formula is read from the item itself when it is unowned or of type 2.
                // Otherwise it is read from the next id: an owned Id 1232 reads the formula of
                // 1233.
                int consumeId = state == 0 || curType == 2 ? curconfig.Id : curconfig.Id + 1;
                var percent = ShopUIPanel.CheckComposePercent(consumeId);
                ShopConfig tmpSc = ShopConfig.getEquip(consumeId);
                ComposeSlider.value = percent;
                // Only the first formula entry is shown, so the config under consumeId needs at
                // least one formula entry.
                List<int> keys = new List<int>(tmpSc.Formula.Keys);
                List<int> values = new List<int>(tmpSc.Formula.Values);
                State.enabled = true;
                State.transform.localPosition = new Vector3(0, -130, 0);
                // A ratio of 1 or more means enough materials are held. The state then picks the
                // compose text for unowned items and the upgrade text for owned ones.
                if (percent >= 1)
                {
                    State.color = new Color(42/255f, 175/255f, 1f/255f);
                    if (state == 0)
                    {
                        State.text = LanguageManager.GetLanguage(4748);//可合成
                    }
                    else
                    {
                        State.text = LanguageManager.GetLanguage(4754);//可升级
                    }
                    ComposePercent.text = String.Format("{0}/{1}",
                        ShopUIPanel.instance.GetMyWidgetCountByID(keys[0]), values[0]);

                    composeSp.spriteName = "jljingdu_5";
                    arrowSp.spriteName = "jljingdu_6";
                    arrowSp.gameObject.SetActive(true);
                }
                else
                {
                    ComposePercent.text = String.Format("{0}/{1}",
                        ShopUIPanel.instance.GetMyWidgetCountByID(keys[0]), values[0]);

                    composeSp.spriteName = "jljingdu_2";
                    arrowSp.gameObject.SetActive(false);

                }
            }

            switch (curType)
            {
                case 3: //皮肤
                    // Type 3 uses the Icon field at size 100. The other branches use IconI at 166.
                    Icon.width = Icon.height = 100;
                    Icon.mainTexture = ResManager.GetResouse<Texture2D>(curconfig.Icon);
                    this.Icon.shader = Shader.Find("Unlit/Transparent Colored");
                    break;

                case 11: //头像
                    Icon.width = Icon.height = 166;
                    Icon.mainTexture = ResManager.GetResouse<Texture2D>(curconfig.IconI);
                    Icon.shader = Shader.Find("Unlit/Transparent Colored Circle");
                    // For type 11 the time label is reused to show the key name.
                    TimeLable.text = LanguageManager.GetLanguage("1948", LanguageManager.GetLanguage(curconfig.KeyName));
                    // Unowned cells show no lit stars. Owned ones light Id%10 of them: Id 1232
                    // lights stars 0 and 1 and leaves star 2 unlit.
                    int curStarNum = state == 0 ? 0 : (curconfig.Id % 10);
                    for (int i = 0; i < 3; i++)
                    {
                        StarList[i].spriteName = i < curStarNum ? "xing_2" : "xing_1";
                    }
                    break;

                default: //其他
                    Icon.width = Icon.height = 166;
                    Icon.mainTexture = ResManager.GetResouse<Texture2D>(curconfig.IconI);
                    Icon.shader = Shader.Find("Unlit/Transparent Colored");
                    break;
            }
            xingjiGO.SetActive(curconfig.Quality > 0);
            ShopConfig.SetQulityInfo(null, xingjiLabel, curconfig.Quality);
            // Runs last, so an active sale window can hide the time label and a not-yet-started
            // window can override the status text and buy button set above.
            CheckLimitTime();
        }
    }

    public void SetLock()
    {
        // Must follow SetInfo: it reads curconfig and the JueBan state that SetInfo set. Cells
        // with IsVisiable 0 swap the icon for a placeholder texture, and the others are greyed
        // out.
        if (curconfig != null)
        {
            if (curconfig.IsVisiable == 0)
            {
                Icon.width = Icon.height = 128;
                Icon.mainTexture = ResManager.GetResouse<Texture2D>("mfwwenhao");
            }
            else
            {
                GameUtils.SetTextureGray(Icon, true);
            }
        }
        TimeBack.SetActive(false);
        BuyGO.SetActive(false);
        UsedGO.SetActive(false);
        StarsGO.SetActive(false);
        ComposeGO.SetActive(false);
        State.text = String.Empty;
        // JueBan items show their own how-to-get text. Other items show text 4966 filled with the
        // required shop level, the same text Click pops up for hidden items.
        KeyName.text = JueBanGO.activeInHierarchy ? LanguageManager.GetLanguage(curconfig.HowToGetJueBan) : LanguageManager.GetLanguage(4966,curconfig.ShopLevel);
        KeyName.color = JueBanGO.activeInHierarchy ? Color.white : new Color(0, 153/255f, 1);
        KeyName.transform.localPosition = new Vector3(0, -108, 0);
        isLock = true;
    }

    public void CheckTime()
    {
        // Arms the use-time countdown only when the item has a use time and the panel's
        // owned-widget map has an entry for it. The entry's Cd is taken as the seconds left from
        // now.
        if (curconfig.UseTime > 0)
        {
            usercmd.RetWidgetShop.WidNode wn;
            ShopUIPanel.instance.MyWidgetDic.TryGetValue(curconfig.Id, out wn);
            if (wn != null)
            {
                isshowTime = true;
                OverTime = DateTime.Now.AddSeconds(wn.Cd);
            }
        }
    }

    public void CheckLimitTime()
    {
        // Acts only on unowned items with a purchase limit. An ended window just clears the label.
        // A window that has not started shows the not-started text and hides buy. In an open
        // window the countdown is armed and the time label hidden.
        if (curState == 0 && curconfig.Limit > 0)
        {
            if ((curconfig.EndTime - UINetData.SeverTime).TotalSeconds > 0)
            {
                if ((UINetData.SeverTime - curconfig.StartTime).TotalSeconds > 0)
                {
                    // Windows ending 20000 or more days from now get no countdown: the label is
                    // cleared instead.
                    if ((curconfig.EndTime - UINetData.SeverTime).TotalDays < 20000)
                    {
                        isshowLimitTime = true;
                        topSp.gameObject.SetActive(true);
                        TimeLable.enabled = false;
                    }
                    else
                    {
                        isshowLimitTime = false;
                        LimitLable.text = string.Empty;
                    }
                }
                else
                {
                    isshowLimitTime = false;
                    LimitLable.text = string.Empty;
                    State.enabled = true;
                    State.text = LanguageManager.GetLanguage(1962); //未开始
                    BuyGO.SetActive(false);
                }
            }
            else
            {
                LimitLable.text = string.Empty;
            }
        }
        else
        {
            LimitLable.text = string.Empty;
        }
    }

    public int CheckCount()
    {
        // Returns the held count from the owned-widget map, or 0 when there is no entry for this
        // id.
        int count = 0;
        usercmd.RetWidgetShop.WidNode wn;
        ShopUIPanel.instance.MyWidgetDic.TryGetValue(curconfig.Id, out wn);
        if (wn != null)
        {
            count = (int)wn.Num;
        }
        CountLable.enabled = false;
        if (count > 0)
        {
            CountLable.text = LanguageManager.GetLanguage(1725) + count;
        }
        return count;
    }

    public void Update()
    {
        if (isshowTime)
        {
            // Seconds are truncated toward zero, so a remaining time under one second already
            // counts as expired.
            var sec = (int)(OverTime - DateTime.Now).TotalSeconds;
            if (sec > 0)
            {
                TimeLable.text = QQMath.GetChinaTime(sec);
            }
            else
            {
                // Relayout as unowned. SetInfo clears isshowTime, so this branch runs once per
                // expiry. An open buy tip for the same id is closed because its state has changed.
                SetInfo(curconfig, 0);
                if (ShopUIPanel.instance.BuyTips.activeInHierarchy && curconfig.Id == ShopUIPanel.instance.curconfig.Id)
                {
                    ShopUIPanel.instance.CloseBuyTips(null);
                }
            }
        }

        if (isshowLimitTime)
        {
            // Remaining sale time is measured on server time, while the use-time countdown uses
            // the local clock.
            var sec = (int)(curconfig.EndTime - UINetData.SeverTime).TotalSeconds;
            if (sec > 0)
            {
                LimitLable.text = string.Format(LanguageManager.GetLanguage("1960", QQMath.GetOneTime((uint)sec)));
            }
            else
            {
                // On expiry the whole skin list is rebuilt through the panel rather than this cell
                // alone.
                ShopUIPanel.instance.RefreshSkin();

                if (ShopUIPanel.instance.BuyTips.activeInHierarchy && curconfig.Id == ShopUIPanel.instance.curconfig.Id)
                {
                    ShopUIPanel.instance.CloseBuyTips(null);
                }
            }
        }
    }

    public void Click(GameObject go)
    {
        // Does nothing until this cell has a config and the panel has a current shop list.
        if (curconfig != null && ShopUIPanel.instance.curShopList != null)
        {
            if (isLock)
            {
                if (curconfig.IsVisiable == 0)
                {
                    PopMessageUIItem.Show(LanguageManager.GetLanguage(4966, curconfig.ShopLevel), PopMessageUIItem.PopType.Success, false);
                }
                else
                {
                    ShopUIPanel.instance.SHowBuyTips(this, curconfig, 4);
                }
                return;
            }
            // In present mode clicks on an unlocked cell open nothing.
            if (ShopUIPanel.CurPresentPlayer == 0)
            {
                ShopUIPanel.instance.SHowBuyTips(this, curconfig, curState);
            }
        }
    }
}
