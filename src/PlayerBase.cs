/*
 * Builds the client-side record of one ball player, from a server player message or from bare id,
 * name and location values, and derives display state from it. HandleObjectlist sorts equipment
 * IDs into cosmetic slots and the BallKeySkinID setter applies the name skin. handleName then
 * prefixes the team tag, picks the icon and, in Flash rooms, blanks other players' identifying
 * fields. Rename refreshes every label registered through AddLable.
 */
using System.Collections.Generic;
using Config;
using UnityEngine;
using System;
using game;

/// <summary>
/// 球球数据
/// </summary>
public class PlayerBase
{
    public uint TeamNameID; //战队id
    public ulong ID; //玩家id
    public string Name = string.Empty; //名称
    public int IconID; //头像ID
    public int FoodIconID; //食物图标ID
    public string TName = string.Empty; //战队名称
    public string CorpName = string.Empty; //联盟名称
    public int BallEffectID; //球球特效ID
    public uint Contry; //国家ID
    public uint City; //城市ID
    public int BallShengYiID; //球球背后飘带ID
    public int BallTouWeiID; //球球头顶ID
    public int BallFenLieID; //球球分裂ID

    public int mBallKeySkinID; //球球的名字特效ID
    /// <summary>
    /// The setter keeps the skin only for players without a team (TeamNameID 0), so TeamNameID must
    /// be assigned first; a team player always ends with 0. For example, value 5 with team 0 stores
    /// 5 and sets IconID to 0, while value 0 leaves IconID untouched.
    /// </summary>
    public int BallKeySkinID
    {
        get
        {
            return mBallKeySkinID;
        }
        set
        {
            mBallKeySkinID = value;
            if (TeamNameID == 0)
            {
                if (value > 0)
                {
                    IconID = 0;
                }
            }
            else
            {
                mBallKeySkinID = 0;
            }
        }
    }
    public int LifeNum; //生命值
    public uint SuperState;
    public float SuperEndTime;
    /// <summary>
    /// 名称标识
    /// </summary>
    public List<TargetNameScale> NameLables = new List<TargetNameScale>();
    public List<uint> CurObjectList = new List<uint>();

    public PlayerBase()
    {
    }
    /// <summary>
    /// Order matters here. TeamNameID and CorpName must be set before handleName builds the tag.
    /// HandleObjectlist and BallKeySkinID run first so Flash anonymising can clear the equip IDs and
    /// the name skin; handleName leaves no icon for a player without a team who has a positive skin.
    /// </summary>
    public PlayerBase(usercmd.MsgPlayer player)
    {
        ID = player.id;
        if (player.name != null)
        {
            Name = player.name;
        }
        TeamNameID = player.tname;
        CorpName = player.Corp == null ? string.Empty : player.Corp.CorpName;
        // local packs the country in its high 16 bits and the city in its low 16, so 0x00030007
        // gives Contry 3 and City 7.
        Contry = player.local >> 16;
        City = player.local & 0xffff;
        HandleObjectlist(player.Objects);
        LifeNum = (int)player.LifeNum;
        BallKeySkinID = (int)player.NameSkin;
        handleName();
        if (Debuger.EnableLog)
        {
            Debuger.Log("PlayerBase----" + ID + "--" + Name + "--" + player.local + "--" + TeamNameID);
        }
    }
    public PlayerBase(ulong id, string pname, uint local = 0, uint tname = 0)
    {
        if (Debuger.EnableLog)
        {
            Debuger.Log("PlayerBase----" + id + "--" + pname + "--" + local + "--" + tname);
        }
        ID = id;
        if (pname != null)
        {
            Name = pname;
        }
        TeamNameID = tname;
        Contry = local >> 16;
        City = local & 0xffff;
        handleName();
    }

    /// <summary>
    /// 确定位置
    /// </summary>
    Vector3 _pos = Vector3.zero;
    /// <summary>
    /// 变化方向
    /// </summary>
    public Vector3 DeltaPos = Vector3.zero;
    /// <summary>
    /// Each read advances _pos by DeltaPos times Time.deltaTime, so the getter changes state.
    /// Setting records the jump from the extrapolated position: _pos (0,0,0) set to (2,0,0) gives
    /// DeltaPos (2,0,0), and a later read with deltaTime 0.5 returns (3,0,0).
    /// </summary>
    public Vector3 Pos
    {
        get
        {
            _pos += DeltaPos * Time.deltaTime;
            return _pos;
        }
        set
        {
            DeltaPos = value - _pos;
            _pos = value;
        }
    }

