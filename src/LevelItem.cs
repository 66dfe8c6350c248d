using UnityEngine;

/// <summary>
/// 段位: the level's name (LevelConfig) and the scores, e.g. "Seed 120".
/// </summary>
public class LevelItem : MonoBehaviour
{
    public void SetInfo(uint level, uint scores)
    {
        GetComponentInChildren<UILabel>().text = LanguageManager.GetLanguage(Config.ConfigObj.LevelConfig.GetNameByID((int)level)) + " " + scores;
    }
}
