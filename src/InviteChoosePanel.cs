/*
 * Shows a chooser of invite candidates, lets the player tick any of them, and hands the ticked
 * users to a callback. Show stores the candidate list and the callback in static fields, then
 * opens the lazily created singleton. Open selects everyone and queues one row per candidate, each
 * cloned from a template item. Each row toggles its user in the panel's SelectList through
 * SelectUser, then redraws its own tick by reading that list back from the singleton. The confirm
 * button passes SelectList on and closes; closing destroys the object, so the next Show builds a
 * new panel.
 */
using UnityEngine;
using System.Collections.Generic;
using Thrift.Collections;

public class InviteChoosePanel : BaseUIPanel
{
    private static InviteChoosePanel instance;

    public static InviteChoosePanel Instance
    {
        get
        {
            // Unity's == also reports a destroyed object as null, so after Close destroys the
            // panel the next access loads and sets up a fresh one.
            if (instance == null)
            {
                GameObject go = ResManager.GetGameObj("InviteChoosePanel");
                go.transform.parent = UICenter.instance.Root;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                LanguageManager.FilterUILable(go.transform);
                instance = go.AddComponent<InviteChoosePanel>();
            }
            return instance;
        }
    }

    private GameObject SlefObj;
    private InviteSelectItem SelectItem;
    private GameObject SelectRoot;
    private UIGrid SelectGride;
    private GameObject NullSelectObj;

    private List<InviteSelectItem> ContactSelectItems;

    /// <summary>
    /// Holds the users currently ticked; rows read it in RefreshSelect, and SelectAll may replace
    /// it with a new list.
    /// </summary>
    public List<FaceBookInviteUser> SelectList { get; private set; }
    /// <summary>
    /// Candidates given to Show; static so they are in place before Instance creates and opens the
    /// panel.
    /// </summary>
    private static List<FaceBookInviteUser> list;

    /// <summary>
    /// Seconds since Open, counted up to just past 1.5 and then left alone.
    /// </summary>
    private float updatatime = 0;

    static System.Action<List<FaceBookInviteUser>> SurAction;

    /// <summary>
    /// Starts false on each new panel, so the SelectAll call in Open turns it on and every
    /// candidate begins ticked.
    /// </summary>
    private bool isSelectAll = false;

    private GameObject IsSelectObj;

    public override void Awake()
    {
        base.Awake();

        ContactSelectItems = new List<InviteSelectItem>();
        SelectList = new List<FaceBookInviteUser>();
        SlefObj = gameObject;
        UIReference r = GetComponent<UIReference>();
        if (r != null)
        {
            // The first reference is the row template; RefreshSelectItem clones it under the grid
            // for each candidate and activates each clone.
            SelectItem = r.ObjectList[0].AddMissingComponent<InviteSelectItem>();//好友Item
            SelectRoot = r.ObjectList[1];
            SelectGride = r.Get<UIGrid>(1);
            NullSelectObj = r.ObjectList[2];
            r.ObjectList[3].AddComponent<MyUIButtonListener>().onClick = (GameObject obj) => { Close(); };//关闭按钮
            r.ObjectList[4].AddComponent<MyUIButtonListener>().onClick = (GameObject obj) => { Close(); };//取消按钮
            r.ObjectList[5].AddComponent<MyUIButtonListener>().onClick = SureClick;//确定按钮
            r.ObjectList[6].AddComponent<MyUIButtonListener>().onClick = SelectAll;//全选按钮
            IsSelectObj = r.ObjectList[7];
        }
    }

    #region 生命周期

    public override void Update()
    {
        base.Update();
        // Row culling starts only 1.5 seconds after Open, giving the queued rows time to be
        // created and placed by the grid.
        if (updatatime > 1.5f)
        {
            for (int i = 0; i < ContactSelectItems.Count; i++)
            {
                ContactSelectItems[i].UpdateActive();
            }
        }
        else
        {
            updatatime += Time.deltaTime;
        }
    }

    public override void Open()
    {
        base.Open();
        curTempPanel = this;
        updatatime = 0;
        // Runs before any rows exist, so this only fills SelectList; each row picks up its tick in
        // SetInfo.
        SelectAll(null);
        RefreshSelectItem();
    }

    public override void Close()
    {
        base.Close();
        UnityEngine.Object.Destroy(gameObject);
    }

    public static void Show(List<FaceBookInviteUser> users, System.Action<List<FaceBookInviteUser>> Sure = null)
    {
        // Both are set before Instance.Open, because Open reads list through SelectAll and
        // RefreshSelectItem.
        list = users;
        SurAction = Sure;
        Instance.Open();
    }

    #endregion

    #region Fuction

    private void SureClick(GameObject obj)
    {
        // With nobody ticked, a message is shown and the panel stays open, so the callback never
        // receives an empty list.
        if (SelectList.Count == 0)
        {
            PopMessageUIItem.Show(8091);
            return;
        }
        if (SurAction != null)
        {
            SurAction(SelectList);
        }
        Close();
    }

    /// <summary>
    /// Contains compares references, because FaceBookInviteUser does not override Equals; rows pass
    /// the same objects that list and SelectAll hold.
    /// </summary>
    private void SelectUser(FaceBookInviteUser user)
    {
        if (SelectList.Contains(user))
        {
            SelectList.Remove(user);
        }
        else
        {
            SelectList.Add(user);
        }
    }

    private void SelectAll(GameObject obj)
    {
        isSelectAll = !isSelectAll;
        IsSelectObj.SetActive(isSelectAll);
        if (isSelectAll)
        {
            // A copy is taken so that later toggles do not change the list passed to Show; a null
            // list selects nobody.
            SelectList = list == null ? new List<FaceBookInviteUser>() : new List<FaceBookInviteUser>(list);
        }
        else
        {
            SelectList.Clear();
        }
        // Every row redraws its tick, since the whole selection changed at once.
        for (int i = 0; i < ContactSelectItems.Count; i++)
        {
            ContactSelectItems[i].RefreshSelect();
        }
    }

