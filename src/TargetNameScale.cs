using UnityEngine;

/// <summary>
/// 球名标签: the name label over a ball in a game, with the player's id and lives.
/// </summary>
public class TargetNameScale : MonoBehaviour
{
    public string Name = string.Empty;
    public ulong ID;
    public int LifeNum;

    public void setInfo(string name, ulong id, int lifeNum)
    {
        Name = name;
        ID = id;
        LifeNum = lifeNum;
        UILabel label = GetComponent<UILabel>();
        if (label != null)
            label.text = name;
    }
}
