/// <summary>
/// Holds one player's result entry as public fields with no behaviour: identity, team and corp,
/// location, icon, rank, weight and eat counts, MVP and VIP values.
/// </summary>
public class PlayerResultData
{
    public uint TeamID;
    public ulong ID;
    public string UserName;
    public string CurName;
    public string CorpName = string.Empty;
    public uint CountryId;
    public uint CityId;
    public uint Sex;
    public uint Icon;
    public string PassIcon;
    public uint Rank;
    public ulong TotalWight;
    public ulong Wight;
    public uint eatNum;
    public uint douNum;
    public bool IsAttention;
    public bool isPlayer;
    public bool isMvp;
    public uint VipCard;
    public uint VipLevel;
}
