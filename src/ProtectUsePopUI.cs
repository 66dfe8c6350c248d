/*
 * Lets the player spend one guard bar from the ladder data behind a confirmation pop-up. Show
 * first fetches the local player's ladder info and stores it in UINetData.SelfLadderInfo; only
 * then does it create and open the panel, which displays the guard bar count. Using a bar asks the
 * server, and on success the code updates the local copies and calls the optional callback.
 * Closing destroys the panel, so each Show builds it again.
 */
using UnityEngine;

public class ProtectUsePopUI : BasePanel
{
    private static ProtectUsePopUI instance;

    System.Action OnOk;

    UILabel ProtectCountLable;

    static void Init()
    {
        if (instance == null)
        {
            GameObject obj = ResManager.GetGameObj("ProtectUsePopUI");
            obj.transform.parent = UICenter.instance.Root;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            instance = obj.AddComponent<ProtectUsePopUI>();
            LanguageManager.FilterUILable(obj.transform);
        }
    }

    public static void Show(System.Action onok = null)
    {
        NetworkUpdater.instance.RetLadderInfo((usercmd.RetLadderInfoList info, usercmd.RetErrorMsg err) =>
        {
            // With no info returned, nothing opens and the callback is dropped.
            if (info != null)
            {
                // The query is for LocalDataManager.ID, and the first returned user is taken as
                // the local player's entry.
                UINetData.SelfLadderInfo = info.Users[0];
                Init();
                instance.OnOk = onok;
                instance.Open();
            }
        }, LocalDataManager.ID);
    }

    public override void Awake()
    {
        base.Awake();

        UIReference r = GetComponent<UIReference>();
        if (r != null)
        {
            ProtectCountLable = r.ObjectList[0].GetComponent<UILabel>();
            // Both close buttons only close; neither calls OnOk.
            r.ObjectList[1].AddComponent<MyUIButtonListener>().onClick = (GameObject go) => Close();
            r.ObjectList[2].AddComponent<MyUIButtonListener>().onClick = (GameObject go) => Close();
            r.ObjectList[3].AddComponent<MyUIButtonListener>().onClick = (GameObject go) => UseClick();
            GameObject effect = AccUtils.LoadEffect("BaoHuIUi", r.ObjectList[4].transform);
            UICenter.ResetShader(effect);
            UICenter.ChangeLayer(effect, LayerMask.NameToLayer("UI"));
            UICenter.AddRenderQueue(effect);
        }
    }

    public override void Open()
    {
        base.Open();
        ProtectCountLable.text = UINetData.SelfLadderInfo.GuardBar.ToString();
    }

    public void UseClick()
    {
        // With no guard bars left, a message is shown and no request is sent.
        if (UINetData.SelfLadderInfo.GuardBar > 0)
        {
            NetworkUpdater.instance.UseGuardBar((usercmd.RetErrorMsg err) =>
            {
                // On a nonzero return code the panel stays open and nothing local changes.
                if (err.RetCode == 0)
                {
                    UINetData.SelfLadderInfo.GuardBar--;
                    // Sets the bit worth 2 in FState, then mirrors the whole value into the player
                    // detail info to keep the two copies equal.
                    UINetData.SelfLadderInfo.FState |= 2u;
                    UINetData.Instance.SelfPlayerDetailInfo.FState = UINetData.SelfLadderInfo.FState;
                    PopMessageUIItem.Show(4447);
                    if (OnOk != null) OnOk();
                    Close();
                }
            });
        }
        else
        {
            PopMessageUIItem.Show(4438);
        }
    }

    public override void Close()
    {
        base.Close();
        UnityEngine.Object.Destroy(gameObject);
    }
}
