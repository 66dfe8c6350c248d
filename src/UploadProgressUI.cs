using UnityEngine;

/// <summary>
/// 上传进度: the overlay (prefab "UploadProgressUI" under UI Root) that follows one upload's
/// progress until Close. Show again while open follows the new upload.
/// </summary>
public class UploadProgressUI : MonoBehaviour
{
    public UILabel ProgressLabel;

    private static UploadProgressUI current;
    private WWW www;

    public static void Show(WWW www)
    {
        if (current == null)
        {
            GameObject go = ResManager.GetGameObj("UploadProgressUI");
            if (UICenter.instance != null)
                go.transform.parent = UICenter.instance.Root;
            current = go.GetComponent<UploadProgressUI>();
        }
        current.www = www;
        current.Refresh();
    }

    public static void Close()
    {
        if (current != null)
            Destroy(current.gameObject);
        current = null;
    }

    void Update()
    {
        Refresh();
    }

    private void Refresh()
    {
        if (www != null)
            ProgressLabel.text = LanguageManager.GetLanguage("UploadProgress", Mathf.RoundToInt(www.uploadProgress * 100));
    }
}
