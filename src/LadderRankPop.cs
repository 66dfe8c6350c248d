/*
 * Builds the ladder ranking pop-up, which lists the local player and friends ordered by floor and
 * adds a fixed row for the local player. Show requests the friends list and arranges for the pop
 * to open once UINetData.OnFriendLadderOk is called. On Open, RefreshList sorts the entries,
 * numbers them from 1, and fills rows cloned from the local player's row. While filling,
 * LadderRankItem records the local player's rank in the static SelfRank, which the fixed row then
 * shows. Tapping a row's icon opens that player's mini profile.
 */
using UnityEngine;
using System.Collections.Generic;
using Thrift.Collections;

public class LadderRankItem : MonoBehaviour
{
    private UILabel Name;
    private UITexture Icon;
    private UISprite State;
    private GameObject Friends;
    private UISprite Sex;
    private UILabel Floor;
    private UILabel RankLabel;
    private UISprite RankSprite;
    private LevelItem Level;
    private UISprite Back;

    private usercmd.RLadderInfo Info;

    /// <summary>
    /// Written whenever a row shows the local player; Open relies on RefreshList running first so
    /// that this holds the current rank.
    /// </summary>
    public static int SelfRank;

    public void Awake()
    {
        UIReference r = GetComponent<UIReference>();
        if (r != null)
        {
            Name = r.ObjectList[0].GetComponent<UILabel>();
            Icon = r.ObjectList[1].GetComponent<UITexture>();
            r.ObjectList[1].AddMissingComponent<MyUIButtonListener>().onClick = OnClickIcon;
            State = r.ObjectList[2].GetComponent<UISprite>();
            Friends = r.ObjectList[3];
            Sex = r.ObjectList[4].GetComponent<UISprite>();
            Floor = r.ObjectList[5].GetComponent<UILabel>();
            RankLabel = r.ObjectList[6].GetComponent<UILabel>();
            RankSprite = r.ObjectList[7].GetComponent<UISprite>();
            Level = r.ObjectList[8].AddComponent<LevelItem>();
            Back = r.ObjectList[9].GetComponent<UISprite>();
        }
    }

    public void SetInfo(usercmd.RLadderInfo Info, int rank)
    {
        if (Info == null) return;
        this.Info = Info;

        // The icon arrives in a callback and may land after the other fields are set.
        DXLoad.instance.DownLoadIcon((int)Info.Icon, Info.PassIcon, (Texture2D tex) =>
        {
            Icon.mainTexture = tex;
        });
        // Colour and sprite visibility are reset first because rows are reused and the default
        // branch changes both.
        RankLabel.color = Color.white;
        RankSprite.enabled = true;
        if (Info.Id == LocalDataManager.ID)
        {
            Back.spriteName = "xuanze_2";
            SelfRank = rank;
            Friends.SetActive(false);
            State.enabled = false;
        }
        else
        {
            Back.spriteName = "ltkd_1";
            Friends.SetActive(true);
            State.enabled = false;
        }

        // Rank 0 shows "--" and also falls into the default branch below.
        if (rank == 0)
        {
            RankLabel.text = "--";
        }
        else
        {
            RankLabel.text = rank.ToString();
        }
        // Ranks 1 to 3 get a medal sprite and a shifted label; e.g. rank 2 uses the second sprite
        // and puts the label at y -1.46.
        switch (rank)
        {
            case 1:
                RankSprite.spriteName = "diyi";
                RankLabel.transform.localPosition = new Vector3(0, -6, 0);
                break;
            case 2:
                RankSprite.spriteName = "dier";
                RankLabel.transform.localPosition = new Vector3(0, -1.46f, 0);
                break;
            case 3:
                RankSprite.spriteName = "disan";
                RankLabel.transform.localPosition = new Vector3(0, -1.46f, 0);
                break;
            default:
                // RankSprite is hidden for ranks above 3; SetInfo shows it again for a reused row.
                RankSprite.enabled = false;
                RankLabel.color = new Color(0.40392157f, 0.49019608f, 0.33333334f);
                break;
        }

        RankSprite.MakePixelPerfect();
        Name.text = Info.Account + UINetData.Instance.GetRemark(Info.Id, true);
        Sex.spriteName = ResNameTool.GetSex((int)Info.Sex);
        Level.SetInfo(Info.Level, Info.Scores);
        Floor.text = Info.Floor.ToString();
    }

