/*
 * Holds one player's stats as strings so that JsonUtility can serialize the whole object into a
 * save. Most Change methods parse a field with int.Parse, add a signed delta and write the text
 * back, and the matching Get returns it. The attack, defence, gold, hp and key paths compare the
 * stored value with the caps below and pass oversized values to UIManager.manager.Cheat, then
 * return early or return null. The magic coin balance is kept in PlayerPrefs through PassCode.
 * GetFloor rewrites the floor field between its named and numeric forms, so the order of calls
 * decides which form is saved.
 */
using System;
using UnityEngine;

[Serializable] // 让这个自定义类能被序列化，从而可以显示在面板上
public class Player
{
    public string id;

    public string level;       // 等级
    /*难度,0为不选择难度或简单 
     * 1普通难度 
     * 2困难难度  
     * 3为恶魔难度
     * 4为极恶模式
    */
    public string difficulty;
    public string effct;
    public string nickName;       // 昵称
    public float hit = 1;
    public string headIcon;    // 头像

    public string attack;
    /// <summary>
    /// Each saved copy has two change methods: ChangeSaveAttack, ChangeSaveDefence and ChangeSaveHP
    /// check the cap first, while ChangeAttackSave, ChangeDefenceSave and ChangeHpSave add without
    /// any check.
    /// </summary>
    public string attackSave;
    public string defence;
    public string defenceSave;
    public string magicDefence;

    public string hp;
    public string hpSave;
    public string mp;

    public string redKey;
    public string yellowKey;
    public string blueKey;
    public string ironKey;
    public string blackKey;
    public string greenKey;

    public string gold;
    public string magicCoin;

    public string buyPrice;
    public string buyCount;

    public string exp;
    public string nextExp;

    public string floor;
    public string maxFloor;
    public string enableFloor;
    public string title;
    public string sign;
    public string plotIndex;
    public string playerPosition;
    public string doubleHit;
    public string broken;
    public string bomb;

    /// <summary>
    /// maxAttack caps attack, defence, their saved copies and gold; maxHp caps hp and hpSave;
    /// maxKey caps each key count. Checks look at the value before the change, so a single change
    /// can overshoot: attack 9990 plus 100 stores 10090, and only the next call reports it.
    /// </summary>
    const int maxAttack = 9999;
    const int maxHp = 999999;
    const int maxKey = 99;

    public Player()
    {

    }

    public void ChangeID(string item)
    {
        // A null or empty argument leaves the current id unchanged.
        if (!string.IsNullOrEmpty(item))
        {
            id = item;
        }
    }

    public string GetID()
    {
        return id;
    }

    public void ChangeDifficulty(string item)
    {
        if (!string.IsNullOrEmpty(item))
        {
            difficulty = item;
        }
    }

    public string GetDifficulty()
    {
        return difficulty;
    }

    public void ChangeEffct(int item)
    {
        // Like every numeric Change method, this needs the field to already hold an integer
        // string; a null or empty field makes int.Parse throw.
        int num = int.Parse(effct);
        num += item;
        effct = num.ToString();
    }

    public string GetEffct()
    {
        return effct;
    }

     public void ChangeLevel(int item)
    {
        int num = int.Parse(level);
        num += item;
        level = num.ToString();
    }

    public string GetLevel()
    {
        return level;
    }

    public void ChangeNickName(string item)
    {
        nickName = item;
    }

    public string GetNickName()
    {
        return nickName;
    }

    public void ChangeHeadImage(string item)
    {
        headIcon = item;
    }

    public string GetHeadImage()
    {        
        return headIcon;
    }

    public void ChangeAttack(int item)
    {
        int num = int.Parse(attack);
        // When the stored value is already over the cap, the method reports it and returns before
        // item is added, so attack stays unchanged.
        if (num > maxAttack)
        {
            UIManager.manager.Cheat("attack=" + num,true);
            return;
        }
        num += item;
        attack = num.ToString();
    }

