using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面管理: sits on "UI Root". Panels and popups are built once from the prefab named after their
/// type and kept; ChangePanel swaps the full-screen panel, OpenPopPanel the popup over it.
/// </summary>
public class UICenter : MonoBehaviour
{
    public static UICenter instance;

    public Transform Root;
    public UICamera SelfUICamera;
    public GameObject Waiting;

    public UIPanelType CurUIPanel;
    public UIPopPanelType CurUIPopPanel;
    public UIPopPanelType BeforePopInGamePanel;

    private Dictionary<UIPanelType, BaseUIPanel> panels = new Dictionary<UIPanelType, BaseUIPanel>();
    private Dictionary<UIPopPanelType, BaseUIPopPanel> popPanels = new Dictionary<UIPopPanelType, BaseUIPopPanel>();

    void Awake()
    {
        instance = this;
        if (Root == null)
            Root = transform;
        if (SelfUICamera == null)
            SelfUICamera = GetComponentInChildren<UICamera>();
    }

    public void ChangePanel(UIPanelType type)
    {
        BaseUIPanel panel;
        if (type != CurUIPanel && panels.TryGetValue(CurUIPanel, out panel) && panel != null)
            panel.Close();
        CurUIPanel = type;
        if (!panels.TryGetValue(type, out panel) || panel == null)
            panels[type] = panel = Load<BaseUIPanel>(type.ToString());
        panel.Open();
    }

    /// <summary>Closes the open popup, then opens type's; None only closes.</summary>
    public void OpenPopPanel(UIPopPanelType type)
    {
        BaseUIPopPanel pop;
        if (popPanels.TryGetValue(CurUIPopPanel, out pop) && pop != null)
            pop.Close();
        CurUIPopPanel = type;
        if (type == UIPopPanelType.None)
            return;
        if (!popPanels.TryGetValue(type, out pop) || pop == null)
            popPanels[type] = pop = Load<BaseUIPopPanel>(type.ToString());
        pop.Open();
    }

    private T Load<T>(string name) where T : Component
    {
        GameObject go = ResManager.GetGameObj(name);
        go.transform.parent = Root;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        LanguageManager.FilterUILable(go.transform);
        return go.GetComponent<T>();
    }

    public bool CheckInGame()
    {
        return PlayerManager.instance != null;
    }

    /// <summary>A new account logs in: the popup of the old one closes and the open panel is shown again for the new account.</summary>
    public void ReLogin()
    {
        OpenPopPanel(UIPopPanelType.None);
        BaseUIPanel panel;
        if (panels.TryGetValue(CurUIPanel, out panel) && panel != null && panel.gameObject.activeSelf)
        {
            panel.gameObject.SetActive(false);
            panel.gameObject.SetActive(true);
        }
    }

    public void ShowHideWaiting(bool show)
    {
        if (Waiting != null)
            Waiting.SetActive(show);
    }

    public void ClearWaiting()
    {
        ShowHideWaiting(false);
    }

    /// <summary>Trims white space at both ends; with inner, runs of white space inside become one space.</summary>
    public static string Trim(string s, bool inner = false)
    {
        if (s == null)
            return string.Empty;
        s = s.Trim();
        return inner ? System.Text.RegularExpressions.Regex.Replace(s, @"\s+", " ") : s;
    }

    /// <summary>Removes every white space character, so a blank input gives "".</summary>
    public static string TrimAll(string s)
    {
        return s == null ? string.Empty : System.Text.RegularExpressions.Regex.Replace(s, @"\s+", string.Empty);
    }

    /// <summary>Saves the typed name: trimmed, non-blank, allowed by the word check, at most 14 characters.</summary>
    public static void CheckInputPlayerName(string name)
    {
        name = Trim(name);
        if (TrimAll(name).Length > 0 && unsafeconfig.CheckTextSafe(name))
            LocalDataManager.PlayerName = name.Substring(0, Mathf.Min(14, name.Length));
    }

    /// <summary>Finds each material's shader again by name: a FindShader on each renderer.</summary>
    public static void ResetShader(GameObject go)
    {
        if (go == null)
            return;
        foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>(true))
            if (renderer.GetComponent<FindShader>() == null)
                renderer.gameObject.AddComponent<FindShader>();
    }

    public static void ChangeLayer(GameObject go, int layer)
    {
        if (go == null)
            return;
        go.layer = layer;
        foreach (Transform child in go.transform)
            ChangeLayer(child.gameObject, layer);
    }

    /// <summary>Draws an effect above the UI (render queue 3100 at least).</summary>
    public static void AddRenderQueue(GameObject go)
    {
        if (go == null)
            return;
        foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>(true))
            foreach (Material material in renderer.sharedMaterials)
                if (material != null)
                    material.renderQueue = Mathf.Max(material.renderQueue, 3100);
    }
}