    public void OnClickIcon(GameObject go)
    {
        if (Info == null) return;
        PlayerMiniInfoUIPanel.Show(Info.Id, null, null, true);
    }
}

public class LadderRankPop : BaseUIPopPanel
{
    UIScrollView ScrollView;
    private LadderRankItem SelfItem;

    List<LadderRankItem> ItemList = new List<LadderRankItem>();

    public override void Awake()
    {
        base.Awake();

        UIReference r = GetComponent<UIReference>();
        if (r != null)
        {
            ScrollView = r.ObjectList[0].GetComponent<UIScrollView>();
            // The local player's row doubles as the template cloned for every list row, so each
            // clone carries a LadderRankItem too.
            SelfItem = r.ObjectList[1].AddComponent<LadderRankItem>();
            r.ObjectList[2].AddComponent<MyUIButtonListener>().onClick = (GameObject go) => { CloseClick(); };
        }
    }

    public static void Show()
    {
        // The pop does not open here; it opens only when OnFriendLadderOk is invoked, and each
        // Show replaces that handler.
        NetworkUpdater.instance.HttpRetFriendsList(UINetData.OnFriendList);
        UINetData.OnFriendLadderOk = () =>
        {
            UICenter.instance.OpenPopPanel(UIPopPanelType.LadderRankPop);
        };
    }

    public static void Hide()
    {
        UICenter.instance.OpenPopPanel(UIPopPanelType.None);
    }

    public override void Open()
    {
        base.Open();

        RefreshList();

        SelfItem.SetInfo(UINetData.SelfLadderInfo, LadderRankItem.SelfRank);
    }

    void RefreshList()
    {
        List<usercmd.RLadderInfo> list = new List<usercmd.RLadderInfo>();
        // The local player is always added, so Total is at least 1.
        list.Add(UINetData.SelfLadderInfo);
        list.AddRange(UINetData.FriendLadderInfoDic.Values);
        if (list.Count > 1)
        {
            // Higher floor comes first, e.g. floors 5, 9 and 2 give ranks 1, 2 and 3 to 9, 5 and
            // 2.
            list.Sort((usercmd.RLadderInfo a, usercmd.RLadderInfo b) =>
            {
                return (int)(b.Floor - a.Floor);
            });
        }

        int Total = list.Count;
        // Existing rows are reused for the first Total entries, and the rest are hidden rather
        // than destroyed.
        for (int i = 0; i < ItemList.Count; i++)
        {
            if (i < Total)
            {
                ItemList[i].gameObject.SetActive(true);
                ItemList[i].SetInfo(list[i], i + 1);
            }
            else
            {
                ItemList[i].gameObject.SetActive(false);
            }
        }
        // Only missing rows are created, each placed 77 units below the previous one starting at
        // 186; e.g. the fourth row (index 3) sits at y = 186 - 231 = -45.
        for (int i = ItemList.Count; i < Total; i++)
        {
            GameObject go = Instantiate(SelfItem.gameObject);
            go.transform.parent = ScrollView.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.up * (186 - (77 * ItemList.Count));
            ItemList.Add(go.GetComponent<LadderRankItem>());
            go.SetActive(true);
            // ItemList.Count is read after Add, so the new row gets entry Count-1 and rank Count.
            ItemList[ItemList.Count - 1].SetInfo(list[(ItemList.Count - 1)], ItemList.Count);
        }

        ScrollView.ResetPosition();
    }

    public override void Close()
    {
        base.Close();
    }

    public void CloseClick()
    {
        // Plays the tween backwards, then closes half a second later.
        PlayTween.Play(false);
        Loom.QueueOnMainThread(() =>
        {
            // Checks that this pop is still the current one, so a pop opened during the delay is
            // not closed.
            if (UICenter.instance.CurUIPopPanel == UIPopPanelType.LadderRankPop)
            {
                UICenter.instance.OpenPopPanel(UIPopPanelType.None);
            }
        }, 0.5f);
    }
}