    public void ChangeSaveAttack(int item)
    {
        int num = int.Parse(attackSave);
        if (num > maxAttack)
        {
            UIManager.manager.Cheat("attackSave=" + num,true);
            return;
        }
        num += item;
        attackSave = num.ToString();
    }

    public string GetAttack()
    {
        // Over the cap this returns null, and ChangeTitle then falls back to the raw field. A
        // negative value is reported as "0" while the field keeps its sign: attack "-5" returns
        // "0".
        int num = int.Parse(attack);
        if (num > maxAttack)
        {
            UIManager.manager.Cheat("attack=" + num,true);
            return null;
        }
        if (num < 0)
            num = 0;
        return num.ToString();
    }

    public void ChangeDefence(int item)
    {
        int num = int.Parse(defence);
        if (num > maxAttack)
        {
            UIManager.manager.Cheat("defence=" + num,true);
            return;
        }
        num += item;
        defence = num.ToString();
    }

    public void ChangeSaveDefence(int item)
    {
        int num = int.Parse(defenceSave);
        if (num > maxAttack)
        {
            UIManager.manager.Cheat("defenceSave=" + num,true);
            return;
        }
        num += item;
        defenceSave = num.ToString();
    }

    public string GetDefence()
    {
        // Follows the same rules as GetAttack: null over the cap, and negatives clamped to "0"
        // only in the returned string.
        int num = int.Parse(defence);
        if (num > maxAttack)
        {
            UIManager.manager.Cheat("defence=" + num,true);
            return null;
        }
        if (num < 0) num = 0;
        return num.ToString();
    }

    public void ChangeMagicDefence(int item)
    {
        int num = int.Parse(magicDefence);
        num += item;
        magicDefence = num.ToString();
    }

    public string GetMagicDefence()
    {
        return magicDefence;
    }

    public bool ChangeHP(int item)
    {
        // A zero change returns true before hp is parsed or checked against the cap.
        if (item == 0)
        {
            return true;
        }
        int num = int.Parse(hp);
        // Over the cap, hp is left unchanged and false is returned, the same value a lethal change
        // returns.
        if (num > maxHp)
        {
            UIManager.manager.Cheat("hp=" + num,true);
            return false;
        }
        num += item;
        // A result at or below zero is stored as 1 and reported with false. For example, hp 50
        // with item -80 gives -30, which is stored as "1".
        if (num <= 0)
        {
            num = 1; //hp不为0
            hp = num.ToString();
            return false;
        }
        else
        {
            hp = num.ToString();
            return true;
        }
    }

    public bool ChangeSaveHP(int item)
    {
        if (item == 0)
        {
            return true;
        }
        int num = int.Parse(hpSave);
        if (num > maxHp)
        {
            UIManager.manager.Cheat("hpSave=" + num,true);
            return false;
        }
        // Unlike ChangeHP, there is no lower bound here, so hpSave can go negative.
        num += item;
        hpSave = num.ToString();
        return true;
    }

    public string GetHP()
    {
        int num = int.Parse(hp);
        // Unlike GetAttack, there is no clamp for negatives; the stored string is returned as it
        // is when within the cap.
        if (num > maxHp)
        {
            UIManager.manager.Cheat("hp=" + num,true);
            return null;
        }

        return hp;
    }

    public void ChangeHpSave(int item)
    {
        int num = int.Parse(hpSave);
        num += item;
        hpSave = num.ToString();
    }

    public string GetHpSave()
    {
        return hpSave;
    }

    public void ChangeAttackSave(int item)
    {
        int num = int.Parse(attackSave);
        num += item;
        attackSave = num.ToString();
    }

    public string GetAttackSave()
    {
        return attackSave;
    }

    public void ChangeDefenceSave(int item)
    {
        int num = int.Parse(defenceSave);
        num += item;
        defenceSave = num.ToString();
    }

    public string GetDefenceSave()
    {
        return defenceSave;
    }

    public void ChangeMP(int item)
    {
        int num = int.Parse(mp);
        num += item;
        mp = num.ToString();
    }

