using System;
using UnityEngine;

/// <summary>
/// Pick-or-take-photo dialog: the album or camera button asks the device through DXLoad, which
/// later hands the picked picture to the callback given to Show.
/// </summary>
public class SelectAddPhotoPanel : MonoBehaviour
{
    private Action<Texture2D> onSelect;

    public static void Show(Action<Texture2D> onSelect)
    {
        GameUtils.GetUIItem<SelectAddPhotoPanel>(UICenter.instance.Root).onSelect = onSelect;
    }

    void Awake()
    {
        transform.Find("Album").gameObject.AddComponent<MyUIButtonListener>().onClick = go => Pick(DXLoad.instance.SelectPhoto);
        transform.Find("Camera").gameObject.AddComponent<MyUIButtonListener>().onClick = go => Pick(DXLoad.instance.TakePhoto);
        transform.Find("Cancel").gameObject.AddComponent<MyUIButtonListener>().onClick = go => Destroy(gameObject);
    }

    private void Pick(Action<Action<Texture2D>> pick)
    {
        pick(onSelect);
        Destroy(gameObject);
    }
}
