using UnityEngine;

/// <summary>Help tip: a title and a text over the screen until a click closes it.</summary>
public class HowTipsItem : MonoBehaviour
{
    public static void Show(string title, string text, bool showMask)
    {
        HowTipsItem tips = GameUtils.GetUIItem<HowTipsItem>(UICenter.instance.Root);
        tips.transform.Find("Title").GetComponent<UILabel>().text = title;
        tips.transform.Find("Text").GetComponent<UILabel>().text = text;
    }

    void OnClick()
    {
        Destroy(gameObject);
    }
}