    public void Rename(string newname)
    {
        Name = newname;
        handleName();
        foreach (var lable in NameLables)
        {
            if (lable != null) lable.setInfo(Name, ID, LifeNum);
        }
    }

    /// <summary>
    /// 处理名称
    /// </summary>
    private void handleName()
    {
        // A teamless player gets an icon looked up from their own name unless a positive name skin
        // has taken that slot. A team player gets a bracketed tag built from the corp name, or
        // from the team's language entry when the corp name is empty.
        if (TeamNameID == 0)
        {
            IconID = mBallKeySkinID > 0 ? 0 : CheckIcon.Instance.CheckIconWithName(Name);//头像
        }
        else
        {
            if (CorpName.Length == 0)
            {
                TName = string.Format("[{0}]", LanguageManager.GetLanguage(TeamNameID));//战队名称
            }
            else
            {
                TName = string.Format("[{0}]", CorpName);//战队名称
            }
            IconID = CheckIcon.Instance.CheckIconWithName(LanguageManager.GetLanguage(TeamNameID));//头像
            if (PlayerManager.instance.TeamID == TeamNameID)
            {
                Name = NGUIText.EncodeColor(TName, PlayerManager.TeamColor) + Name;
            }
            else
            {
                Name = TName + Name;
            }
        }

        // This runs last, so it overrides everything above, and only for other players in Flash
        // rooms whose FlashShowName entry has key "0". The icon becomes 0 about half the time,
        // otherwise an integer from 1 to 80, because the int Range overload excludes its upper
        // bound.
        if (PlayerManager.instance.curRoomType == RoomType.Flash
            && PlayerManager.instance.SelfPlayerID != this.ID
            && Config.ConfigObj.GameConfig.Get("FlashShowName") != null
            && Config.ConfigObj.GameConfig.Get("FlashShowName").Key.Equals("0"))
        {//多机匹配找到目标。隐藏名称，地区，ID等信息
            IconID = UnityEngine.Random.Range(0, 1f) > 0.5f ? 0 : UnityEngine.Random.Range(1, 81);
            Name = string.Empty;

            Contry = 0;
            City = 0;
            BallEffectID = 0;
            FoodIconID = 0;
            BallShengYiID = 0;
            BallTouWeiID = 0;
            BallFenLieID = 0;
            BallKeySkinID = 0;
        }
    }

    /// <summary>
    /// The label is filled with the current name, ID and life before it is stored, so it shows the
    /// right text at once.
    /// </summary>
    public void AddLable(TargetNameScale lable)
    {
        lable.setInfo(Name, ID, LifeNum);
        NameLables.Add(lable);
    }

    public void RemoveLabel(TargetNameScale lable)
    {
        NameLables.Remove(lable);
    }

    /// <summary>
    /// Keeps a reference to the passed list rather than a copy. Each ID is filed by its shop equip
    /// type into one slot for types 2 to 6; other types are ignored, and a later ID overwrites an
    /// earlier one of the same type.
    /// </summary>
    public void HandleObjectlist(List<uint> Objectlist)
    {
        CurObjectList = Objectlist;
        foreach (uint id in Objectlist)
        {
            switch (Config.ConfigObj.ShopConfig.getEquip((int)id).EquipType)
            {
                case 2: BallEffectID = (int)id; break;
                case 3: FoodIconID = (int)id; break;
                case 4: BallTouWeiID = (int)id; break;
                case 5: BallFenLieID = (int)id; break;
                case 6: BallShengYiID = (int)id; break;
            }
        }
        // In team rooms, BallShengYiID survives only for players on the local team while
        // LocalDataManager.ShengYIOnTeam is set.
        if (PlayerManager.instance.curRoomType == RoomType.Team)
        {
            if (TeamNameID == PlayerManager.instance.TeamID && LocalDataManager.ShengYIOnTeam)
            {
                return;
            }
            BallShengYiID = 0;
        }
    }

    /// <summary>
    /// 重置
    /// </summary>
    private void ResetID()
    {
        IconID = 0;
        BallEffectID = 0;
        FoodIconID = 0;
        BallShengYiID = 0;
        BallTouWeiID = 0;
        BallFenLieID = 0;
        BallKeySkinID = 0;
        BallKeySkinID = 0;
    }
}
