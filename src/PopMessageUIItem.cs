using UnityEngine;

/// <summary>
/// 飘字提示: a label from the prefab "PopMessageUIItem" that goes away after two seconds.
/// </summary>
public class PopMessageUIItem : MonoBehaviour
{
    public enum PopType
    {
        Success,
    }

    public static void Show(int languageId)
    {
        Show(LanguageManager.GetLanguage(languageId));
    }

    public static void Show(string text, PopType type = PopType.Success, bool playSound = true)
    {
        if (UICenter.instance == null)
            return;
        GameObject go = ResManager.GetGameObj("PopMessageUIItem");
        go.transform.parent = UICenter.instance.Root;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.GetComponentInChildren<UILabel>().text = text;
        Destroy(go, 2f);
    }
}
