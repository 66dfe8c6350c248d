using UnityEngine;

/// <summary>
/// 充值遮罩: covers the UI while a purchase is under way (prefab "ChongZhiLoadingPanel").
/// </summary>
public class ChongZhiLoadingPanel : MonoBehaviour
{
    private static ChongZhiLoadingPanel instance;

    /// <summary>Shows the mask under UI Root, made on first use.</summary>
    public static void Show(int loadingType)
    {
        if (instance == null)
            instance = GameUtils.GetUIItem<ChongZhiLoadingPanel>(UICenter.instance.Root);
        instance.gameObject.SetActive(true);
    }

    public static void Hide()
    {
        if (instance != null)
            instance.gameObject.SetActive(false);
    }
}
