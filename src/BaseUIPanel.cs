using System;
using UnityEngine;

/// <summary>
/// 全屏界面基类: Open shows the panel and Close hides it.
/// </summary>
public class BaseUIPanel : MonoBehaviour
{
    public static BaseUIPanel curTempPanel;

    public UIPlayTween PlayTween;

    public virtual void Awake()
    {
        if (PlayTween == null)
            PlayTween = GetComponent<UIPlayTween>();
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Open()
    {
        gameObject.SetActive(true);
    }

    public virtual void Close()
    {
        gameObject.SetActive(false);
    }
}

/// <summary>
/// 子页面和弹窗基类: curUIPanel is the page's NGUI panel.
/// </summary>
public class BasePanel : MonoBehaviour
{
    public UIPanel curUIPanel;

    public UIPlayTween PlayTween;

    public virtual void Awake()
    {
        if (curUIPanel == null)
            curUIPanel = GetComponent<UIPanel>();
        if (PlayTween == null)
            PlayTween = GetComponent<UIPlayTween>();
    }

    public virtual void Update()
    {
    }

    public virtual void Open()
    {
        gameObject.SetActive(true);
    }

    public virtual void Close()
    {
        gameObject.SetActive(false);
    }
}

/// <summary>
/// UICenter 打开的弹窗基类: Open shows it and plays its tween forward.
/// </summary>
public class BaseUIPopPanel : MonoBehaviour
{
    public UIPlayTween PlayTween;

    public virtual void Awake()
    {
        if (PlayTween == null)
            PlayTween = GetComponent<UIPlayTween>();
    }

    public virtual void Open()
    {
        gameObject.SetActive(true);
        if (PlayTween != null)
            PlayTween.Play(true);
    }

    public virtual void Close()
    {
        gameObject.SetActive(false);
    }
}

/// <summary>
/// 游戏内界面基类: Awake finds the prefab's UIReference and the mic object, then lets the panel add
/// its button scripts.
/// </summary>
public class BaseInGameUIPanel : BaseUIPanel
{
    public UIPanelType curPanel;

    public GameObject Micing;

    public UIReference r;

    public override void Awake()
    {
        base.Awake();
        r = GetComponent<UIReference>();
        Transform mic = transform.Find("Micing");
        if (mic != null)
            Micing = mic.gameObject;
        AddScript();
    }

    public virtual void AddScript()
    {
    }
}

/// <summary>
/// 静态 Show 打开的弹窗基类: Open builds the popup once from its prefab (named after T) under UI Root and
/// shows it; a "CloseButton" child, where the prefab has one, hides it and runs the onClose given to Open.
/// </summary>
public class BaseShowPopPanel<T> : MonoBehaviour where T : BaseShowPopPanel<T>
{
    static T instance;
    Action onClose;

    protected static T Open(Action onClose = null)
    {
        if (instance == null)
            instance = GameUtils.GetUIItem<T>(UICenter.instance.Root);
        instance.onClose = onClose;
        instance.gameObject.SetActive(true);
        return instance;
    }

    protected virtual void Awake()
    {
        Transform close = transform.Find("CloseButton");
        if (close != null)
            close.gameObject.AddComponent<MyUIButtonListener>().onClick = go =>
            {
                gameObject.SetActive(false);
                if (onClose != null)
                    onClose();
            };
    }
}
