/*
 * Drives the pre-game lobby screen: the player name box, the server list, the start, team, shop
 * and social buttons, and the queued push notices. Awake wires UIReference slots to handlers and
 * fills the server list from ServerConfig. Each Open restores the saved name, pings every server,
 * and lays out push notices. The config dictionary and popList.data, the selected server key, are
 * shared by StartGame, Invide, FlashPanel, ChangeServer and the ping coroutines. These use them to
 * gate features by substrings such as "openteam" and "openflash" in the chosen server's res field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseGameNameUIPanel : BaseUIPanel
{
    public UIInput inputlabel;
    public UIPopupList popList;
    protected RoomType LoginType;

    /// <summary>
    /// Fixed-size slot table for visible push notices: Awake fills it with five nulls, and
    /// CheckPushMessage fills the empty slots and lays out the taken ones from top to bottom.
    /// </summary>
    public List<PushItem> PushItemList = new List<PushItem>();
    /// <summary>
    /// Hard cap on the stored player name: OnInputOver and StartGame cut longer input to its first
    /// 14 characters, so a 20-character entry keeps characters 0 to 13.
    /// </summary>
    private int MaxNameLength = 14;

    protected PlayerNameItem PlayerName;
    public LevelItem PlayerLevel;
    protected Transform LevelItemTrans;
    protected UITexture LevelItemBack;
    protected GameObject relationRed;
    protected GameObject zhanduiRed;

    protected GameObject PlayerInfoObj;
    public UISprite KeyNameBtnSprite;
    public UISprite KeyNameIconSprite;

    protected GameObject ChestsTipsObj;
    protected UILabel ChestsTips;
    protected UISprite TipsBack;
    protected UITexture TipsButtom;
    protected GameObject TipsWarring;
    protected Transform FxTips;

    public UIReference r;
    public PushItem pushItem;
    private GameObject firstRoot;
    private Transform rightButtonTF;
    private GameObject m_gameObject;
    private UILabel ShopRed;
    private UILabel ShopLable;
    private UISprite InvideSprite;
    private UISprite FlashSprite;

    /// <summary>
    /// Rebuilt by each CheckKeyName call; a non-empty list is what turns the key-name button on.
    /// </summary>
    private List<int> ShopIDList = new List<int>();

    /// <summary>
    /// Static handle to the most recently awakened panel, assigned in Awake.
    /// </summary>
    public static BaseGameNameUIPanel instance;
    /// <summary>
    /// Server key to ServerConfig map loaded in SetPopList; it stays null if Awake never reaches
    /// SetPopList, and the server-gating checks then let the action through.
    /// </summary>
    protected Dictionary<string,Config.ConfigObj.ServerConfig> config = null;

    public override void Awake()
    {
        base.Awake();
        instance = this;
        m_gameObject = gameObject;
        r = GetComponent<UIReference>();
        if (r != null)
        {
            // Builds the version label. Only versions found in table v are remapped: for "1.2.0"
            // the digits join to "120" and the label becomes the mapped string plus "(" + local
            // res version + "*120)". Every other version shows as VERSION + "(ver*)".
            string verstr = string.Empty;
            Dictionary<string,string> v = new Dictionary<string,string>();
            v.Add("1.2.0", "1.4.0");
            if (Driver.VERSION != null && Driver.VERSION != string.Empty && v.ContainsKey(Driver.VERSION))
            {
                string[] vert = Driver.VERSION.Split('.');
                string s = string.Empty;
                foreach (string st in vert)
                    s += st;
                verstr = v[Driver.VERSION] + string.Format("({0})", ResmgrNative.Instance.verLocal.ver.ToString() + "*" + s);
            }
            if (verstr == string.Empty)
                verstr = Driver.VERSION + string.Format("({0}*)", ResmgrNative.Instance.verLocal.ver);
            r.ObjectList[14].GetComponent<UILabel>().text = verstr;
        }

        // All later slots are read by fixed index from the UIReference ObjectList, so the prefab's
        // slot order must match these numbers.
        if (r != null && r.ObjectList.Count > 1)
        {
            inputlabel = r.ObjectList[0].GetComponent<UIInput>();
            inputlabel.defaultText = LanguageManager.GetLanguage("236");
            inputlabel.onSubmit.Add(new EventDelegate(OnInputOver));
            inputlabel.onReturnKey = UIInput.OnReturnKey.Submit;
            // Runs on every keystroke, so the key-name button updates while the player types.
            inputlabel.onChange.Add(new EventDelegate(CheckKeyName));

            r.ObjectList[1].AddComponent<MyUIButtonListener>().onClick = ChangeName;//rename button

            r.ObjectList[2].AddComponent<MyUIButtonListener>().onClick = KeyNameClike;//Key ShopButton
            KeyNameBtnSprite = r.ObjectList[2].GetComponent<UISprite>();
            KeyNameIconSprite = r.ObjectList[2].transform.Find("pifutu").GetComponent<UISprite>();

            r.ObjectList[4].AddComponent<MyUIButtonListener>().onClick = Relation;

            r.ObjectList[5].AddComponent<MyUIButtonListener>().onClick = ZhanDuiClick;

            r.ObjectList[6].AddComponent<MyUIButtonListener>().onClick = Rank;

            r.ObjectList[7].AddComponent<MyUIButtonListener>().onClick = Shop;

            // When the shop button's alpha tween finishes, the effect under the chest tip is
            // shown; OnEnable and Open hide it again first.
            r.ObjectList[7].GetComponent<TweenAlpha>().onFinished = new List<EventDelegate>() {
            new EventDelegate(()=>{
              FxTips.gameObject.SetActive(true);
            })
            
            };

            r.ObjectList[8].AddComponent<MyUIButtonListener>().onClick = VipInfoClick;
            PlayerName = GameUtils.GetUIItem<PlayerNameItem>(r.ObjectList[8].transform);

            PlayerLevel = r.ObjectList[10].AddComponent<LevelItem>();
            LevelItemBack = r.ObjectList[11].GetComponent<UITexture>();
            LevelItemTrans = r.ObjectList[10].transform;

            r.ObjectList[12].AddComponent<MyUIButtonListener>().onClick = PlayerInfoClick;
            PlayerInfoObj = r.ObjectList[12];

            // Slot 13 is a hidden template: CheckPushMessage clones it for each notice and never
            // shows the original.
            pushItem = r.ObjectList[13].AddComponent<PushItem>();
            pushItem.gameObject.SetActive(false);
            // Closing any notice runs CheckPushMessage again, which refills the freed slot from
            // the queue and moves the remaining notices up.
            PushItem.OnClose = CheckPushMessage;
            for (int x = 0; x < 5; x++)
                PushItemList.Add(null);

            popList = r.ObjectList[15].GetComponent<UIPopupList>();

            rightButtonTF = r.ObjectList[16].transform;

            relationRed = r.ObjectList[17];
            relationRed.SetActive(false);

            zhanduiRed = r.ObjectList[18];
            zhanduiRed.SetActive(false);

            firstRoot = r.ObjectList[19];

            TipsBack = r.Get<UISprite>(20);
            TipsButtom = r.Get<UITexture>(34);
            TipsWarring = r.ObjectList[33];

            FxTips = r.ObjectList[21].transform;
            ChestsTipsObj = r.ObjectList[28];
            ChestsTips = r.Get<UILabel>(29);
            ChestsTips.color = Color.white;
            UICenter.ResetShader(ChestsTipsObj);
            // Keeps the tip effect as wide as the tip background minus 25: a background 200 wide
            // scales FxTips to (175, 25, 1).
            ChestsTips.onChange = () => {
                FxTips.localScale = new Vector3(TipsBack.width - 25, 25, 1f);
            };

            SetPopList();

            ShopRed = r.ObjectList[35].GetComponent<UILabel>();
            InvideSprite = r.ObjectList[30].GetComponent<UISprite>();
            FlashSprite = r.ObjectList[31].GetComponent<UISprite>();
            ShopLable = r.ObjectList[40].GetComponent<UILabel>();
        }
    }

    void OnEnable() {
        // Returns until Awake has stored m_gameObject; the FxTips and red-dot work below needs the
        // references Awake sets.
        if (m_gameObject == null)
            return;

        FxTips.gameObject.SetActive(false);
        PlayTween.Play(true);

        CheckRedNum();
        // Hooks the self-detail callback so PlayerInfo runs again whenever it fires. The direct
        // call after it covers data that is already cached, or asks for it when it is null.
        UINetData.Instance.OnSelfDetailInfo = () => {
            PlayerInfo(UINetData.Instance.SelfPlayerDetailInfo);
        };
        PlayerInfo(UINetData.Instance.SelfPlayerDetailInfo);
        UICenter.instance.SelfUICamera.useMouse = true;
        UICenter.instance.SelfUICamera.useTouch = true;
    }

    void OnDisable() {
        if (ChestsTipsObj != null){
            ChestsTipsObj.SetActive(false);
        }
    }

    public override void Open()
    {
        base.Open();

        // The input field is filled from the saved name on each open, so unsaved edits from the
        // last visit are dropped.
        inputlabel.value = LocalDataManager.PlayerName;

        FxTips.gameObject.SetActive(false);

        // Loom queues both calls on the main thread with 0.5 and 1.2 as their second argument: the
        // push notice check and the server ping round are run after Open returns.
        Loom.QueueOnMainThread(() => {
            CheckPushMessage();
        }, 0.5f);

        Loom.QueueOnMainThread(() =>
        {
            ServerCheck();
        }, 1.2f);

        CheckUnSafeAndModify();

        CheckFirstGame();

        ReportTool.SendGameStep(7);

        InitRightButtonPanel();
        GameData.Back.sharedMaterial.mainTexture = ResManager.GetResouse<Texture2D>("backgroundPic");
    }

    /// <summary>
    /// Keeps a single RightButtonPanel under rightButtonTF. It is built from a resource if none
    /// exists, or reparented and reset when the existing one is not a child named
    /// "RightButtonPanel". InitPanel runs on every open either way.
    /// </summary>
    void InitRightButtonPanel() {
        if (RightButtonPanel.instance == null)
        {
            GameObject rightObj = ResManager.GetGameObj("RightButtonPanel");
            rightObj.transform.parent = rightButtonTF;
            rightObj.transform.localPosition = Vector3.zero;
            rightObj.transform.localScale = Vector3.one;
            rightObj.AddComponent<RightButtonPanel>();
            LanguageManager.FilterUILable(rightObj.transform);
        }
        else if (rightButtonTF.Find("RightButtonPanel") == null)
        {
            RightButtonPanel.instance.transform.parent = rightButtonTF;
            RightButtonPanel.instance.transform.localPosition = Vector3.zero;
            RightButtonPanel.instance.transform.localScale = Vector3.one;
        }
        if (RightButtonPanel.instance != null){
            RightButtonPanel.instance.InitPanel();
        }
    }

    public override void Start()
    {
        base.Start();
    }

    /// <summary>
    /// Joins one random entry from each '|'-separated key list after looking both up in
    /// LanguageManager. With a 9-character first part and a 6-character second, 15 exceeds 14 and
    /// only the first part is returned. A null config yields "PaoPao" plus a number from 0 to 999.
    /// </summary>
    static string GetConfigName(Config.ConfigObj.NameConfig nameConfig)
    {
        if (nameConfig == null) return "PaoPao" + UnityEngine.Random.Range(0, 1000);

        string[] key1 = nameConfig.NameKey1.Split('|');
        string[] key2 = nameConfig.NameKey2.Split('|');

        string res = LanguageManager.GetLanguage(key1[UnityEngine.Random.Range(0, key1.Length)]);
        string res2 = LanguageManager.GetLanguage(key2[UnityEngine.Random.Range(0, key2.Length)]);
        if (res.Length + res2.Length > 14)
            return res;

        return res + res2;
    }

    public static string GetName()
    {
        // Keeps the name configs whose Type, up to the first '_', equals
        // Application.systemLanguage's name or "Default", then draws one at random. For example,
        // "English_2" is kept on an English system.
        Dictionary<string, Config.ConfigObj.NameConfig> nameConfigDic = Config.ConfigObj.NameConfig.Get();
        List<Config.ConfigObj.NameConfig> nameConfigs = new List<Config.ConfigObj.NameConfig>();

        foreach (Config.ConfigObj.NameConfig n in nameConfigDic.Values)
        {
            string[] nation = n.Type.Split('_');
            if (nation.Length > 0 && (nation[0] == Application.systemLanguage.ToString() || nation[0] == "Default"))
                nameConfigs.Add(n);
        }

        Config.ConfigObj.NameConfig nameConfig = nameConfigs[UnityEngine.Random.Range(0, nameConfigs.Count)];
        return GetConfigName(nameConfig);
    }

    /// <summary>
    /// Submit handler for the name field: trims, and saves only text that is non-blank after
    /// TrimAll and passes the unsafe-text check. Unsafe text is left in the field without any
    /// message; StartGame runs the same steps but shows one.
    /// </summary>
    public void OnInputOver()
    {
        Debuger.Log("OnInputOver");
        inputlabel.value = UICenter.Trim(inputlabel.value);
        if (!string.IsNullOrEmpty(UICenter.TrimAll(inputlabel.value)))
        {
            if (!unsafeconfig.CheckTextSafe(inputlabel.value))
            {
                return;
            }
            inputlabel.value = inputlabel.value.Substring(0, UnityEngine.Mathf.Min(MaxNameLength, inputlabel.value.Length));
            LocalDataManager.PlayerName = inputlabel.value;
        }
    }


    /// <summary>
    /// Hidden at once when the IsKeyNameOpen game flag is off. Otherwise it starts dimmed, with
    /// alpha 0.5 and the grey sprite, and becomes active only when the typed name maps to an icon
    /// with at least one owned or buyable shop item.
    /// </summary>
    public void CheckKeyName() {
        if (!Config.ConfigObj.GameConfig.Check("IsKeyNameOpen"))
        {
            KeyNameBtnSprite.gameObject.SetActive(false);
            return;
        }

        string btnSpriteName = "bg_yuanlvg";
        KeyNameIconSprite.alpha = 0.5f;
        KeyNameBtnSprite.gameObject.SetActive(false);
        int id = CheckIcon.Instance.CheckIconWithName(inputlabel.value);
        if (id > 0)
        {
            Config.ConfigObj.IconConfig icon = Config.ConfigObj.IconConfig.Get(id);
            ShopIDList.Clear();
            // For each shop group of the icon, the first owned item id is recorded. If none is
            // owned and buying can start, id group*10+1 is recorded instead; group 3 gives 31.
            foreach (int itpId in icon.ShopIDList)
            {
                bool owned = false;
                foreach (Config.ConfigObj.ShopConfig s in Config.ConfigObj.ShopConfig.EquipLevelDic[itpId].Values)
                {
                    if (UINetData.Instance.MyWidgetDic.ContainsKey(s.Id))
                    {
                        ShopIDList.Add(s.Id);
                        owned = true;
                        break;
                    }
                }
                if (!owned && ShopUIPanel.CheckStartBuy(Config.ConfigObj.ShopConfig.getEquip(itpId)))
                    ShopIDList.Add(itpId * 10 + 1);
            }

            if (ShopIDList.Count > 0)
            {
                // Stores the matched icon for the skin popup that KeyNameClike opens.
                KeySkinUIPanel.IconID = id;
                btnSpriteName = "bg_yuanlv";
                KeyNameIconSprite.alpha = 1;
                KeyNameBtnSprite.gameObject.SetActive(true);
            }
        }
        KeyNameBtnSprite.spriteName = btnSpriteName;
    }

    public void KeyNameClike(GameObject go) {
        // The "bg_yuanlv" sprite name, set only by CheckKeyName when ShopIDList is non-empty,
        // doubles as the enabled flag; any other name shows message 1957.
        if (KeyNameBtnSprite.spriteName == "bg_yuanlv")
        {
            // The shop list is fetched first so the skin popup opens with fresh shop data.
            NetworkUpdater.instance.RequestShopItemsInfo((info, msg) =>
            {
                UINetData.Instance.OnRetShopList(info, msg);
                UICenter.instance.OpenPopPanel(UIPopPanelType.KeyNameSkinPop);
            });
        }
        else
        {
            PopMessageUIItem.Show(LanguageManager.GetLanguage(1957));
        }
    }

    public void StartGame()
    {
        // Team login is refused up front when the selected server's res lacks "openteam"; this
        // return skips the game-step report at the end.
        if (LoginType == RoomType.Team && config != null && !config[popList.data].res.Contains("openteam"))
        {
            PopMessageUIItem.Show(LanguageManager.GetLanguage("733"), PopMessageUIItem.PopType.Success, false);
            return;   
        }

        Debuger.Log("StartGame");
        bool isFirstGame = LocalDataManager.IsFirstGame;
        // The name is trimmed and, if safe, cut to 14 characters and saved before any route is
        // taken. A blank name shows message 182 and an unsafe one shows 181.
        inputlabel.value = UICenter.Trim(inputlabel.value);
        if (!string.IsNullOrEmpty(UICenter.TrimAll(inputlabel.value)))
        {
            if (!unsafeconfig.CheckTextSafe(inputlabel.value))
            {
                PopMessageUIItem.Show(LanguageManager.GetLanguage("181"), PopMessageUIItem.PopType.Success, false);
                return;
            }
            inputlabel.value = inputlabel.value.Substring(0, UnityEngine.Mathf.Min(MaxNameLength, inputlabel.value.Length));
            LocalDataManager.PlayerName = inputlabel.value;

            // Already connected in the same room type, the player is only revived under the saved
            // name. Otherwise a first game routes to the new-player guide, and later games log in
            // by LoginType. A team start also needs a logged-in team connection, or message 733
            // appears.
            if (NetManager.instance.isConnected && LoginType == PlayerManager.instance.curRoomType)
            {
                NetworkUpdater.instance.MsgRelife(LocalDataManager.PlayerName);
            }
            else if (isFirstGame)
            {
                NewGuidePanel.loginName = LocalDataManager.PlayerName;
                UICenter.instance.ChangePanel(UIPanelType.NewGuidePanel);
            }
            else
            {
                switch (LoginType)
                {
                    case RoomType.Free:
                        NetworkUpdater.instance.Login(LocalDataManager.PlayerName);
                        break;
                    case RoomType.Team:
                        if (!NetManager.instanceTeam.isConnectedLoginOK)
                        {
                            PopMessageUIItem.Show(LanguageManager.GetLanguage("733"), PopMessageUIItem.PopType.Success, false);
                        }
                        else
                        {
                            NetworkUpdater.instance.ReqStartTeamGame();
                        }
                        break;
                }
            }
        }
        else
        {
            PopMessageUIItem.Show(LanguageManager.GetLanguage("182"), PopMessageUIItem.PopType.Success, false);
        }

        // Reached on every path except the team gate and the unsafe-name return, including the
        // blank-name case.
        ReportTool.SendGameStep(9);
    }

    public void ChangeName(GameObject go)
    {
        inputlabel.value = GetName();
    }
    //检测公告
    public void CheckPushMessage() {
        // Notices stack downward from y = 175: a type 1 notice takes 75 units and a type 2 takes
        // 51. A type 1 then a type 2 sit at 175 and 100, and the next slot starts at 49. Other
        // types add no gap.
        float lastY = 175;
        // Does nothing while the panel is inactive or before Awake; queued messages stay in
        // UINetData.PushList until the next call.
        if (m_gameObject != null && gameObject.activeInHierarchy)
        {
            for (int i = 0; i < PushItemList.Count; i++)
            {
                if (PushItemList[i] == null)
                {
                    if (UINetData.PushList.Count > 0)
                    {
                        usercmd.RetPushMsgCmd msg = UINetData.PushList.Dequeue();
                        // A new notice is cloned from the template at x = -850 and tweened over
                        // 0.5 seconds to x = -510. Taken slots are placed directly at -510 so they
                        // close up behind removed notices.
                        GameObject go = Instantiate(pushItem.gameObject);
                        go.transform.parent = pushItem.transform.parent;
                        go.transform.localScale = Vector3.one;
                        go.transform.localPosition = new Vector3(-850, lastY, 0);
                        go.SetActive(true);
                        PushItemList[i] = go.GetComponent<PushItem>();
                        PushItemList[i].SetInfo(msg);
                        TweenPosition.Begin(go, 0.5f,new Vector3(-510,lastY));
                        if (msg.MsgType == 1)
                            lastY -= 75;
                        else if (msg.MsgType == 2)
                            lastY -= 51;
                    }
                }
                else
                {
                    PushItem item = PushItemList[i];
                    if (item != null && item.gameObject != null)
                    {
                        item.gameObject.transform.localPosition = new Vector3(-510, lastY, 0);
                    }
                    usercmd.RetPushMsgCmd msg = item.currMsg;
                    if (msg.MsgType == 1)
                        lastY -= 75;
                    else if (msg.MsgType == 2)
                        lastY -= 51;
                }
            }
        }
       
    }

    /// <summary>
    /// With info, fills the name and level widgets and refreshes the right panel's red dots, the
    /// chests and the relation state. With null, it hides the player block and asks for the self
    /// detail info instead.
    /// </summary>
    public void PlayerInfo(usercmd.RetDetailInfo info)
    {
        if (info != null)
        {
            PlayerInfoObj.SetActive(true);

            PlayerName.SetInfo(info.VipCard, info.VipLevel,info.Account,info.Icon, info.PassIcon);
            PlayerLevel.SetInfo(info.Level, info.Scores);
            // The level background is resized 0.1 after SetInfo so the widget bounds reflect the
            // new text; bounds 100 wide give a width of 108. It is skipped if the level item is
            // inactive then.
            Loom.QueueOnMainThread(() =>
            {
                if (LevelItemTrans.gameObject.activeInHierarchy)
                {
                    Bounds b = NGUIMath.CalculateRelativeWidgetBounds(LevelItemTrans, LevelItemTrans);
                    if (LevelItemBack != null)
                        LevelItemBack.width = (int)(b.size.x + 8);
                }
            }, 0.1f);

            if (RightButtonPanel.instance != null)
            {
                RightButtonPanel.instance.CheckRed();
            }
            CheckChestsState();
            NetworkUpdater.instance.HttpReRelationStat(PlayerHandle.Instance.RequestRelationInGameName);
        }
        else
        {
            PlayerInfoObj.SetActive(false);
            NetworkUpdater.instance.HttpReqDetailInfoSelf(PlayerHandle.Instance.SelfDetailInfo);
        }
    }


    /// <summary>
    /// Runs only when game config CheckUserNameUnSafe is "1", the saved account is non-empty and
    /// does not contain "BOB". The quick rename popup appears when the account fails the
    /// unsafe-text check.
    /// </summary>
    void CheckUnSafeAndModify() {
        if (Config.ConfigManager.Instance.GetGameConfig("CheckUserNameUnSafe") != null &&
            Config.ConfigManager.Instance.GetGameConfig("CheckUserNameUnSafe").Key == "1" && LocalDataManager.PlayerAccount != string.Empty && LocalDataManager.PlayerAccount.IndexOf("BOB") == -1)
        {
            if (unsafeconfig.CheckTextSafe(LocalDataManager.PlayerAccount))
                return;
            else
                QuickModifyUserNamePopPanel.Show();
        }
    }

    /// <summary>
    /// A first-time player gets the first-game root and game center hidden. FirstGame value 1
    /// triggers the Facebook friend invite once, then moves to 2 so later opens skip it.
    /// </summary>
    public void CheckFirstGame() {
        if (LocalDataManager.IsFirstGame)
        {
            if (firstRoot != null)
                firstRoot.SetActive(false);

            GameCenterPanel.Hide();
        }
        else
        {
            if (firstRoot != null)
                firstRoot.SetActive(true);
            GameCenterPanel.Show();
        }
        if (LocalDataManager.FirstGame == 1)
        {
            FacebookSDKTool.FacebookInvitFriends();
            LocalDataManager.FirstGame = 2;
        }
    }

    public void CheckRedNum() {
        int redNum = LocalDataManager.AttentionNum + LocalDataManager.FansNum +
            LocalDataManager.EnemyNum + LocalDataManager.BansNum;

        // The team badge is hidden by default and shown with the count only when the relation
        // state reports pending team invites.
        zhanduiRed.SetActive(false);
        if (UINetData.Instance.RelationStat != null && UINetData.Instance.RelationStat.CorpMsg != null
            && UINetData.Instance.RelationStat.CorpMsg.CorpInvitNum > 0)
        {
            zhanduiRed.SetActive(true);
            zhanduiRed.transform.Find("UILabel").GetComponent<UILabel>().text = UINetData.Instance.RelationStat.CorpMsg.CorpInvitNum.ToString();
        }

        // A pending team-created notice is shown once and then cleared, so the next enable does
        // not show it again.
        if (UINetData.Instance.CorpCreateOKInfo != null)
        {
            ZhanDuiCreateOKPop.Show(UINetData.Instance.CorpCreateOKInfo);
            UINetData.Instance.CorpCreateOKInfo = null;
        }

        if (GameCenterPanel.IsExist) {
            GameCenterPanel.Instance.RefreshRed();
        }
        CheckShopState();
    }

    public void CheckShopState() {
        // The shop badge is visible only for a positive count. The shop label switches to text 783
        // whenever a worn shop widget is present.
        ShopRed.gameObject.SetActive(UINetData.ShopRedCount > 0);
        ShopRed.text = UINetData.ShopRedCount.ToString();
        if (UINetData.Instance.WidgetShop != null)//已经穿戴
        {
            ShopLable.text = LanguageManager.GetLanguage(783);
        }
    }

    public void CheckChestsState() {
        // A null box list, such as a failed request, is ignored; otherwise the list is handed to
        // UINetData.
        NetworkUpdater.instance.HttpReqNewBoxList((list,er)=>{
            if (list == null)
                return;
            UINetData.Instance.OnChsetsInfo(list);
        });
    }

    static System.Action<usercmd.RetWidgetShop, usercmd.RetErrorMsg> OnRetShopList;
    static System.Action<usercmd.RetNewBoxList, usercmd.RetErrorMsg> OnRetNewBoxList;
    static System.Action<usercmd.RetQuickTicket, usercmd.RetErrorMsg> OnRetQuickTicketMsg;
    static System.Action OnNagtive;
    /// <summary>
    /// Consumes PlayerManager.NBInfo: it is cleared before any popup so the reward shows once. With
    /// no box info, the friend popup appears only when an end-of-game room is pending, and that
    /// room is cleared too.
    /// </summary>
    public void ShowChestsReward(usercmd.RetNewBoxList list) {

        if (PlayerManager.instance.NBInfo == null) {
            if (PlayerManager.instance.CurEndRoom != null)
            {
                PlayerManager.instance.CurEndRoom = null;

                NewFriendPopPanel.Show(() =>
                {
                    // After the popup closes, the invite panel is reopened if it was the panel
                    // before; any other panel returns to no popup.
                    switch (UICenter.instance.BeforePopInGamePanel)
                    {
                        case UIPopPanelType.InvidedPanel:
                            Invide();
                            break;
                        default:
                            UICenter.instance.OpenPopPanel(UIPopPanelType.None); break;
                    }
                });
            }
            return;
        }

        usercmd.NewBoxInfo info = PlayerManager.instance.NBInfo;
        PlayerManager.instance.NBInfo = null;
        // An opened box list shows the reward popup for the consumed box info; otherwise the
        // friend popup is shown.
        if (list.IsOpen)
        {
            RewardLittlePop.Show(info,()=> {
                switch (UICenter.instance.BeforePopInGamePanel)
                {
                    case UIPopPanelType.InvidedPanel:
                        Invide();
                        break;
                    default:
                        UICenter.instance.OpenPopPanel(UIPopPanelType.None); break;
                }

            });
        }
        else {
            NewFriendPopPanel.Show(()=>{
                switch (UICenter.instance.BeforePopInGamePanel)
                {
                    case UIPopPanelType.InvidedPanel:
                        Invide();
                        break;
                    default:
                        UICenter.instance.OpenPopPanel(UIPopPanelType.None); break;
                }
            });
        }
    }

    /// <summary>
    /// Counts a slot's Cd down by each frame's deltaTime while its State is 1, showing the
    /// truncated seconds (12.7 shows 12) through text 4979. Text 4971 appears when the count
    /// reaches zero. Other states and a null slot change nothing.
    /// </summary>
    private IEnumerator ChestsTipsUpdate(usercmd.RetNewBoxList.BoxSlot Info) {
        if (Info != null) {
            float lefttime  =  Info.Cd;
            if (Info.State == 1) { 
                while (lefttime > 0)
                {
                    lefttime -= Time.deltaTime;
                    ChestsTips.text = string.Format(DefultColor, LanguageManager.GetLanguage(4979,QQMath.GetTwoTime((int)lefttime)));
                    yield return null;
                }
                ChestsTips.text = string.Format(DefultColor, LanguageManager.GetLanguage(4971));
            }
        }
    }


    private void SetPopList()
    {
        // Fills the dropdown with each server's translated name as its text and the raw server key
        // as its data. It selects the saved server if it is in the config, else the first key, and
        // points the network URLs at that key.
        config = Config.ConfigObj.ServerConfig.Get();
        if (config == null || config.Count == 0)
            return;
        popList.Clear();
        Dictionary<string,Config.ConfigObj.ServerConfig>.KeyCollection allkey = config.Keys;

        foreach (string key in allkey)
            popList.AddItem(LanguageManager.GetLanguage(key), key);

        if (config.ContainsKey(LocalDataManager.Server))
            popList.value = LanguageManager.GetLanguage(LocalDataManager.Server);
        else
        {
            List<string> keys = new List<string>(allkey);
            popList.value = LanguageManager.GetLanguage(keys[0]);
        }

        NetworkUpdater.RefreshSeverUrl(popList.data);
        // ChangeServer is added only after the initial value is set, so that first assignment does
        // not run it.
        popList.onChange.Add(new EventDelegate(ChangeServer));
    }

    string DefultColor = "[677D55]{0}[-]";
    string GreenColor = "[008081]{0}[-]";


    /// <summary>
    /// The URL refresh must come before the saved server is updated: the second block writes
    /// LocalDataManager.Server, after which the first comparison would be equal and the URL would
    /// not change. Then the team and flash sprites and the chat switch follow the new server's res
    /// flags.
    /// </summary>
    private void ChangeServer()
    {
        if (config != null && popList.data != null && !LocalDataManager.Server.Equals(popList.data))
        {
            NetworkUpdater.RefreshSeverUrl(popList.data);
            Debuger.Log("ChangeServer:" + NetworkUpdater.AccountServer);
        }

        if (popList.data != null && !LocalDataManager.Server.Equals(popList.data))
        {
            LocalDataManager.Server = popList.data;
            NetworkUpdater.instance.HttpReqLogo(PlayerHandle.Instance.OnRecordIDAndAccount);
        }
        if (config !=null && popList.data != null && config.ContainsKey(popList.data))
        {
            InvideSprite.spriteName = config[popList.data].res.Contains("openteam") ? "bg_yuanlv" : "bg_yuanlvg";   
            FlashSprite.spriteName = config[popList.data].res.Contains("openflash") ? "bg_yuanlv" : "bg_yuanlvg";
            GameCenterPanel.SetChatOpenClose(config[popList.data].res.Contains("openteam"));
        }
    }

    protected void ServerCheck()
    {
        // Skipped while the panel is inactive; before Awake sets m_gameObject this check passes.
        if (m_gameObject != null && !m_gameObject.activeInHierarchy)
            return;
        // The selection's key is kept before pinging, because relabelled entries no longer match
        // popList.value; the callback uses the key to reselect.
        string old = popList.data;

        Action<NetSever> doneCb = (ns) =>
        {
            string s1 = LanguageManager.GetLanguage(ns.Key);
            int dc = 0;
            // Delay tiers: under 50 is 0, under 300 is 1, else 2. A server whose check did not
            // answer "1" moves one tier worse, capped at 2. A 120 delay with Best 0 gives tier 2,
            // which is text key 281 and the third dot.
            if (ns.delay < 50)
                dc = 0;
            else if (ns.delay < 300)
                dc = 1;
            else
                dc = 2;
            if (ns.Best == 0)
                dc = Mathf.Clamp(dc + 1, 0, 2);
            switch (dc)
            {
                case 0:s1 += "[00FF00]●[-]";break;
                case 1:s1 += "[FFFF00]●[-]";break;
                case 2:s1 += "[FF0000]●[-]";break;
            }
            dc += 279;
            popList.items[ns.ID] = s1 + ns.delay + "MS(" + (LanguageManager.GetLanguage(dc.ToString())) + ")";
            // Since the entry text was just rewritten, the selection is reapplied to the new label
            // when this entry is the saved server or the one selected before the ping round.
            if (LocalDataManager.Server.Equals(((List<object>)popList.itemData)[ns.ID]))
                popList.value = popList.items[ns.ID];
            else if (((string)((List<object>)popList.itemData)[ns.ID]).Equals(old))
                popList.value = popList.items[ns.ID];
        };
        int id = 0;
        // Each coroutine gets the entry's index in itemData as its ID, so the callback rewrites
        // the matching items slot.
        foreach (string key in (List<object>)popList.itemData)
        {
            StartCoroutine(PingToSever(id, key, doneCb));
            id++;
        }
    }

    /// <summary>
    /// Staggers each ping by id frame-times after the end of the frame, then requests the server's
    /// delay-check URL. Reports elapsed milliseconds divided by 7: 350 ms is reported as 50.
    /// </summary>
    private IEnumerator PingToSever(int id,string key,Action<NetSever> ac)
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds( id*Time.deltaTime);
        DateTime curtime = DateTime.Now;
        int best = 0;
        WWW wsever = new WWW(NetworkUpdater.GetCheckDelayURL(config[key].game));
        yield return wsever;
        if (wsever.error == null && wsever.text != null && wsever.text.Equals("1"))
        {
            best = 1;
            // With no server saved yet, the first server to answer "1" is saved and logged into;
            // later answers see a non-empty key and skip this.
            if (LocalDataManager.Server.Length == 0)
            {
                LocalDataManager.Server = key;
                NetworkUpdater.RefreshSeverUrl(key);
                NetworkUpdater.instance.HttpReqLogo(PlayerHandle.Instance.OnRecordIDAndAccount);
            }
        }
        wsever.Dispose();
        if (ac != null)
            ac(new NetSever(key, id, (int)((DateTime.Now - curtime).TotalMilliseconds / 7), best));
    }

    public void PlayerInfoClick(GameObject go)
    {
        PersonalHomePage.m_playerID = LocalDataManager.ID;
        UICenter.instance.OpenPopPanel(UIPopPanelType.lt_zhuyebt);
    }


    public void VipInfoClick(GameObject go)
    {
    }

    public void Shop(GameObject go)
    {
        ShopUIPanel.FisrtType = 1;
        UICenter.instance.ChangePanel(UIPanelType.ShopUIPanel);
    }

    public void Relation(GameObject go)
    {
        NetworkUpdater.instance.HttpReRelationStat(PlayerHandle.Instance.RequestRelation,true);
        Debuger.Log("---------Relation-----------");
    }

    public void Rank(GameObject go)
    {
        NetworkUpdater.instance.RetGLevelRankList(PlayerHandle.Instance.RequestLevelRankListGameName, 2);
    }

    public void ZhanDuiClick(GameObject go) {
        if (UINetData.Instance.SelfPlayerDetailInfo != null)
        {
            ZhanDuiMainPanel.Show(UINetData.Instance.SelfPlayerDetailInfo.CorpId);
        }
    }
    
    /// <summary>
    /// Refused when the selected server's res lacks "openflash". A level gate follows:
    /// FlashUnlockLevel from game config, or 3 if absent, against the player's max level, which is
    /// 1 when no detail info is cached.
    /// </summary>
    public void FlashPanel() {
        if (config != null && !config[popList.data].res.Contains("openflash"))
        {
            PopMessageUIItem.Show(LanguageManager.GetLanguage("1747"), PopMessageUIItem.PopType.Success, false);
            return;
        }
        int lockLevel = 3;
        if (Config.ConfigManager.Instance.GetGameConfig("FlashUnlockLevel") != null) {
            lockLevel = int.Parse(Config.ConfigManager.Instance.GetGameConfig("FlashUnlockLevel").Key);
        }
        usercmd.RetDetailInfo info = UINetData.Instance.SelfPlayerDetailInfo;
        int level = 1;
        if (info != null)
            level = (int)info.MaxLevel;

        if (level < lockLevel)
        {
            PopMessageUIItem.Show(LanguageManager.GetLanguage("1741",LanguageManager.GetLanguage(Config.ConfigObj.LevelConfig.GetNameByID(lockLevel))));
            return;
        }

        NetworkUpdater.instance.RetQuickTicket((ticket, msg) =>
        {
            PlayerHandle.Instance.OnRetQuickTicket(ticket, msg);
            if (msg == null && ticket != null)
            {
                // Ticket results: a game in progress logs straight in. A positive OpenTime shows
                // the wait through text 1748. Otherwise the start popup opens with the ticket's
                // return code.
                if (ticket.Playing)
                {
                    NetworkUpdater.instance.LoginFlash(0);
                }
                else
                {
                    if (ticket.OpenTime > 0)
                    {
                        PopMessageUIItem.Show(LanguageManager.GetLanguage("1748", QQMath.GetDefualtTime((int)ticket.OpenTime)));
                        return;
                    }
                    else
                    {
                        FlashStartUIPopPanel.ErrCode = ticket.RetCode;
                        UICenter.instance.OpenPopPanel(UIPopPanelType.FlashStart);
                    }
                }
            }
        });
    }

    /// <summary>
    /// Refused when the selected server's res lacks "openteam". doneCb runs at once only when
    /// IsTeamServerConnectd returns true; the same callback is handed to that call.
    /// </summary>
    public void Invide() {
        if (config != null && !config[popList.data].res.Contains("openteam"))
        {
            PopMessageUIItem.Show(LanguageManager.GetLanguage("733"), PopMessageUIItem.PopType.Success, false);
            return;
        }

        Action doneCb = ()=>{
            // Nothing happens once in a game. With ZhanDuiBattleOpen off the invite type is forced
            // to Team, so only team creation is reachable.
            if (UICenter.instance.CheckInGame())
                return;
            if (!Config.ConfigObj.GameConfig.Check("ZhanDuiBattleOpen"))
                InvidedPanel.curInvideType = InvideType.Team;
            switch (InvidedPanel.curInvideType)
            {
                case InvideType.Team:
                    // Team creation first checks the team server's open time; while it is closed
                    // the opening time is shown through text 749 instead.
                    NetworkUpdater.instance.CheckTeamSeverOpenTime(true, () =>
                    {
                        if (!NetworkUpdater.isTeamSeverOpen)
                        {
                            PopMessageUIItem.Show(LanguageManager.GetLanguage("749", QQMath.GetDefualtTime(NetworkUpdater.GetSeverOpenTime())), PopMessageUIItem.PopType.Success, false);
                        }
                        else
                        {
                            UICenter.CheckInputPlayerName(inputlabel.value);
                            NetworkUpdater.instance.ReqCreateTeam();
                        }
                    });
                    break;
                case InvideType.Corp:
                    NetworkUpdater.instance.ReqCreateBattle(() =>
                    {
                        InvidedPanel.curInvideType = InvideType.Corp;
                        UICenter.instance.OpenPopPanel(UIPopPanelType.InvidedPanel);
                    });
                    break;
            }
        };
        if (NetworkUpdater.instance.IsTeamServerConnectd(doneCb))
            doneCb();
    }

    public void CreateRoomClick() {
        // Without a team login this only starts connecting and shows text 4067; the room is
        // created on a later click once login succeeds.
        if (!NetManager.instanceTeam.isConnectedLoginOK)
        {
            NetworkUpdater.instance.ConnectTeamSever();
            PopMessageUIItem.Show(LanguageManager.GetLanguage("4067"), PopMessageUIItem.PopType.Success, false);
        }
        else
        {
            UICenter.CheckInputPlayerName(inputlabel.value);
            NetworkUpdater.instance.ToCreateRoom(null);
        }
    }

    #region 检查区服
    /// <summary>
    /// One ping result: Key is the server key, ID the entry's index in the dropdown, delay the
    /// scaled milliseconds from PingToSever, and Best is 1 when the delay check answered "1".
    /// </summary>
    private class NetSever
    {
        public string Key;
        public int ID;
        public int delay;
        public int Best;
        public NetSever(string key, int id, int time,int b)
        {
            Key = key;
            ID = id;
            delay = time;
            Best = b;
        }
    }
    #endregion
}
