using UnityEngine;

/// <summary>
/// 充值遮罩: covers the UI while a purchase is under way (prefab "ChongZhiLoadingPanel").
/// </summary>
public class ChongZhiLoadingPanel : MonoBehaviour
{
    private static ChongZhiLoadingPanel instance;

    /// <summary>Shows the mask under UI Root, made on first use; the argument is passed with no visible effect.</summary>
    public static void Show(int arg)
    {
        if (UICenter.instance == null)
            return;
        if (instance == null)
        {
            GameObject go = ResManager.GetGameObj("ChongZhiLoadingPanel");
            go.transform.parent = UICenter.instance.Root;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            LanguageManager.FilterUILable(go.transform);
            instance = go.AddComponent<ChongZhiLoadingPanel>();
        }
        instance.gameObject.SetActive(true);
    }

    public static void Hide()
    {
        if (instance != null)
            instance.gameObject.SetActive(false);
    }
}
