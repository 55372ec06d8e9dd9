/*
 * Builds the monster lookup in two passes: MakeMonster turns each '/'-separated row of the
 * TextData/monster resource into a Dogface JSON string ending in '*', and Init splits that string
 * again and fills doglist keyed by id.
 */
using System.Collections.Generic;
using UnityEngine;

public class Enemy
{
    public Dictionary<string, Dogface> doglist = new Dictionary<string, Dogface>();

    public void Init() //在各种地图的怪物都存放
    {
        string[] monsterList = MakeMonster().Split('*');
        doglist.Clear();
        for (int i = 0; i < monsterList.Length; i++)
        {
            // MakeMonster ends every record with '*', so the last split element is empty and is
            // skipped here.
            if (string.IsNullOrEmpty(monsterList[i])) continue;
            var monster = JsonUtility.FromJson<Dogface>(monsterList[i]);
            // Add throws on a repeated id, so every row's id must be unique.
            doglist.Add(monster.id, monster);
        }
    }

    private string MakeMonster()
    {
        string[] strArray;
        string monsterTemp = string.Empty;//不断叠加的怪物数据，最后存放monsterTemp
        //20_03,秘石,0,50,3,0,0,0,0

        //先创建该类Dogface
        Dogface newMonster = new Dogface();
        // Each row needs at least 11 comma-separated fields in the order read below, with hp
        // before attack; a shorter row throws IndexOutOfRangeException.
        TextAsset ta = Resources.Load<TextAsset>("TextData/monster");
        strArray = ta.text.Split('/');
        for (int i = 0; i < strArray.Length; i++)
        {
            string inputstr = strArray[i];
            if (string.IsNullOrEmpty(inputstr)) continue;
            if (inputstr.Contains("\r\n"))
            {
                inputstr = inputstr.Replace("\r\n", string.Empty);
            }
            string[] subStrArray = inputstr.Split(',');
            // For example, "Monster_20_03" becomes the key "20_03".
            newMonster.id = subStrArray[0].Replace("Monster_", string.Empty);//英文化需要改变部分
            newMonster.nickName = subStrArray[1];
            newMonster.hp = subStrArray[2];
            newMonster.attack = subStrArray[3];
            newMonster.defence = subStrArray[4];
            newMonster.gold = subStrArray[5];
            newMonster.exp = subStrArray[6];
            newMonster.boss = subStrArray[7];
            newMonster.attribute = subStrArray[8];
            newMonster.doubleHit = subStrArray[9];
            newMonster.life = subStrArray[10];
            // One Dogface is reused for every row, but ToJson captures its values at this point,
            // so earlier records keep their own data.
            monsterTemp += JsonUtility.ToJson(newMonster) + "*";
        }

        return monsterTemp;
    }
}
