using System;
using System.Collections.Generic;
using Config;
using Config.ConfigObj;
using UnityEngine;
using usercmd;

/// <summary>
/// 商店: opens on the tab FisrtType. Showing the shop asks the server for the owned items,
/// then RefreshSkin lays out a tile per item, and a tile's click shows the buy tips.
/// </summary>
public class ShopUIPanel : BaseUIPanel
{
    public static ShopUIPanel instance;
    public static int FisrtType;

    public override void Awake()
    {
        base.Awake();
        instance = this;
        transform.Find("BackButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go => UICenter.instance.ChangePanel(UIPanelType.GameName);
    }

    public override void Open()
    {
        base.Open();
        transform.Find("Tab").GetComponent<UILabel>().text = FisrtType.ToString();
    }

    /// <summary>An item is on sale unless it is time-limited (Limit &gt; 0) and its StartTime has not come.</summary>
    public static bool CheckStartBuy(Config.ConfigObj.ShopConfig sc)
    {
        return sc != null && (sc.Limit <= 0 || DateTime.Now >= sc.StartTime);
    }

    /// <summary>The player the shop gives presents to; 0 = the normal shop.</summary>
    public static ulong CurPresentPlayer;

    /// <summary>Owned items by id (a copy of the shop list reply's).</summary>
    public Dictionary<int, RetWidgetShop.WidNode> MyWidgetDic = new Dictionary<int, RetWidgetShop.WidNode>();
    /// <summary>The items shown, null before the shop list has arrived.</summary>
    public List<ShopConfig> curShopList;
    /// <summary>The item in the buy tips.</summary>
    public ShopConfig curconfig;
    public GameObject BuyTips;
    public List<ShopItem> ShopItems = new List<ShopItem>();

    /// <summary>Each time the shop shows (built, or opened again): the owned items are asked for, then the tiles laid out.</summary>
    void OnEnable()
    {
        if (BuyTips == null)
        {
            BuyTips = ResManager.GetGameObj("ShopBuyTips");
            BuyTips.transform.parent = transform;
            BuyTips.transform.localPosition = Vector3.zero;
            BuyTips.transform.localScale = Vector3.one;
            BuyTips.transform.Find("Close").gameObject.AddComponent<MyUIButtonListener>().onClick = CloseBuyTips;
            BuyTips.transform.Find("Buy").gameObject.AddComponent<MyUIButtonListener>().onClick = Buy;
            BuyTips.SetActive(false);
        }
        NetworkUpdater.instance.RequestShopItemsInfo((info, err) =>
        {
            UINetData.Instance.OnRetShopList(info, err);
            if (info != null && this != null)
                RefreshSkin();
        });
    }

    /// <summary>An item no longer sold: its limited sale has ended and it says how it was got.</summary>
    public static bool CheckJueBan(ShopConfig sc)
    {
        return sc.HowToGetJueBan > 0 && sc.Limit > 0 && UINetData.SeverTime > sc.EndTime;
    }

    /// <summary>Material progress of an item's formula: the least owned/needed share (1 = enough), 0 without a formula.</summary>
    public static float CheckComposePercent(int id)
    {
        ShopConfig sc = ShopConfig.getEquip(id);
        if (sc == null || sc.Formula.Count == 0)
            return 0;
        float percent = float.MaxValue;
        foreach (KeyValuePair<int, int> m in sc.Formula)
            percent = System.Math.Min(percent, (float)instance.GetMyWidgetCountByID(m.Key) / m.Value);
        return percent;
    }

    public int GetMyWidgetCountByID(int id)
    {
        RetWidgetShop.WidNode node;
        return MyWidgetDic.TryGetValue(id, out node) ? (int)node.Num : 0;
    }

    public void RefreshSkin()
    {
        MyWidgetDic = new Dictionary<int, RetWidgetShop.WidNode>(UINetData.Instance.MyWidgetDic);
        curShopList = new List<ShopConfig>();
        foreach (ShopConfig row in ConfigManager.Load<List<ShopConfig>>("ShopConfig"))
        {
            ShopConfig sc = ShopConfig.getEquip(row.Id);
            if (sc.EquipType == 0)
                continue;
            bool levelled = sc.EquipType == 11;
            if (!levelled || (MyWidgetDic.ContainsKey(sc.Id) ? !MyWidgetDic.ContainsKey(sc.Id + 1) : sc.Id % 10 == 1 && !OwnsLevel(sc.Id / 10)))
                curShopList.Add(sc);
        }
        for (int i = 0; i < curShopList.Count; i++)
        {
            if (i == ShopItems.Count)
            {
                ShopItem item = GameUtils.LoadShopItem<ShopItem>(gameObject, "ShopItem");
                // Four tiles a row, 180 units apart.
                item.transform.localPosition = new Vector3(-270 + 180 * (i % 4), 150 - 220 * (i / 4), 0);
                item.name = "Item" + i;
                ShopItems.Add(item);
            }
            ShopConfig sc = curShopList[i];
            RetWidgetShop.WidNode node;
            int state = MyWidgetDic.TryGetValue(sc.Id, out node) ? (node.State == 2 ? 2 : 1) : 0;
            ShopItems[i].gameObject.SetActive(true);
            ShopItems[i].SetInfo(sc, state);
            if (state == 0 && (sc.ShopLevel > UINetData.Instance.ShopLevel || CheckJueBan(sc)))
                ShopItems[i].SetLock();
        }
        for (int i = curShopList.Count; i < ShopItems.Count; i++)
            ShopItems[i].gameObject.SetActive(false);
    }

    private bool OwnsLevel(int group)
    {
        foreach (int id in MyWidgetDic.Keys)
            if (id / 10 == group)
                return true;
        return false;
    }

    /// <summary>Shows an item's name and what it takes, with the buy button when it is sold for currency: mode 0/1/2 is its owned state, 4 locked.</summary>
    public void SHowBuyTips(ShopItem item, ShopConfig sc, int state)
    {
        curconfig = sc;
        BuyTips.SetActive(true);
        BuyTips.transform.Find("Name").GetComponent<UILabel>().text = LanguageManager.GetLanguage(sc.Name);
        string text;
        if (state == 4)
            text = CheckJueBan(sc) ? LanguageManager.GetLanguage(sc.HowToGetJueBan) : LanguageManager.GetLanguage(4966, sc.ShopLevel);
        else if (state > 0)
            text = LanguageManager.GetLanguage(state == 2 ? "763" : "764");
        else
            text = sc.MoneyType == 0 ? LanguageManager.GetLanguage(sc.HowtoGet) : sc.Money + (sc.MoneyType == 1 ? " caidou" : " bbtang");
        BuyTips.transform.Find("Text").GetComponent<UILabel>().text = text;
        BuyTips.transform.Find("Buy").gameObject.SetActive(state == 0 && sc.MoneyType > 0 && CheckStartBuy(sc));
    }

    /// <summary>Buys the item of the tips with in-game currency; the tiles then show it owned.</summary>
    void Buy(GameObject go)
    {
        NetworkUpdater.instance.BuyWidget((info, err) =>
        {
            if (err != null)
                NetworkUpdater.ErrCodeTips(err.RetCode);
            UINetData.Instance.OnRetShopList(info, err);
            if (info != null && this != null)
            {
                CloseBuyTips(null);
                RefreshSkin();
            }
        }, curconfig.Id);
    }

    public void CloseBuyTips(GameObject go)
    {
        BuyTips.SetActive(false);
    }
}

/// <summary>Type of ShopItem.SelfPanel.</summary>
public class InvidingPanel
{
}
