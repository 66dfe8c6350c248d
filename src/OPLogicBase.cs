/*
 * Finds named UI nodes under a panel root and returns their label, sprite or texture components.
 * The constructor locates the panel with a depth-first search that starts at the scene object
 * called "UI Root". Later instance lookups search beneath that panel and cache each hit by name in
 * _objDic, so all the component getters share one cache and a repeated lookup skips the tree walk.
 * The class also puts a downloaded texture into a texture component and chooses which icon name to
 * use for a user.
 */
using UnityEngine;
using System.Collections.Generic;


public class OPLogicBase
{
    /// <summary>
    /// 基对象
    /// </summary>
    public GameObject m_gameObj;

    /// <summary>
    /// 容器
    /// </summary>
    private Dictionary<string, GameObject> _objDic = new Dictionary<string, GameObject>();


    public OPLogicBase(string name)
    {
        m_gameObj = GetPanelRoot(name);
    }

    /// <summary>
    /// Swaps the root used by later searches. Entries already cached under the old root stay in
    /// _objDic and are still returned for their names.
    /// </summary>
    public void SetPanelRoot(GameObject objRoot)
    {
        m_gameObj = objRoot;
    }

    /// <summary>
    /// Keeps the first object stored under a name. A second add with the same name logs an error
    /// and leaves the existing entry in place.
    /// </summary>
    private void _OnCheckInit(string name, GameObject obj)
    {
        if (_objDic.ContainsKey(name))
        {
            Debuger.LogError("[OPLogicBase:] : the same uigameobject named == " + name);
            return;
        }
        _objDic.Add(name, obj);
    }

    public GameObject OnGetGameObjectByDic(string name)
    {
        if (_objDic.ContainsKey(name))
            return _objDic[name];
        return null;
    }

    /// <summary>
    /// 按名字获取节点并缓存
    /// </summary>
    /// <param name="childName">节点的名字</param>
    /// <returns></returns>
    public GameObject GetGameObject(string childName)
    {
        // Checks the cache first, then walks the tree from m_gameObj. If m_gameObj is null, the
        // walk returns null.
        GameObject outObj = OnGetGameObjectByDic(childName);
        if (outObj != null)  return outObj;

        outObj = GetGameObject(m_gameObj, childName);
        if (outObj != null) _OnCheckInit(childName,outObj);
        return outObj;
    }

    /// <summary>
    /// Searches depth-first, pre-order: obj itself is checked before its children, and each child's
    /// whole subtree is searched before the next child. Example: if root has child B, whose child C
    /// is named X, and a later child D also named X, asking for X returns C.
    /// </summary>
    public static GameObject GetGameObject(GameObject obj, string childName)
    {
        if (obj == null)
            return null;

        if (obj.name == childName)
            return obj;

        for (int i = 0; i < obj.transform.childCount; i++)
        {
            Transform trans = obj.transform.GetChild(i);
            GameObject outObj = GetGameObject(trans.gameObject, childName);
            if (outObj != null)
                return outObj;
        }
        return null;
    }

    /// <summary>
    /// 得到UI的根节点
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static GameObject GetPanelRoot(string name)
    {
        // GameObject.Find only returns active objects, so an inactive UI Root makes this return
        // null.
        GameObject uiRoot = GameObject.Find("UI Root");
        if (uiRoot != null)
        {
            return GetGameObject(uiRoot, name);
        }
        return null;
    }


    /// <summary>
    /// 得到Label组件
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public UILabel GetUILabel(string name)
    {
        // Goes through the caching lookup, so a found node is cached even when it lacks the
        // requested component. Null comes back both for a missing node and for a missing
        // component; the same holds for the sprite and texture getters.
        GameObject obj = GetGameObject(name);
        if (obj != null)
        {
            UILabel temp = obj.GetComponent<UILabel>();
            if (temp != null)
                return temp;
        }
        return null;
    }

    /// <summary>
    /// 得到UISprite组件
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public UISprite GetUISprite(string name)
    {
        GameObject obj = GetGameObject(name);
        if (obj != null)
        {
            UISprite temp = obj.GetComponent<UISprite>();
            if (temp != null)
                return temp;
        }
        return null;
    }

    /// <summary>
    /// 得到纹理组件
    /// </summary>
    /// <param name="childname"></param>
    /// <returns></returns>
    public UITexture GetUITexture(string childname)
    {
        GameObject obj = GetGameObject(childname);
        if (obj != null)
        {
            UITexture temp = obj.GetComponent<UITexture>();
            if (temp != null)
                return temp;
        }
        return null;
    }

    /// <summary>
    /// 下载图片并设置到纹理组件
    /// </summary>
    /// <param name="strIcon">收到图片地址</param>
    /// <param name="icon">Ucitexture容器</param>
    public void OnChangeUITexture(string strIcon, UITexture icon)
    {
        // The texture is assigned inside the callback when the download completes, not before this
        // method returns. icon is captured by the closure.
        DXLoad.instance.DownLoadTexture(strIcon, delegate(Texture2D tex)
        {
            icon.mainTexture = tex;
        }, null, false);
    }

    public string GetIconName(usercmd.RetLoveList.LoveUser user)
    {
        // A non-empty PassIcon wins; otherwise Icon is converted with ToString.
        if (!string.IsNullOrEmpty(user.PassIcon))
        {
            return user.PassIcon;
        }
        return user.Icon.ToString();
    }
}
