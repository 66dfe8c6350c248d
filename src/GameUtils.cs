/*
 * Static UI helpers: picking a room-type caption, loading prefabs from ResManager and attaching a
 * component, styling a UILabel for VIP or normal players, and swapping a texture shader for a gray
 * look. LoadShopItem builds on LoadRes, and the VIP overload decides VIP status, then defers to
 * the bool version.
 */
using UnityEngine;

public class GameUtils {
    static Color VipgradientTopColor = new Color32(255, 87, 35, 255);
    static Color VipgradientBottomColor = new Color32(220, 0, 0, 255);
    static Color VipeffectColor = new Color32(229, 167, 167, 51);

    /// <summary>
    /// 根据类型获取字符
    /// </summary>
    public static string GetRoomTypeStr(RoomType roomType)
    {
        string typeStr = string.Empty;
        // Types other than Team, Free and Flash fall through and return an empty string.
        switch (roomType)
        {
            case RoomType.Team:
                typeStr = LanguageManager.GetLanguage(707);
                break;
            case RoomType.Free:
                typeStr = LanguageManager.GetLanguage(706);
                break;
            case RoomType.Flash:
                typeStr = LanguageManager.GetLanguage(1693);
                break;
        }
        return typeStr;
    }

    public static T GetUIItem<T>(Transform parent = null) where T : MonoBehaviour
    {
        System.Type type = typeof(T);
        // The prefab is looked up by the type's full name, including any namespace.
        GameObject go = ResManager.GetGameObj(type.ToString());
        if (go != null && parent != null)
        {
            // Only when a parent is given is the object reparented, with its local position and
            // scale reset; otherwise it stays where ResManager left it.
            go.transform.parent = parent;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
        }
        // Adds a new T even if the prefab already has one; a missing prefab gives null.
        return go == null ? null : go.AddComponent<T>();
    }

    /// <summary>
    /// 设置vip文字及颜色
    /// </summary>
    /// <param name="isvip">是否VIP</param>
    /// <param name="label">改变文字</param>
    /// <param name="Original">非vip颜色</param>
    /// <param name="OriginalEffect">非vip描边样式</param>
    public static void SetVipColor(bool isvip, UILabel label, Color Original, UILabel.Effect OriginalEffect = UILabel.Effect.None)
    {
        if (isvip)
        {
            label.applyGradient = true;
            label.gradientTop = GameUtils.VipgradientTopColor;
            label.gradientBottom = GameUtils.VipgradientBottomColor;
            label.effectColor = VipeffectColor;
            // A white base color keeps the gradient top and bottom colors from being tinted.
            label.color = Color.white;
            label.effectDistance = Vector2.one;
            label.effectStyle = UILabel.Effect.Outline;
        }
        else
        {
            label.applyGradient = false;
            // The non-VIP look reuses Original for both the text and the outline color, with a 0.1
            // outline distance.
            label.effectColor = Original;
            label.effectDistance = Vector2.one * 0.1f;
            label.effectStyle = OriginalEffect;
            label.color = Original;
        }
    }

    /// <summary>
    /// 设置vip文字及颜色,需要传viplevel和vipcard
    /// </summary>
    public static void SetVipColor(uint vipcard, uint viplevel, UILabel label, Color Original, UILabel.Effect OriginalEffect = UILabel.Effect.None)
    {
        // VIP needs both values nonzero: vipcard 3 with viplevel 0 is treated as non-VIP.
        bool isVip = !(vipcard == 0 || viplevel == 0);
        GameUtils.SetVipColor(isVip, label, Original, OriginalEffect);
    }

    public static void SetTextureGray(UITexture tex, bool isgray)
    {
        if (isgray)
        {
            tex.shader = Shader.Find("Unlit/Transparent Colored Gray");
        }
        else
        {
            tex.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }

    /// <summary>
    /// 加载对应资源，name表示预制体名字 instant表示是否实例化
    /// </summary>
    public static T LoadRes <T> (string file, string name, bool instant = true) where T : UnityEngine.Object
    {
        T res = default(T);
        if (res == null)
        {
            res = ResManager.GetResouse<T>(name);
        }
        // With instant false, the loaded asset itself is returned. Otherwise a clone is made and
        // passed to UICenter.ResetShader, which receives null when T is not a GameObject.
        if (res != null && instant)
        {
            res = Object.Instantiate(res) as T;
            UICenter.ResetShader(res as GameObject);
        }
        // Missing resources are logged only when Debuger logging is on.
        if (res == null&& Debuger.EnableLog) {  Debuger.Log("not find:" + name); }       
        return res;
    }

    /// <summary>
    /// 加载商店Item
    /// </summary>
    public static T LoadShopItem<T>(GameObject parent, string name) where T : UnityEngine.MonoBehaviour
    {
        T Iteminstance = default(T);

        // LoadRes instantiates by default, so each call yields a fresh clone to attach the
        // component to.
        GameObject itemprefab = LoadRes<GameObject>("Shop", name);

        // A missing prefab gives null.
        if (itemprefab != null)
        {
            Iteminstance = itemprefab.AddComponent<T>();
        }
      
        if (itemprefab != null && parent != null)
        {
            // Rotation is reset here too, unlike GetUIItem, which resets only position and scale.
            itemprefab.transform.parent = parent.transform;
            itemprefab.transform.localScale = Vector3.one;
            itemprefab.transform.localEulerAngles = Vector3.zero;
            itemprefab.transform.localPosition = Vector3.zero;
        }      
        return Iteminstance;
    }
}
