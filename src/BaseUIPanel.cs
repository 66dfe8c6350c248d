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