    bool isinitok = false;
    private void RefreshSelectItem()
    {
        if (list == null || list.Count == 0) return;
        isinitok = false;
        int Total = list.Count;
        for (int i = 0; i < Total; i++)
        {
            // Copied per iteration so each queued action builds the row for its own candidate.
            int index = i;
            int total = Total;
            Loom.QueueOnOneAction(delegate
            {
                // A queued action may run after the panel was closed and destroyed; in that case
                // it does nothing.
                if (SlefObj != null)
                {
                    // Becomes true once the action for the last candidate runs, e.g. index 4 of a
                    // total of 5.
                    isinitok = (index == total - 1);
                    InviteSelectItem Item = NGUITools.AddChild(SelectGride.gameObject, SelectItem.gameObject).GetComponent<InviteSelectItem>();
                    Item.gameObject.SetActive(true);
                    Item.SetInfo(list[index], SelectUser);
                    // Repositioned after each added row so rows are laid out as they arrive.
                    SelectGride.Reposition();
                    if (Item != null && !ContactSelectItems.Contains(Item))
                    {
                        ContactSelectItems.Add(Item);
                    }
                }
            }, false);
        }
        NullSelectObj.SetActive(Total == 0);
    }

    #endregion
}

public class FaceBookInviteUser
{
    public string UserId;
    public string Account;
    public uint Icon;
    public uint Sex;
    public string PassIcon;
    public uint Level;
    public uint Scores;
    public uint VipLevel;
    public uint VipCard;
}

/// <summary>
/// One candidate row: it shows the user's name block and sex icon, toggles selection when its
/// background is tapped, and hides itself when scrolled far out of view.
/// </summary>
public class InviteSelectItem : MonoBehaviour
{
    public FaceBookInviteUser Info { get; private set; }

    private UILabel Name;
    private UITexture Icon;
    private UISprite Back;
    private UISprite Sex;

    private GameObject IsSelect;

    private Transform SelfTrans;
    private GameObject SelfObj;

    private Transform Parent;

    private PlayerNameItem NameItem;
    private UIReference r;


    private System.Action<FaceBookInviteUser> SelectAction;

    public void Awake()
    {
        SelfTrans = transform;
        SelfObj = gameObject;
        // Defaults to the direct parent; OnEnable swaps in the enclosing UIScrollView when there
        // is one.
        Parent = transform.parent;
        if (r == null)
        {
            r = GetComponent<UIReference>();
            Back = r.ObjectList[0].GetComponent<UISprite>();
            Back.gameObject.AddMissingComponent<MyUIButtonListener>().onClick = OnItemClick;
            Name = r.ObjectList[1].GetComponent<UILabel>();
            Icon = r.ObjectList[2].GetComponent<UITexture>();
            Icon.gameObject.AddMissingComponent<MyUIButtonListener>().onClick = OnClickIcon;
            Sex = r.ObjectList[3].GetComponent<UISprite>();
            IsSelect = r.ObjectList[4];
            NameItem = r.ObjectList[5].AddMissingComponent<PlayerNameItem>();
        }
        LanguageManager.FilterUILable(transform);
    }

    void OnEnable()
    {
        var parent = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (parent != null)
        {
            Parent = parent.transform;
        }
    }

    public void UpdateActive()
    {
        if (Parent == null)
        {
            OnEnable();
        }
        if (Parent == null) return;

        // The scroll view offset plus the row offset gives the row's height in the view, and
        // beyond 1200 either way the row is hidden. Example: view at 300 and row at -1600 give
        // -1300, so the row is deactivated; scrolling the view to 500 gives -1100, and the row is
        // shown again.
        if (Parent.localPosition.y + SelfTrans.localPosition.y > 1200 || Parent.localPosition.y + SelfTrans.localPosition.y < -1200)
        {
            if (SelfObj.activeSelf)
            {
                SelfObj.SetActive(false);
            }
        }
        else
        {
            if (!SelfObj.activeSelf)
            {
                SelfObj.SetActive(true);
            }
        }
    }

    public void SetInfo(FaceBookInviteUser Info, System.Action<FaceBookInviteUser> SelectAct)
    {
        // A null user leaves the row without data, and every click and refresh on it then returns
        // early.
        if (Info == null) return;
        this.Info = Info;

        SelectAction = SelectAct;

        NameItem.SetInfo(Info.VipCard, Info.VipLevel, Info.Account, Info.Icon, Info.PassIcon);

        Sex.spriteName = ResNameTool.GetSex((int)Info.Sex);

        RefreshSelect();
    }

    public void OnClickIcon(GameObject go)
    {
        if (Info == null) return;
    }

    public void OnItemClick(GameObject go)
    {
        if (Info == null) return;
        // The panel's SelectUser toggles the user first, so the tick drawn next already reflects
        // the click.
        if (SelectAction != null) SelectAction(Info);
        RefreshSelect();
    }

    public void RefreshSelect()
    {
        if (Info == null) return;
        // Reads the selection from the panel singleton instead of keeping its own flag, so
        // SelectAll and clicks stay in step.
        IsSelect.SetActive(InviteChoosePanel.Instance.SelectList.Contains(Info));

        // The background sprite follows the tick: one sprite when ticked, another when not.
        if (IsSelect.activeSelf)
        {
            Back.spriteName = "xuanze_2";
        }
        else
        {
            Back.spriteName = "gs_1";
        }
    }
}
