/*
 * Runs the spectator's in-game HUD: exit and join buttons, a mute button, a danmaku chat panel, a
 * live tip and a list of the players in the room. The list button sends a request, and the reply
 * arrives in OnGetPlayerList. That method orders the players and fills name rows one queued action
 * at a time, cloning a template row as needed. Tapping a row asks to watch that player. Once Awake
 * runs, the static instance and ViewerInGameButton.SelfPanel both point at the latest panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ViewerInGameUIPanel : BaseInGameUIPanel
{
    public static ViewerInGameUIPanel instance;

    public ViewDanMuPanel DanMuPanel;//弹幕聊天面板

    private GameObject LiveTip;//live提示按钮

    private GameObject BoxObj;

    private GameObject ViewPlayerItemGO;
    private List<ViewPlayerItem> ViewPlayerItemList = new List<ViewPlayerItem>();
    private GameObject ViewPlayerCenterGrid;

    public override void Awake()
    {
        base.Awake();

        curPanel = UIPanelType.ViewerInGame;

        ViewerInGameButton.SelfPanel = this;

        instance = this;
    }

    public override void AddScript()
    {
        base.AddScript();

        ViewerInGameButton btn1 = transform.Find("Skills/ExitWatch").gameObject.AddComponent<ViewerInGameButton>();
        btn1.Button = ViewerInGameButton.ButtonType.ExitWatch;

        ViewerInGameButton btn3 = transform.Find("Skills/JoinGame").gameObject.AddComponent<ViewerInGameButton>();
        btn3.Button = ViewerInGameButton.ButtonType.JoinGame;

        //静麦
        ViewerInGameButton ib = Micing.transform.Find("MicBG").gameObject.AddComponent<ViewerInGameButton>();
        ib.Button = ViewerInGameButton.ButtonType.NotMic;

        if (r != null)
        {
            DanMuPanel = r.ObjectList[10].AddComponent<ViewDanMuPanel>();
            r.ObjectList[10].SetActive(true);

            LiveTip = r.ObjectList[11];

            // The template is active while its component is added, so that component's Awake runs
            // at once; the template is then hidden and never shown itself.
            ViewPlayerItemGO = r.ObjectList[19];
            ViewPlayerItemGO.SetActive(true);
            ViewPlayerItemGO.AddComponent<ViewPlayerItem>();
            ViewPlayerItemGO.SetActive(false);

            ViewPlayerCenterGrid = r.ObjectList[20];
            ViewPlayerCenterGrid.SetActive(false);

            GameObject ViewPlayerListBtn = r.ObjectList[21];
            MyUIButtonListener l2 = ViewPlayerListBtn.AddComponent<MyUIButtonListener>();
            l2.onClick = ViewPlayerListHandler;

            //只有组队场开启观看列表
            if (PlayerManager.instance != null && PlayerManager.instance.curRoomType == RoomType.Team)
            {
                ViewPlayerListBtn.SetActive(true);
            }

            // Checked after the room-type check, so a config key of "0" hides the button even in
            // team rooms; a missing config entry leaves the button alone.
            if (Config.ConfigManager.Instance.GetGameConfig("ON_GuanZhanShiJiao") != null && Config.ConfigManager.Instance.GetGameConfig("ON_GuanZhanShiJiao").Key == "0")
            {
                ViewPlayerListBtn.SetActive(false);
            }
        } 
    }

    public override void Open()
    {
        base.Open();

        ViewDanMuPanel.OnSetting(false);
    }

    /// <summary>
    /// The tip and its btnSp sprite are switched together; if LiveTip is missing, nothing happens.
    /// </summary>
    public void ShowLiveTip(bool isLiving)
    {
        if (isLiving)
        {
            if (LiveTip != null)
            {
                LiveTip.SetActive(true);

                LiveTip.transform.Find("btnSp").GetComponent<UISprite>().enabled = true;
            }
        }
        else
        {
            if (LiveTip != null)
            {
                LiveTip.SetActive(false);

                LiveTip.transform.Find("btnSp").GetComponent<UISprite>().enabled = false;
            }
        }
    }

    public void OnOpenBoxTTL(usercmd.OpenBoxTime msg)
    { 
    }

    public void OnGetPlayerList(usercmd.PlayerInRoom msg)
    {
        Debug.Log("OnGetPlayerList返回");
        // Shown before the rows are filled, so the queued actions, which check activeInHierarchy,
        // go ahead.
        ViewPlayerCenterGrid.SetActive(true);
        // All old rows are hidden first, and rows not refilled this time stay hidden.
        foreach (var item in ViewPlayerItemList)
        {
            item.gameObject.SetActive(false);
        }

        ViewPlayerItem item1 = null;
        // Sorted by WNum, highest first, then split so the SelfPlayerID entry leads and the others
        // follow in sorted order.
        msg.Player.Sort(ViewPlayerSort);
        List<usercmd.PlayerInRoom.User> PlayerList = new List<usercmd.PlayerInRoom.User>();
        foreach (var item in msg.Player)
        {
            if (item.UID == PlayerManager.instance.SelfPlayerID)
            {
                PlayerList.Add(item);
            }
        }
        foreach (var item in msg.Player)
        {
            if (item.UID != PlayerManager.instance.SelfPlayerID)
            {
                PlayerList.Add(item);
            }
        }
        // currIndex is copied per iteration so each queued action reads its own index rather than
        // the final loop value; row counts the rows filled, in the order the actions run.
        int row = 0;
        for (int i = 0; i < PlayerList.Count; i++)
        {
            int currIndex = i;
            Loom.QueueOnOneAction(() =>
            {
                // If the list was closed before the action runs, the row is skipped.
                if (ViewPlayerCenterGrid.activeInHierarchy)
                {
                    var user = PlayerList[currIndex];
                    // The viewer's own entry (LocalDataManager.ID) gets no row, and the next entry
                    // takes the row it would have had.
                    if (user != null && user.UID != LocalDataManager.ID)
                    {
                        item1 = this.GetViewPlayerItem(row++);
                        // The entry equal to SelfPlayerID is drawn as the one currently viewed.
                        if (user.UID == PlayerManager.instance.SelfPlayerID)
                        {
                            item1.SetInfo(user, true);
                        }
                        else
                        {
                            item1.SetInfo(user, false);
                        }
                    }
                }
            }, false);
        }

        // Resets the scroll position right away, before the queued rows exist.
        if (ViewPlayerCenterGrid.transform.Find("Center") != null && ViewPlayerCenterGrid.transform.Find("Center").GetComponent<UIScrollView>() != null)
        {
            ViewPlayerCenterGrid.transform.Find("Center").GetComponent<UIScrollView>().ResetPosition();
        }
    }

    private ViewPlayerItem GetViewPlayerItem(int index)
    {
        // index never runs past Count, because callers hand out rows from 0 upward one at a time,
        // so each call adds at most one row. New rows sit 30 units below the template per index,
        // e.g. index 2 at the template's y minus 60.
        if (index >= ViewPlayerItemList.Count)
        {
            GameObject go = Instantiate(ViewPlayerItemGO);
            go.SetActive(true);
            ViewPlayerItemList.Add(go.AddComponent<ViewPlayerItem>());
            go.transform.parent = ViewPlayerItemGO.transform.parent;
            go.transform.localPosition = new Vector3(ViewPlayerItemGO.transform.localPosition.x, ViewPlayerItemGO.transform.localPosition.y - 30 * index, 0);
            go.transform.localScale = Vector3.one;
        }
        ViewPlayerItemList[index].gameObject.SetActive(true);
        return ViewPlayerItemList[index];
    }

    private int ViewPlayerSort(usercmd.PlayerInRoom.User one, usercmd.PlayerInRoom.User two)
    {
        // The reversed compare puts the larger WNum first, e.g. 7 before 3.
        return two.WNum.CompareTo(one.WNum);
    }

    /// <summary>
    /// 点击显示或关闭玩家列表
    /// </summary>
    /// <param name="go"></param>
    private void ViewPlayerListHandler(GameObject go)
    {
        // A second tap hides the list; opening it waits for the server reply handled in
        // OnGetPlayerList.
        if (ViewPlayerCenterGrid.activeInHierarchy)
        {
            ViewPlayerCenterGrid.SetActive(false);
        }
        else
        {
            NetworkUpdater.instance.SendGetPlayerList();
            Debug.Log("SendGetPlayerList发送");
        }
    }

    public class ViewPlayerItem : BaseUIItem
    {
        private UILabel NameLable;

        private usercmd.PlayerInRoom.User currUser;

        public override void Awake()
        {
            base.Awake();

            NameLable = GetComponent<UILabel>();

            gameObject.AddComponent<MyUIButtonListener>().onClick =(GameObject go)=> {

                // Tapping the SelfPlayerID entry, the row drawn in green, sends nothing.
                if (currUser != null && currUser.UID != PlayerManager.instance.SelfPlayerID)
                {
                    NetworkUpdater.instance.LoginWatchFriend(currUser.UID);
                }
            };
        }

        public void SetInfo(usercmd.PlayerInRoom.User user, bool isNowSee)
        {
            currUser = user;

            if (isNowSee)
            {
                // The trimmed name is written back into the user object itself.
                user.Account = UICenter.Trim(user.Account, true);
                NameLable.color = new Color(0f, 1f, 0f);
            }
            else
            {
                NameLable.color = new Color(1f, 1f, 1f);
            }
            // The count is added only when positive, e.g. WNum 4 gives "name(4)" and WNum 0 gives
            // just "name".
            NameLable.text = user.Account + (user.WNum > 0 ? "(" + user.WNum.ToString() + ")" : string.Empty);
        }
    }
}
