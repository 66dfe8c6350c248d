using UnityEngine;

/// <summary>
/// Danmaku (bullet chat) panel of the spectator screen; OnSetting applies the on/off setting to its
/// input box.
/// </summary>
public class ViewDanMuPanel : MonoBehaviour
{
    private static ViewDanMuPanel instance;

    void Awake()
    {
        instance = this;
    }

    public static void OnSetting(bool open)
    {
        if (instance != null)
            instance.transform.Find("Input").gameObject.SetActive(open);
    }
}
