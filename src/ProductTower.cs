/*
 * Serializable data records for a tower, an NPC position and a monster, with most values held as
 * strings. ProductNPC is the type Dialog keeps in pnpc to place an NPC when a conversation ends.
 */
#region 塔
[System.Serializable]
public class ProductTower
{
    public string gameName = "魔塔";
    public string authorName = "Anon";
    public int maxFloor = 1;
    /// <summary>
    /// Difficulty is stored as the enum member's name, the same form Dialog compares against.
    /// </summary>
    public string difficult = DifficultyLevel.LV0.ToString();
    public string bag = string.Empty;
    public string organdoor = "09993318*";
    public string playerdata;
    public string authorIntroduce = "魔塔是一款结合了RPG与益智玩法的经典游戏，传统的魔塔只需要移动即可游戏，后来加入了魔法、挖墙等设定，产生了很多变种，更有着太多太多的自制版本，而这款则宛若繁星的其中一个，有一定难度，对魔塔有兴趣的朋友可以一试。";
    public string map;
    public bool finish;
}
#endregion

#region NPC
[System.Serializable]
public class ProductNPC
{
    /// <summary>
    /// Read by Dialog when a conversation ends; if set, the NPC at x, y is stored in the map and
    /// hidden.
    /// </summary>
    public bool isMove;
    public int x;
    public int y;
    public string icon;
}
#endregion

#region 怪物
[System.Serializable]
public class ProductMonster
{
    public string monsterid;
    public string nickname;
    public string attack;
    public string defence;
    public string hp;
    public string gold;
    public string exp;
    public string doubleHit;
    public string boss;
    public string attribute;
    public string life;
}
#endregion