    public string GetMP()
    {
        return mp;
    }

    public void ChangeRedKey(int item)
    {
        // Gains of more than one key per call are reported through the private Cheat helper, and
        // the change still goes ahead after it returns: item 3 is reported and then added.
        Cheat(item,1,"钥匙");

        int num = int.Parse(redKey);
        // A count already above 99 is reported and left unchanged. Negative items, such as
        // spending a key, are not checked.
        if (num > maxKey)
        {
            UIManager.manager.Cheat("redKey" + num,true);
            return;
        }
        num += item;
        redKey = num.ToString();
    }

    public string GetRedKey()
    {
        // Returns null instead of the count when the stored value is over maxKey.
        int num = int.Parse(redKey);
        if (num > maxKey)
        {
            UIManager.manager.Cheat("redKey" + num,true);
            return null;
        }
        return redKey;
    }

    public void ChangeYellowKey(int item)
    {
        // The other colours follow the same pattern as red, each with its own field and report
        // text.
        Cheat(item,1,"钥匙");

        int num = int.Parse(yellowKey);
        if (num > maxKey)
        {
            UIManager.manager.Cheat("yellowKey" + num,true);
            return;
        }
        num += item;
        yellowKey = num.ToString();
    }

    public string GetYellowKey()
    {
        int num = int.Parse(yellowKey);
        if (num > maxKey)
        {
            UIManager.manager.Cheat("yellowKey" + num, true);
            return null;
        }
        return yellowKey;
    }

    public void ChangeBlueKey(int item)
    {
        Cheat(item, 1, "钥匙");

        int num = int.Parse(blueKey);
        if (num > maxKey)
        {
            UIManager.manager.Cheat("blueKey" + num, true);
            return;
        }
        num += item;
        blueKey = num.ToString();
    }

    public string GetBlueKey()
    {
        int num = int.Parse(blueKey);
        if (num > maxKey)
        {
            UIManager.manager.Cheat("blueKey" + num, true);
            return null;
        }
        return blueKey;
    }

    public void ChangeIronKey(int item)
    {
        Cheat(item, 1, "钥匙");

        int num = int.Parse(ironKey);
        if (num > maxKey)
        {
            UIManager.manager.Cheat("ironKey" + num, true);
            return;
        }
        num += item;
        ironKey = num.ToString();
    }

    public string GetIronKey()
    {
        int num = int.Parse(ironKey);
        if (num > maxKey)
        {
            UIManager.manager.Cheat("ironKey" + num, true);
            return null;
        }
        return ironKey;
    }


    public void ChangeBlackKey(int item)
    {
        Cheat(item, 1, "钥匙");

        int num = int.Parse(blackKey);
        if (num > maxKey)
        {
            UIManager.manager.Cheat("blackKey" + num, true);
            return;
        }
        num += item;
        blackKey = num.ToString();
    }

    public string GetBlackKey()
    {
        int num = int.Parse(blackKey);
        if (num > maxKey)
        {
            UIManager.manager.Cheat("blackKey" + num, true);
            return null;
        }
        return blackKey;
    }


    public void ChangeGreenKey(int item)
    {
        Cheat(item, 1, "钥匙");

        int num = int.Parse(greenKey);
        if (num > maxKey)
        {
            UIManager.manager.Cheat("greenKey" + num, true);
            return;
        }
        num += item;
        greenKey = num.ToString();
    }

    public string GetGreenKey()
    {
        int num = int.Parse(greenKey);
        if (num > maxKey)
        {
            UIManager.manager.Cheat("greenKey" + num, true);
            return null;
        }
        return greenKey;
    }

    public void ChangeEXP(int item, MoveFuntion move)
    {
        int num = int.Parse(exp);
        num += item;
        //升级
        while (num >= int.Parse(nextExp))
        {
            move.LevelUp();//调用升级
            num -= int.Parse(nextExp);
        }
        exp = num.ToString();
    }

    public string GetEXP()
    {
        return exp;
    }

