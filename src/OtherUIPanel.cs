using System;
using UnityEngine;

/// <summary>
/// Small menu at a position with one line of text; with an action the line is a button that runs
/// it, without one it is information only. A click anywhere else closes the menu.
/// </summary>
public class OtherUIPanel : MonoBehaviour
{
    private Action onClick;

    public static void Show(Vector3 pos, string text, Action onClick)
    {
        OtherUIPanel panel = GameUtils.GetUIItem<OtherUIPanel>(UICenter.instance.Root);
        panel.onClick = onClick;
        Transform button = panel.transform.Find("Button");
        button.localPosition = pos;
        button.GetComponentInChildren<UILabel>().text = text;
    }

    void Awake()
    {
        transform.Find("Button").gameObject.AddComponent<MyUIButtonListener>().onClick = go =>
        {
            Destroy(gameObject);
            if (onClick != null)
                onClick();
        };
        transform.Find("Mask").gameObject.AddComponent<MyUIButtonListener>().onClick = go => Destroy(gameObject);
    }
}
