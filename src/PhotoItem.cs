using System;
using UnityEngine;

/// <summary>
/// Thumbnail row of the album (PhotoHomePage): shows one photo's thumbnail, is highlighted while its
/// photo is the main one, and hands its photo to OnOk when clicked.
/// </summary>
public class PhotoItem : MonoBehaviour
{
    public Action<usercmd.RetPhotoList.PhotoInfo> OnOk;

    public UITexture Icon;
    public GameObject SelectGO;

    private usercmd.RetPhotoList.PhotoInfo info;

    void Awake()
    {
        Icon = transform.Find("Icon").GetComponent<UITexture>();
        SelectGO = transform.Find("Select").gameObject;
    }

    public void SetInfo(usercmd.RetPhotoList.PhotoInfo info)
    {
        this.info = info;
        Icon.mainTexture = null;
        DXLoad.instance.DownLoadTexture(info.Thumb198, (Texture2D tex) =>
        {
            // A reused row may show another photo by the time the thumbnail arrives.
            if (this != null && this.info == info)
                Icon.mainTexture = tex;
        });
    }

    /// <summary>Highlights the row when its photo has this id; true when it does.</summary>
    public bool SetSelect(string photoId)
    {
        bool select = info != null && info.Id == photoId;
        SelectGO.SetActive(select);
        return select;
    }

    void OnClick()
    {
        if (info != null && OnOk != null)
            OnOk(info);
    }
}