    public string GetNextEXP()
    {
        return nextExp;
    }

    public string GetMagicCoin()
    {
        string stored = PlayerPrefs.GetString("magicCoin");
        int plain=0;
        // A stored value that parses as a nonzero plain integer counts as invalid data: a tip is
        // shown and null is returned without touching the field. Zero or non-numeric text goes on
        // to decryption.
        int.TryParse(stored,out plain);
        if(plain!=0)
        {
            UIManager.manager.ShowUITip("数据异常-魔币");
            return null;
        }
        // This refreshes the magicCoin field that ChangeMagicCoin adds to, so a read should come
        // before a change. An empty decryption result becomes "0".
        magicCoin = PassCode.DecryptDES(stored, "magicCoi");
        if(string.IsNullOrEmpty(magicCoin))
        {
            magicCoin = "0";
        }
        return magicCoin;
    }

    public void ChangeMagicCoin(int item,bool zero=false)
    {
        int num = int.Parse(magicCoin);
        num += item;
        // When zero is true, the balance is set to "0" regardless of item. The result is encrypted
        // under the same key GetMagicCoin uses and written back to PlayerPrefs before the UI
        // refresh.
        magicCoin = zero?("0"):(num.ToString());
        string magic = PassCode.EncryptDES(magicCoin, "magicCoi");
        Debug.Log(magic);
        PlayerPrefs.SetString("magicCoin", magic);

        UIManager.manager.UpdateUI();
    }

    public void ChangeGold(int item)
    {
        int num = int.Parse(gold);
        // Gold shares the maxAttack cap of 9999.
        if (num > maxAttack)
        {
            UIManager.manager.Cheat("gold=" + num,true);
            return;
        }
        num += item;
        gold = num.ToString();
    }

    public string GetGold()
    {
        return gold;
    }

    public void ChangeFloor(string item)
    {
        // The two named floors do not update maxFloor; only numeric floors are compared.
        if(item == "shilaimuzhijia" || item == "kuloujianyu")
        {

        }
        else
        {
            int max = int.Parse(maxFloor);
            int now = int.Parse(item);

            // With a negative minFloor, maxFloor tracks the lowest floor reached: maxFloor -3 and
            // item "-5" give -5. With minFloor 0 it tracks the highest: 5 and "7" give 7. Any
            // other minFloor leaves maxFloor alone.
            if (Map.minFloor < 0)
            {
                if (now < max)
                    maxFloor = item;
            }
            else if (Map.minFloor == 0)
            {
                if (now > max)
                    maxFloor = item;
            }
        }

        // floor is set in every case, including for the named floors.
        floor = item;
    }

    public string GetFloor(bool showLabel = true)
    {
        // This changes the field itself, not only the return value: true turns the two names into
        // "1003" and "1013", and false turns those codes back into names. The form left here is
        // the one JsonUtility later serializes.
        if (showLabel)
        {
            if (floor == "shilaimuzhijia")
            {
                floor = "1003";
            }
            else if (floor == "kuloujianyu")
            {
                floor = "1013";
            }
        }
        else
        {
            if (floor == "1003")
            {
                floor = "shilaimuzhijia";
            }
            else if (floor == "1013")
            {
                floor = "kuloujianyu";
            }
        }

        return floor;
    }

    public string GetMaxFloor()
    {
        // An empty maxFloor is filled from the current floor, which ChangeFloor needs before it
        // can parse maxFloor.
        if (string.IsNullOrEmpty(maxFloor))
            maxFloor = floor;
        return maxFloor;
    }

