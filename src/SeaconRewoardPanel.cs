/*
 * Shows one reused season-end panel: the instance getter makes it under the UI root on first
 * access, Show fills the text from a season reply and makes it visible, and the close button hides
 * it.
 */
using UnityEngine;

/// <summary>
/// 赛季奖励: the season's end, old level to new level and the reward; built on first use.
/// </summary>
public class SeaconRewoardPanel : MonoBehaviour
{
    static SeaconRewoardPanel _instance;
    public usercmd.RetCheckSeason Season;

    public static SeaconRewoardPanel instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameUtils.GetUIItem<SeaconRewoardPanel>(UICenter.instance.Root);
                // Hidden until Show, so reading instance alone displays nothing.
                _instance.gameObject.SetActive(false);
            }
            return _instance;
        }
    }

    void Awake()
    {
        // Hiding, not destroying, keeps _instance valid for the next Show.
        transform.Find("CloseButton").gameObject.AddComponent<MyUIButtonListener>().onClick = go => gameObject.SetActive(false);
    }

    public void Show(usercmd.RetCheckSeason season)
    {
        Season = season;
        // Each level id becomes a name key through the level table, then text.
        transform.Find("Text").GetComponent<UILabel>().text = LanguageManager.GetLanguage("season_reward",
            LanguageManager.GetLanguage(Config.ConfigObj.LevelConfig.GetNameByID((int)season.OldLevel)),
            LanguageManager.GetLanguage(Config.ConfigObj.LevelConfig.GetNameByID((int)season.NewLevel)), season.EMoney);
        gameObject.SetActive(true);
    }
}
