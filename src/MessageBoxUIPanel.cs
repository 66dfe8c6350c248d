using System;
using UnityEngine;

/// <summary>
/// 提示框: a child of "UI Root", hidden until Open. OK closes the box and runs its callback.
/// </summary>
public class MessageBoxUIPanel : MonoBehaviour
{
    public static MessageBoxUIPanel instance;

    public UILabel TextLabel;
    public UILabel OKLabel;
    public UISprite OKSprite;
    public GameObject OKButton;
    public GameObject CancelButton;

    private Action onOk;
    private Action onCancel;
    private string okText;

    void Awake()
    {
        instance = this;
        okText = OKLabel.text;
        OKButton.AddComponent<MyUIButtonListener>().onClick = (GameObject go) => Answer(onOk);
        CancelButton.AddComponent<MyUIButtonListener>().onClick = (GameObject go) => Answer(onCancel);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows text with an OK button (labelled okLabel when given) and, when there is an onCancel or
    /// showCancel is set, a cancel button.
    /// </summary>
    public void Open(string text, Action onOk = null, Action onCancel = null, bool showCancel = false, string okLabel = null,
        bool showClose = false, bool closeOnMask = false, bool onTop = false, Action onClose = null)
    {
        this.onOk = onOk;
        this.onCancel = onCancel;
        TextLabel.text = text;
        OKLabel.text = okLabel ?? okText;
        SetOKButtonColor(true);
        CancelButton.SetActive(onCancel != null || showCancel);
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>false gives a warning-coloured OK button (before a delete).</summary>
    public void SetOKButtonColor(bool ok)
    {
        OKSprite.spriteName = ok ? "btn_green" : "btn_red";
    }

    private void Answer(Action action)
    {
        Close();
        if (action != null)
            action();
    }
}