    public void ChangeTitle(string item)
    {
        // Nothing changes while UIManager reports the player as dead, not even the title.
        if (UIManager.manager.IsDie()) return;

        // The getters return null over the cap, so the raw field is parsed in that case.
        int a = int.Parse(GetAttack() ?? attack),
            d = int.Parse(GetDefence() ?? defence);
        int A = 0, D = 0;
        // Only floors "10", "20" and "29" have limits, all set to 120 attack and 70 defence. On
        // other floors A and D stay 0, and the check below is skipped.
        switch (floor)
        {
            case "10":
                A = 120;
                D = 70;
                break;
            case "20":
                A = 120;
                D = 70;
                break;
            case "29":
                A = 120;
                D = 70;
                break;
        }

        if (A != 0 && D != 0)
        {
            // Exceeding either limit is reported, for example attack 130 on floor "10". The title
            // is still granted afterwards.
            if (a > A || d > D)
            {
                UIManager.manager.Cheat("超越极限" + floor + "&" + attack + "&" + defence, true);
            }
        }
        
        title = item;
        UIManager.manager.ShowUITip("获得了新的称号" + item);
        UIManager.manager.UpdateUI();
    }

    public string GetTitle()
    {
        return title;
    }

    public string GetSign()
    {
        return sign;
    }

    public void ChangeSign(string sign)
    {
        // Each call appends with a '*' separator, so a null starting value gives "*first" and then
        // "*first*second".
        this.sign += "*" + sign;
    }

    public void ChangePlayerPosition(string state)
    {
        playerPosition = state;
    }

    public string GetPlayerPosition()
    {
        return playerPosition;
    }

    public void ChangeDoubleHit(int item)
    {
        int num = int.Parse(doubleHit);
        num += item;
        doubleHit = num.ToString();
    }

    public string GetDoubleHit()
    {
        return doubleHit;
    }

    public void ChangeBroken(int item)
    {
        // Pickaxe gains above 1 per call are reported, but they are still added.
        Cheat(item,1,"镐");

        int num = int.Parse(broken);
        num += item;
        broken = num.ToString();
    }

    public string GetBroken()
    {
        return broken;
    }

    public void ChangeBomb(int item)
    {
        int num = int.Parse(bomb);
        num += item;
        bomb = num.ToString();
    }

    public string GetBomb()
    {
        return bomb;
    }

    public void ChangeBuyCount(int item,bool zero = false)
    {
        int num = int.Parse(buyCount);
        num += item;
        // When zero is true, the count resets to "0" regardless of item.
        buyCount = zero ? "0" : (num.ToString());
    }

    public void ChangeBuyPrice(string state,string source)
    {
        // Appends a "count$state*" record using the current buyCount; for example, count "3" and
        // state "x" add "3$x*".
        buyPrice += buyCount + "$" + state + "*";
    }

    void Cheat(int item,int limit,string cheattype)
    {
        // Only gains larger than limit are reported; equal or negative amounts pass silently, and
        // the caller continues after the check.
        if(item> limit)
        {
            UIManager.manager.Cheat("修改" + cheattype,true);
        }
    }
    public void BossMagicCoin()
    {
        // The floor must be numeric here, because int.Parse throws on the named forms.
        int bossLevel = int.Parse(floor);
        if (bossLevel < 0)
        {
            // Negative floors count by their absolute value, and floors above 30 get 30 added:
            // floor -5 gives level 5, and 35 gives level 65.
            bossLevel *= -1;
        }
        else if(bossLevel>30)
        {
            bossLevel += 30;
        }
        Debug.Log(bossLevel);
        // The integer Range excludes its upper bound, so level 5 yields 0 to 49 coins, and level 0
        // always yields 0.
        int coins = UnityEngine.Random.Range(0, bossLevel * 10);
        string stored = PassCode.DecryptDES(PlayerPrefs.GetString("BOSSBOSS"), "BOSSBOSS");
        // The first roll is encrypted into PlayerPrefs; every later call reuses that stored amount
        // instead of the new roll.
        if(!string.IsNullOrEmpty(stored))
        {
            coins = int.Parse(stored);
        }
        else
        {
            PlayerPrefs.SetString("BOSSBOSS", PassCode.EncryptDES(coins.ToString(),"BOSSBOSS"));
        }
        UIManager.manager.GetComponent<HelloBmob>().UpdateRole(coins, true, bossLevel+"级BOSS");
    }
}
