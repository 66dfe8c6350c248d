using UnityEngine;

/// <summary>
/// 右侧快捷按钮: the quick buttons show when the setting RightButtonOpen is on; the red dot shows while the
/// account is not bound.
/// </summary>
public class RightButtonPanel : MonoBehaviour
{
    public static RightButtonPanel instance;

    void Awake()
    {
        instance = this;
    }

    public void InitPanel()
    {
        transform.Find("Buttons").gameObject.SetActive(LocalDataManager.RightButtonOpen);
        CheckRed();
    }

    public void CheckRed()
    {
        usercmd.RetDetailInfo info = UINetData.Instance.SelfPlayerDetailInfo;
        transform.Find("Red").gameObject.SetActive(info != null && !info.IsBind);
    }
}
