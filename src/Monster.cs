/*
 * Works out the total damage a player would take from fighting one monster and shows it, and
 * handles what happens when that monster dies. The first UpdateDamageUI call takes a pooled label
 * from the canvas and caches the player and the transform. After that, each call moves the label
 * next to the monster, fills it with GetHit(1)'s coloured number and sizes it by digit count.
 * GetHit parses the string stats, applies the keywords found in attribute, and returns text or a
 * number depending on tipType. Die gives the label back, plays effects and calls SetOrganDoor. Its
 * branches record kill keys with AddJson and start coroutines that change props through UIManager
 * once every key in a group is present.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
/// <summary>
/// 玩家行动后结算，怪物造成的伤害
/// </summary>
public class Monster : MonoBehaviour
{     
    //受伤效果预制体
    public GameObject effect;
    // 标识 id，x，y以及坐标
    public Identity identity;

    public string nickName;


    //ATTACK
    public string attack;
    //DEFENCE
    public string defence;
    //HP
    public string hp;
    //GOLD
    public string gold;
    //EXP
    public string exp;


    //特殊属性
    public string life;
    public string boss;
    /// <summary>
    /// Holds '&amp;'-separated keywords. GetHit tests them with Contains, so a keyword counts
    /// wherever it appears in the string. SetAttribute turns them into bracketed tags in ch.
    /// </summary>
    public string attribute;
    /// <summary>
    /// Integer text for how many strikes the monster makes per exchange. GetHit multiplies the
    /// counter-damage by it, and SetAttribute shows values above 1 as a combo tag.
    /// </summary>
    public string doubleHit;

    /// <summary>
    /// Cached in StartORI. UpdateDamageUI converts its position to screen space each call.
    /// </summary>
    private Transform tran;//自身位置
    /// <summary>
    /// SetAttribute rebuilds it from an empty string on each call, so tags never pile up across
    /// calls.
    /// </summary>
    public string ch;//特殊属性备注

    //上浮血量预制体
    public RectTransform uiRt;
    /// <summary>
    /// The Text found under uiRt. It receives GetHit(1)'s rich-text string, which keeps the color
    /// tags that UpdateDamageUI later strips to measure the number.
    /// </summary>
    private Text uiText;
    //上浮血量位置偏移量
    public float ox;
    /// <summary>
    /// StartORI sets both ox and oy to -20, so values assigned in the inspector are replaced on the
    /// first UpdateDamageUI call.
    /// </summary>
    public float oy;
    Vector2 pos;

    /// <summary>
    /// Assigned in StartORI and again at the top of every GetHit, so GetHit can run before the
    /// first UpdateDamageUI.
    /// </summary>
    Player player;//玩家属性
    /// <summary>
    /// Scratch reference that the door coroutines share. Each coroutine reads it right after
    /// assigning it, with no yield in between, so overlapping coroutines don't use each other's
    /// prop. Keep that pattern when adding steps.
    /// </summary>
    Prop p;
    /// <summary>
    /// Only OrganDoor19_1 and OrganDoor20_2 clear it. Once false, Die leaves the object active and
    /// the coroutine has to deactivate it.
    /// </summary>
    bool nowEnable = true;
    /// <summary>
    /// Makes UpdateDamageUI run StartORI once, on its first call, instead of in a Unity start-up
    /// callback.
    /// </summary>
    private bool first = true;
    //初始化上浮血量的父亲，和自身位置点，使自身位置通过偏移量变换
    private void StartORI()
    {
        // ch is built only here during setup. Later changes to attribute, doubleHit or life need
        // another SetAttribute call before ch reflects them.
        SetAttribute();
        oy = ox = -20;
        // The pool lives under the canvas. An active child is a label that another monster already
        // holds, so the loop stops at the first inactive one.
        Transform UIFather = UIManager.manager.canvas.Find("UIPool");
        int j = UIFather.childCount;
        for (int i = 0; i < j;i++)
        {
            if (!UIFather.GetChild(i).gameObject.activeSelf)
            {
                uiRt = UIFather.GetChild(i).GetComponent<RectTransform>();
                break;
            }
        }
        // Runs when every pooled label is in use or the pool has no children. The new label is
        // created under the same parent, so the pool grows by one and can be reused after this
        // monster dies.
        if (uiRt == null)
        {
            uiRt = Instantiate(Resources.Load<GameObject>("TestMainItem/MonsterDamageText"), UIFather).GetComponent<RectTransform>();
        }       
        // Activating it marks the label as taken, so the next monster's search skips it. Die
        // deactivates it to return it to the pool.
        uiRt.gameObject.SetActive(true);
        uiText = uiRt.GetComponentInChildren<Text>();
        tran = transform;
        pos = new Vector2();
        player = UIManager.manager.player;

    }
    //设置怪物特殊属性备注
    public void SetAttribute()
    {
        // int.Parse throws if doubleHit is empty or not an integer, and the same holds for life
        // below.
        int n = int.Parse(doubleHit);

        string[] tmp = attribute.Split('&');
        ch = string.Empty;
        // A single keyword gives one tag. For example, "先攻" gives "[先攻]", and an empty attribute
        // leaves ch empty.
        if (tmp.Length == 1)
        {
            if (!string.IsNullOrEmpty(tmp[0]))
            {
                // The literal "None" is displayed as the plain tag rather than as "[None]".
                if (attribute == "None")
                {
                    ch = "[普通]";
                }
                else
                {
                    ch = "[" + attribute + "]";
                }

            }

        }
        else
        {
            // For example, "先攻&吸血" gives "[先攻][吸血]". Empty parts, as in "先攻&&吸血", are skipped.
            for (int j = 0; j < tmp.Length; j++)
            {
                if (!string.IsNullOrEmpty(tmp[j]))
                {
                    ch += "[" + tmp[j] + "]";
                }
            }
        }
        // A plain monster with doubleHit 2 drops its "[普通]" tag and shows only "[2连击]". Any other
        // attribute keeps its tags, with the combo tag appended.
        if (n > 1)
        {
            if (attribute == "None" || attribute == "普通")
            {
                ch = string.Empty;
            }
            ch += "[" + n + "连击]";
        }
        // For example, life "1" appends "[重生LV1]". For a plain monster the "[普通]" tag is removed
        // first, so a plain monster with doubleHit 1 and life 1 shows only "[重生LV1]".
        if (int.Parse(life) > 0)
        {
            if (attribute == "None" || attribute == "普通")
            {
                ch = ch.Replace("[普通]", string.Empty);
            }
            ch += "[重生LV" + life + "]";
        }
    }
    //更新血量UI
    public void UpdateDamageUI()
    {
        // Setup is deferred to the first call, so the pooled label, the player and the cached
        // transform all exist only after UpdateDamageUI has run once.
        if (first)
        {
            first = false;
            StartORI();
        }
        // The transform's local position goes through the main camera. Adding ox and oy (both -20)
        // places the label 20 pixels left of and below that screen point.
        pos = Camera.main.WorldToScreenPoint(tran.localPosition);
        pos.y += oy;
        pos.x += ox;
        uiRt.position = pos;
        // With tipType 1, every non-negative result comes back wrapped in a color tag, which the
        // substring step below depends on.
        string label = GetHit(1);
        uiText.text = label;

        Vector2 vector2 = uiRt.sizeDelta;

        // For "<color=red>245</color>", '>' is at index 10 and the last '<' is at 14, so
        // Substring(11, 3) gives "245". For the white "???" label the text is "???", which fails
        // to parse.
        int iFirst = label.IndexOf('>');
        int iLast = label.LastIndexOf('<');

        string number = label.Substring(iFirst + 1, iLast - iFirst - 1);

        int l = 3;

        // The label width is 16 units per digit. For example, a damage of 245 has 3 l, so the
        // width is 48. Text that is not a number, such as "???", falls back to 3 l. Values of
        // 1,000,000 or more count their l.
        if (int.TryParse(number, out l))
        {
            if (l < 10)
            {
                l = 1;
            }
            else if (l < 100)
            {
                l = 2;
            }
            else if (l < 1000)
            {
                l = 3;
            }
            else if (l < 10000)
            {
                l = 4;
            }
            else if (l < 100000)
            {
                l = 5;
            }
            else if (l < 1000000)
            {
                l = 6;
            }
            else
            {
                l = number.Length;
            }
        }
        else
        {
            l = 3;
        }

        // The label's height is kept, and only the width follows the digit count.
        vector2.x = l * 16;

        uiRt.sizeDelta = vector2;
    }
    //怪物死亡协程
    public IEnumerator Die(string floor = "")
    {
        // Without an argument, the floor is taken from player.GetFloor(true).
        if (floor == string.Empty)
        {
            floor = player.GetFloor(true);
        }
        UIManager.manager.AddCheat(identity.id);
        // x and y are parsed with int.Parse, so a non-numeric identity throws here. That happens
        // before the label is released and the effects play.
        Map.SetDic(floor, int.Parse(identity.x), int.Parse(identity.y), gameObject);
        // Removing this monster from the manager's list happens before any wait, so the monster is
        // out of the list for the whole 0.5 second delay.
        UIManager.manager.monsterlist.Remove(this);
        // uiRt can still be null if UpdateDamageUI never ran and nothing was assigned in the
        // inspector, so the check prevents a null access.
        if (uiRt)
        {
            uiRt.gameObject.SetActive(false);
        }      
        UIManager.manager.PlayEffect("hitEffect1Base", transform);

        // Runs while the object is still active. Unity won't start a coroutine on an inactive
        // GameObject, and the door coroutines run on this component.
        SetOrganDoor();
        UIManager.manager.PlayAudio("700", false, false);
        GetComponent<SpriteRenderer>().enabled = false;
        // Movement is blocked for the 0.5 second death delay and allowed again after it.
        MoveFuntion.isMove = false;
        // A monster with the 潜伏 keyword keeps its sprite visible, because the renderer is switched
        // back on right after being hidden.
        if (attribute.Contains("潜伏"))
        {
            GetComponent<SpriteRenderer>().enabled = true;
        }
        yield return new WaitForSeconds(0.5f);
        // nowEnable is normally true, so the object is deactivated. OrganDoor19_1 and
        // OrganDoor20_2 clear it first, which leaves the object active here, and then deactivate it
        // themselves after their own waits.
        gameObject.SetActive(!nowEnable);
        // Runs whether or not the object was deactivated on the line above, because deactivation
        // doesn't halt the coroutine that is already executing.
        MoveFuntion.isMove = true;

    }

    /// <summary>
    /// 造成的伤害
    /// </summary>
    public string GetHit(int tipType = 0)
    {
        // Refetched on each call, so the result always uses the current player object's stats.
        player = UIManager.manager.player;
        int hitDamage = 0;
        int monsterDefence = int.Parse(defence);
        int monsterAttack = int.Parse(attack);
        int monsterHP = int.Parse(hp);
        // If GetDefence returns null, the player's raw defence string is used instead. The attack
        // line below falls back the same way.
        int playerDefence = int.Parse(player.GetDefence() ?? player.defence);
        // The player's attack is multiplied by their hit count. For example, attack 30 with double
        // hit 2 counts as 60 against the monster's defence.
        int playerAttack = int.Parse(player.GetAttack() ?? player.attack) * int.Parse(player.GetDoubleHit());
        int playerHitNumber = 0;
        int strongHP = 0;
        int monsterDoubleHit = int.Parse(doubleHit);

        //先攻
        if (attribute.Contains("先攻"))
        {
            // 先攻 gives the monster one extra strike on top of the counter-hits counted below.
            playerHitNumber += 1;
        }
        //坚固
        if (attribute.Contains("坚固"))
        {
            // 坚固 raises defence to one below the player's attack, so each player hit deals exactly
            // 1. For example, attack 50 against defence 20 becomes defence 49. The new value is
            // written back to the defence field, so it persists for later calls and displays.
            if (monsterDefence < playerAttack)
            {
                monsterDefence = playerAttack - 1;
                defence = monsterDefence.ToString();
            }
        }
        //魔攻
        if (attribute.Contains("魔攻"))
        {
            // 魔攻 swaps in magic defence, and the 破甲 bonus below is then computed from that value.
            playerDefence = int.Parse(player.GetMagicDefence());
        }
        //吸血
        if (attribute.Contains("吸血"))
        {
            // Adds a third of the player's current HP, truncated. For example, HP 1000 adds 340.
            strongHP += (int)(int.Parse(player.GetHP()) * 0.34f);
        }
        //破甲
        if (attribute.Contains("破甲"))
        {
            // Adds 90% of the defence in use, truncated. For example, defence 55 adds 49.
            strongHP += (int)(playerDefence * 0.9f);
        }
        //闪耀
        if (attribute.Contains("闪耀"))
        {
            // Adds twice the player's MP.
            strongHP += int.Parse(player.GetMP()) * 2;
        }
        string returnStr = string.Empty;

        // tipType 4 returns an empty string. By this point it has only applied the 坚固 write-back.
        if(tipType == 4)
        {
            return returnStr;
        }

        //如果伤害超过怪物防御，则谈论伤害
        if (playerAttack > monsterDefence)
        {
            //玩家的伤害是：玩家攻击力减去怪物防御力。
            int playerDamage = playerAttack - monsterDefence;
            // Counts the monster's counter-hits, which is one fewer than the hits the player
            // needs. HP 100 with damage 30 leaves remainder 10, so (100-10)/30 gives 3
            // counter-hits out of 4 player hits. HP 90 with remainder 0 first drops to 60, so
            // 60/30 gives 2 counter-hits out of 3.
            int tmp = monsterHP % playerDamage;
            if (tmp == 0)
            {
                monsterHP -= playerDamage;
            }
            playerHitNumber += (monsterHP - monsterHP % playerDamage) / playerDamage;//玩家的攻击次数
            //如果是魔攻
            if (attribute.Contains("魔攻"))
            {
                // Under 魔攻, the defence subtracted from each strike is 0, so every strike costs
                // the monster's full attack. Magic defence counted only in the 破甲 bonus above.
                playerDefence = 0;
            }
            //如果怪物攻击低于玩家魔防或防御
            if (monsterAttack < playerDefence)
            {
                // The comparison is strict. An attack equal to the defence goes to the else branch
                // and adds 0 per strike. Otherwise each strike costs attack minus defence, times
                // the hit count, times doubleHit. For example, attack 60, defence 20, 3 hits and
                // doubleHit 2 add 240 to the bonus.
                hitDamage = strongHP;
                returnStr = strongHP + string.Empty;
            }
            else
            {
                //玩家本回合损失的伤害 = 怪物的伤害 - 玩家的防御或魔防
                int damage = monsterAttack - playerDefence;
                //攻击玩家的伤害
                strongHP += damage * playerHitNumber * monsterDoubleHit;

                // Once that key has been recorded, the player's magic defence is taken off the
                // total before the clamp below.
                if (UIManager.manager.EqualJson("201175090026"))
                {
                    strongHP -= int.Parse(player.GetMagicDefence());
                }
                // Only this branch is clamped at 0. The branch above passes strongHP through
                // unchanged.
                if (strongHP < 0)
                {
                    strongHP = 0;
                }
                hitDamage = strongHP;
                returnStr = strongHP + string.Empty;
            }

        }
        else
        {
            //如果玩家不能打破怪物防御
            hitDamage = 999999999;
            // When the player can't get past the defence, the fight is marked with the 999999999
            // sentinel and the text "???". tipType 2 returns the sentinel as digits.
            returnStr = "???";
        }
        // tipType 0 returns the uncolored number or "???".
        if (tipType == 0)
        {
            return returnStr;
        }

        //给好区分伤害的颜色
        if (hitDamage == 0)
        {
            // Zero damage is always green, whatever the player's HP.
            returnStr = "<color=green>" + 0 + "</color>";
        }
        else
        if (hitDamage > 0)
        {
            //如果玩家的伤害低于HP的30%
            int hp = int.Parse(player.GetHP());
            // Colors scale with the player's current HP. With HP 1000, 250 is red, 450 is blue,
            // 700 is orange, and 1000 or more is white.
            if (hitDamage < hp * 0.3)
            {
                returnStr = "<color=red>" + hitDamage + "</color>";
            }
            //如果玩家的伤害,大于HP的30，并且低于HP的60%
            else if (hitDamage >= hp * 0.3 && hitDamage < hp * 0.6)
            {
                returnStr = "<color=blue>" + hitDamage + "</color>";
            }
            //如果玩家的伤害，大于等于HP的60，并且低于HP的100%
            else if (hitDamage >= hp * 0.6 && hitDamage < hp)
            {
                returnStr = "<color=orange>" + hitDamage + "</color>";
            }
            //如果大于玩家HP
            else if (hitDamage >= hp)
            {
                // The sentinel falls here whenever the player's HP is at most 999999999, and it
                // shows as a white "???" instead of the number.
                returnStr = hitDamage == 999999999 ? "<color=white>???</color>" : "<color=white>" + hitDamage + "</color>";
            }
        }
        else if (hitDamage < 0)
        {
            // In this case returnStr keeps the uncolored text set earlier, and hitDamage becomes 0
            // for the tipType 2 return.
            hitDamage = 0;
            Debug.Log("怎么可能小于0");
        }
        // Any tipType other than 0, 2 and 4, including the 1 that UpdateDamageUI uses, gets the
        // colored string.
        if (tipType == 2)
        {
            return hitDamage + string.Empty;
        }
        return returnStr;
    }
    /// <summary>
    /// Each branch compares the identity against four strings, the first being the floor named in
    /// the branch's Chinese comment. Only the first matching branch runs. Most branches record a
    /// key with AddJson before starting a coroutine. That coroutine checks all the keys of its
    /// group, so the key written here must match the one the coroutine tests, character for
    /// character.
    /// </summary>
    private void SetOrganDoor()
    {
        //第一层
        if (identity.Equal("1", "700", "5", "5"))
        {
            StartCoroutine(OrganDoor1_1());
        }
        else     //第二层
        if (identity.Equal("2", "701", "9", "6"))
        {
            UIManager.manager.AddJson("270185");
            StartCoroutine(OrganDoor2_1());
        }//第二层
        else if (identity.Equal("2", "701", "9", "4"))
        {
            UIManager.manager.AddJson("270183");
            StartCoroutine(OrganDoor2_1());
        }//第二层
        else if (identity.Equal("2", "701", "10", "5"))
        {
            UIManager.manager.AddJson("270194");
            StartCoroutine(OrganDoor2_1());
        }//第三层
        else if (identity.Equal("3", "702", "4", "11"))
        {
            // Floors 3 and 13 don't use a coroutine. They change the prop and append to
            // enableFloor at once, and the appending repeats if this branch runs again.
            p = UIManager.manager.GetProp("9", "1");
            player.enableFloor += "shilaimuzhijia";
            p.isUse = true;
            UIManager.manager.ShowUITip("好像有扇门打开了");
        }//第五层
        else if (identity.Equal("5", "709", "4", "2"))
        {
            UIManager.manager.AddJson("570931");
            StartCoroutine(OrganDoor5_1());
        }//第五层
        else if (identity.Equal("5", "709", "4", "4"))
        {
            UIManager.manager.AddJson("570933");
            StartCoroutine(OrganDoor5_1());
        }//第六层
        else if (identity.Equal("6", "709", "7", "5"))
        {
            StartCoroutine(OrganDoor6_2());
        }//第六层
        else if (identity.Equal("6", "710", "12", "12"))
        {
            StartCoroutine(OrganDoor6_1());
        }//第七层
        else if (identity.Equal("7", "711", "10", "12"))
        {
            StartCoroutine(OrganDoor7_1());
        }//第七层
        else if (identity.Equal("7", "711", "3", "11"))
        {
            StartCoroutine(OrganDoor7_2());
        }//第9层
        else if (identity.Equal("9", "715", "5", "8"))
        {
            UIManager.manager.AddJson("971547");
            StartCoroutine(OrganDoor9_1());
        }//第9层
        else if (identity.Equal("9", "715", "5", "6"))
        {
            UIManager.manager.AddJson("971545");
            StartCoroutine(OrganDoor9_1());
        }//第10层
        else if (identity.Equal("10", "711", "11", "6"))
        {
            UIManager.manager.AddJson("10711105");
            StartCoroutine(OrganDoor10_1());
        }//第10层
        else if (identity.Equal("10", "711", "11", "8"))
        {
            UIManager.manager.AddJson("10711107");
            StartCoroutine(OrganDoor10_1());
        }//第10层
        else if (identity.Equal("10", "716", "7", "7"))
        {
            StartCoroutine(OrganDoor10_2());
        }//第12层
        else if (identity.Equal("12", "719", "10", "2"))
        {
            UIManager.manager.AddJson("1271991");
            StartCoroutine(OrganDoor12_1());
        }//第12层
        else if (identity.Equal("12", "719", "11", "2"))
        {
            UIManager.manager.AddJson("12719101");
            StartCoroutine(OrganDoor12_1());
        }//第12层
        else if (identity.Equal("12", "719", "12", "2"))
        {
            UIManager.manager.AddJson("12719111");
            StartCoroutine(OrganDoor12_1());
        }//第13层
        else if (identity.Equal("13", "721", "9", "7"))
        {
            p = UIManager.manager.GetProp("13", "6");
            player.enableFloor += "kuloujianyu";
            p.isUse = true;
            UIManager.manager.ShowUITip("好像有扇门打开了");
        }//第14层
        else if (identity.Equal("14", "721", "3", "2"))
        {
            UIManager.manager.AddJson("1472121");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "722", "3", "6"))
        {
            UIManager.manager.AddJson("1472225");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "722", "3", "8"))
        {
            UIManager.manager.AddJson("1472227");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "720", "3", "12"))
        {
            UIManager.manager.AddJson("14720211");
            StartCoroutine(OrganDoor14_1());
        }
        else if (identity.Equal("14", "721", "7", "2"))
        {
            UIManager.manager.AddJson("1472161");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "721", "9", "3"))
        {
            UIManager.manager.AddJson("1472182");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "721", "11", "4"))
        {
            UIManager.manager.AddJson("14721103");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "720", "11", "12"))
        {
            UIManager.manager.AddJson("177201011");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "720", "9", "11"))
        {
            UIManager.manager.AddJson("14720810");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "720", "7", "12"))
        {
            UIManager.manager.AddJson("14720611");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "717", "6", "6"))
        {
            UIManager.manager.AddJson("1471755");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "717", "6", "8"))
        {
            UIManager.manager.AddJson("1471757");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "717", "8", "6"))
        {
            UIManager.manager.AddJson("1471775");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "717", "8", "8"))
        {
            UIManager.manager.AddJson("1471777");
            StartCoroutine(OrganDoor14_1());
        }//第14层
        else if (identity.Equal("14", "722", "9", "7"))
        {
            UIManager.manager.AddJson("1472286");
            StartCoroutine(OrganDoor14_1());
        }//第15层
        else if (identity.Equal("15", "723", "2", "8"))
        {
            UIManager.manager.AddJson("1572317");
            StartCoroutine(OrganDoor15_1());
        }
        else if (identity.Equal("15", "723", "2", "9"))
        {
            UIManager.manager.AddJson("1572318");
            StartCoroutine(OrganDoor15_1());
        }
        else if (identity.Equal("15", "723", "2", "10"))
        {
            UIManager.manager.AddJson("1572319");
            StartCoroutine(OrganDoor15_1());
        }//第15层
        else if (identity.Equal("15", "723", "3", "8"))
        {
            UIManager.manager.AddJson("1572327");
            StartCoroutine(OrganDoor15_1());
        }//第15层
        else if (identity.Equal("15", "723", "3", "9"))
        {
            UIManager.manager.AddJson("1572328");
            StartCoroutine(OrganDoor15_1());
        }//第15层
        else if (identity.Equal("15", "723", "3", "10"))
        {
            UIManager.manager.AddJson("1572329");
            StartCoroutine(OrganDoor15_1());
        }//第16层
        else if (identity.Equal("16", "726", "5", "3"))
        {
            StartCoroutine(OrganDoor16_1());
        }//第19层
        else if (identity.Equal("19", "725", "8", "4"))
        {
            UIManager.manager.AddJson("1972573");
            StartCoroutine(OrganDoor19_1());
        }//第19层
        else if (identity.Equal("19", "725", "6", "9"))
        {
            UIManager.manager.AddJson("1972558");
            StartCoroutine(OrganDoor19_1());
        }//第19层
        else if (identity.Equal("19", "725", "2", "6"))
        {
            UIManager.manager.AddJson("1972515");
            StartCoroutine(OrganDoor19_1());
        }//第20层
        else if (identity.Equal("20", "723", "8", "6"))
        {
            UIManager.manager.AddJson("2072375");
            StartCoroutine(OrganDoor20_1());
        }//第20层
        else if (identity.Equal("20", "723", "8", "8"))
        {
            UIManager.manager.AddJson("2072377");
            StartCoroutine(OrganDoor20_1());
        }//第20层
        else if (identity.Equal("20", "726", "4", "7"))
        {
            StartCoroutine(OrganDoor20_2());
        }//第22层
        else if (identity.Equal("22", "730", "6", "5"))
        {
            UIManager.manager.AddJson("2273054");
            StartCoroutine(OrganDoor22_1());
        }//第22层
        else if (identity.Equal("22", "730", "8", "7"))
        {
            UIManager.manager.AddJson("2273076");
            StartCoroutine(OrganDoor22_1());
        }//第22层
        else if (identity.Equal("22", "730", "4", "7"))
        {
            UIManager.manager.AddJson("2273036");
            StartCoroutine(OrganDoor22_1());
        }//第22层
        else if (identity.Equal("22", "730", "6", "9"))
        {
            UIManager.manager.AddJson("2273058");
            StartCoroutine(OrganDoor22_1());
        }//第24层
        else if (identity.Equal("24", "731", "4", "9"))
        {
            UIManager.manager.AddJson("2473138");
            StartCoroutine(OrganDoor24_1());
        }//第24层
        else if (identity.Equal("24", "731", "4", "11"))
        {
            UIManager.manager.AddJson("24731310");
            StartCoroutine(OrganDoor24_1());
        }//第24层
        else if (identity.Equal("24", "731", "5", "9"))
        {
            UIManager.manager.AddJson("2473148");
            StartCoroutine(OrganDoor24_1());
        }//第24层
        else if (identity.Equal("24", "731", "5", "11"))
        {
            UIManager.manager.AddJson("24731410");
            StartCoroutine(OrganDoor24_1());
        }//第25层
        else if (identity.Equal("25", "735", "5", "8"))
        {
            StartCoroutine(OrganDoor25_1());
        }//第29层
        else if (identity.Equal("29", "738", "3", "7"))
        {
            // This branch only records a key and starts no coroutine.
            UIManager.manager.AddJson("2973826");
        }//第29层
        else if (identity.Equal("29", "715", "10", "6"))
        {
            UIManager.manager.AddJson("2971595");
            StartCoroutine(OrganDoor29_1());
        }//第29层
        else if (identity.Equal("29", "715", "10", "8"))
        {
            UIManager.manager.AddJson("2971597");
            StartCoroutine(OrganDoor29_1());
        }//第29层
        else if (identity.Equal("29", "730", "8", "6"))
        {
            UIManager.manager.AddJson("2973075");
            StartCoroutine(OrganDoor29_2());
        }//第29层
        else if (identity.Equal("29", "730", "8", "8"))
        {
            UIManager.manager.AddJson("2973077");
            StartCoroutine(OrganDoor29_2());
        }//第29层
        else if (identity.Equal("29", "733", "6", "6"))
        {
            UIManager.manager.AddJson("2973355");
            StartCoroutine(OrganDoor29_3());
        }//第29层
        else if (identity.Equal("29", "733", "6", "8"))
        {
            UIManager.manager.AddJson("2973357");
            StartCoroutine(OrganDoor29_3());
        }//地下三层
        else if (identity.Equal("-3", "741", "5", "10"))
        {
            UIManager.manager.AddJson("-374149");
            StartCoroutine(OrganDoorUN3_1());
        }//地下三层
        else if (identity.Equal("-3", "741", "5", "12"))
        {
            UIManager.manager.AddJson("-3741411");
            StartCoroutine(OrganDoorUN3_1());
        }//地下5层
        else if (identity.Equal("-5", "741", "10", "10"))
        {
            UIManager.manager.AddJson("-574199");
            StartCoroutine(OrganDoorUN5_1());
        }//地下5层
        else if (identity.Equal("-5", "741", "10", "12"))
        {
            UIManager.manager.AddJson("-5741911");
            StartCoroutine(OrganDoorUN5_1());
        }//地下5层
        else if (identity.Equal("-5", "741", "11", "11"))
        {
            UIManager.manager.AddJson("-57411010");
            StartCoroutine(OrganDoorUN5_1());
        }//地下5层
        else if (identity.Equal("-5", "741", "12", "12"))
        {
            UIManager.manager.AddJson("-57411111");
            StartCoroutine(OrganDoorUN5_1());
        }//地下5层
        else if (identity.Equal("-5", "741", "12", "10"))
        {
            UIManager.manager.AddJson("-5741119");
            StartCoroutine(OrganDoorUN5_1());
        }//地下6层
        else if (identity.Equal("-6", "740", "10", "7"))
        {
            UIManager.manager.AddJson("-674096");
            StartCoroutine(OrganDoorUN6_1());
        }//地下6层
        else if (identity.Equal("-6", "740", "11", "7"))
        {
            UIManager.manager.AddJson("-6740106");
            StartCoroutine(OrganDoorUN6_1());
        }//地下六层
        else if (identity.Equal("-6", "740", "10", "8"))
        {
            UIManager.manager.AddJson("-674097");
            StartCoroutine(OrganDoorUN6_1());
        }//地下7层
        else if (identity.Equal("-7", "743", "10", "3"))
        {
            UIManager.manager.AddJson("-774392");
            StartCoroutine(OrganDoorUN7_1());
        }//地下7层
        else if (identity.Equal("-7", "741", "6", "10"))
        {
            UIManager.manager.AddJson("-774159");
            StartCoroutine(OrganDoorUN7_2());
        }//地下7层
        else if (identity.Equal("-7", "741", "6", "12"))
        {
            UIManager.manager.AddJson("-7741511");
            StartCoroutine(OrganDoorUN7_2());
        }//地下7层
        else if (identity.Equal("-7", "743", "4", "12"))
        {
            UIManager.manager.AddJson("-7743311");
            StartCoroutine(OrganDoorUN7_3());
        }//地下7层
        else if (identity.Equal("-7", "743", "4", "10"))
        {
            UIManager.manager.AddJson("-774339");
            StartCoroutine(OrganDoorUN7_3());
        }//地下10层
        else if (identity.Equal("-10", "743", "9", "6"))
        {
            UIManager.manager.AddJson("-1074385");
            StartCoroutine(OrganDoorUN10_1());
        }//地下10层
        else if (identity.Equal("-10", "743", "9", "8"))
        {
            UIManager.manager.AddJson("-1074387");
            StartCoroutine(OrganDoorUN10_1());
        }//地下10层
        else if (identity.Equal("-10", "769", "6", "7"))
        {
            StartCoroutine(OrganDoorUN10_2());
        }
        else if (identity.Equal("666", "666", "666", "666"))
        {
            StartCoroutine(OrganDoorUN3_1());
        }
        else if (identity.Equal("666", "666", "666", "666"))
        {
            StartCoroutine(OrganDoorUN3_1());
        }//地下11层
        else if (identity.Equal("-11", "751", "11", "12"))
        {
            StartCoroutine(OrganDoorUN11());
        }//地下14层
        else if (identity.Equal("-14", "748", "1", "3"))
        {
            StartCoroutine(OrganDoorUN14_1());
        }//地下14层
        else if (identity.Equal("-14", "745", "8", "3"))
        {
            StartCoroutine(OrganDoorUN14_2());
        } //地下15层
        else if (identity.Equal("-15", "752", "5", "2"))
        {
            UIManager.manager.AddJson("-1575252");
            StartCoroutine(OrganDoorUN15_1());
        }//地下15层
        else if (identity.Equal("-15", "752", "5", "4"))
        {
            UIManager.manager.AddJson("-1575254");
            StartCoroutine(OrganDoorUN15_1());
        }//地下20层
        else if (identity.Equal("-20", "754", "6", "7"))
        {
            StartCoroutine(OrganDoorUN20());
        }
        else if (identity.Equal("666", "666", "666", "666"))
        {
            StartCoroutine(OrganDoorUN3_1());
        }
    }
    /// <summary>
    /// Returns true only for the seven listed ids, and reads nothing but identity.id.
    /// </summary>
    public bool Boss()
    {
        if (identity.id == "716" || identity.id == "726" || identity.id == "738" || identity.id == "752" || identity.id == "769" || identity.id == "770" || identity.id == "771")
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The key check runs when StartCoroutine is called, before the first yield. The key this
    /// monster has just recorded is already included, so the group's last kill is the one that
    /// opens the door. If keys are missing, the coroutine ends at once.
    /// </summary>
    private IEnumerator OrganDoorUN3_1()
    {
        if (UIManager.manager.EqualJson("-374149") && UIManager.manager.EqualJson("-3741411"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("4", "11");
            p.SetUse();
        }
    }
    private IEnumerator OrganDoorUN5_1()
    {
        // Works in two stages. Two keys open the props at (8,9) and (8,10), and all five keys also
        // open the row at y 8. Each prop is marked usable, freed from onlyMove and activated
        // directly, without SetUse.
        if (UIManager.manager.EqualJson("-57411010") && UIManager.manager.EqualJson("-57411111"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("8", "9");
            p.isUse = true;
            p.onlyMove = false;
            p.gameObject.SetActive(true);
            p = UIManager.manager.GetProp("8", "10");
            p.isUse = true;
            p.onlyMove = false;
            p.gameObject.SetActive(true);
            if (UIManager.manager.EqualJson("-5741119") && UIManager.manager.EqualJson("-574199") && UIManager.manager.EqualJson("-5741911"))
            {
                p = UIManager.manager.GetProp("8", "8");
                p.isUse = true;
                p.onlyMove = false;
                p.gameObject.SetActive(true);
                p = UIManager.manager.GetProp("9", "8");
                p.isUse = true;
                p.onlyMove = false;
                p.gameObject.SetActive(true);
                p = UIManager.manager.GetProp("10", "8");
                p.isUse = true;
                p.onlyMove = false;
                p.gameObject.SetActive(true);
                p = UIManager.manager.GetProp("11", "8");
                p.isUse = true;
                p.onlyMove = false;
                p.gameObject.SetActive(true);
                p = UIManager.manager.GetProp("12", "8");
                p.isUse = true;
                p.onlyMove = false;
                p.gameObject.SetActive(true);

            }
        }
    }
    private IEnumerator OrganDoorUN6_1()
    {
        if (UIManager.manager.EqualJson("-674097") && UIManager.manager.EqualJson("-674096") && UIManager.manager.EqualJson("-6740106"))
        {
            // The 0.3 second waits in these coroutines finish before Die deactivates the object at
            // 0.5 seconds. Unity stops coroutines on an inactive object, so a coroutine whose
            // waits add up to more than that has to clear nowEnable first.
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("4", "10");
            p.SetUse();
        }
    }
    private IEnumerator OrganDoorUN7_1()
    {
        if (UIManager.manager.EqualJson("-774392"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("7", "11");
            p.SetUse();
        }
    }
    private IEnumerator OrganDoorUN7_2()
    {
        if (UIManager.manager.EqualJson("-7741511") && UIManager.manager.EqualJson("-774159"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("5", "11");
            p.SetUse();
        }
    }
    private IEnumerator OrganDoorUN7_3()
    {
        if (UIManager.manager.EqualJson("-774339") && UIManager.manager.EqualJson("-7743311"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("3", "11");
            p.SetUse();
        }
    }
    private IEnumerator OrganDoorUN10_1()
    {
        if (UIManager.manager.EqualJson("-1074385") && UIManager.manager.EqualJson("-1074387"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("8", "7");
            p.SetUse();
        }
    }
    private IEnumerator OrganDoorUN10_2()
    {
        // Unconditional. Every kill matching its branch awards the title and opens all twelve
        // props.
        yield return new WaitForSeconds(0.3f);
        UIManager.manager.player.ChangeTitle("独当一面");
        p = UIManager.manager.GetProp("11", "3");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("11", "11");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("11", "6");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("11", "8");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("12", "4");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("12", "2");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("12", "12");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("12", "10");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("10", "4");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("10", "2");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("10", "12");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("10", "10");
        p.SetUse();
        p.onlyMove = false;
    }

    private IEnumerator OrganDoorUN11()
    {
        yield return new WaitForSeconds(0.3f);
        p = UIManager.manager.GetProp("4", "12");
        p.SetUse();
        p.onlyMove = false;
    }

    private IEnumerator OrganDoorUN14_1()
    {
        yield return new WaitForSeconds(0.3f);
        p = UIManager.manager.GetProp("2", "8");
        p.SetUse();
        p.onlyMove = false;
    }
    private IEnumerator OrganDoorUN14_2()
    {
        yield return new WaitForSeconds(0.3f);
        p = UIManager.manager.GetProp("9", "12");
        p.SetUse();
        p.onlyMove = false;
    }
    private IEnumerator OrganDoorUN15_1()
    {
        if (UIManager.manager.EqualJson("-1575254") && UIManager.manager.EqualJson("-1575252"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("4", "3");
            p.SetUse();
            p.onlyMove = false;
        }
    }
    private IEnumerator OrganDoorUN20()
    {
        yield return new WaitForSeconds(0.3f);
        p = UIManager.manager.GetProp("9", "8");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("9", "5");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("9", "9");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("9", "6");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("7", "6");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("7", "8");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("5", "6");
        p.SetUse();
        p.onlyMove = false;

        p = UIManager.manager.GetProp("5", "8");
        p.SetUse();
        p.onlyMove = false;

        UIManager.manager.player.ChangeTitle("家喻户晓");
    }

    private IEnumerator OrganDoor1_1()
    {
        yield return new WaitForSeconds(0.3f);
        p = UIManager.manager.GetProp("11", "7");
        p.SetUse();

    }
    private IEnumerator OrganDoor2_1()
    {
        // All three floor 2 kills must be recorded. Here onlyMove is cleared before SetUse, while
        // some other coroutines clear it after.
        if (UIManager.manager.EqualJson("270185") && UIManager.manager.EqualJson("270183") && UIManager.manager.EqualJson("270194"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("9", "5");
            p.onlyMove = false;
            p.SetUse();

            p = UIManager.manager.GetProp("10", "4");
            p.onlyMove = false;
            p.SetUse();
            p = UIManager.manager.GetProp("10", "6");
            p.onlyMove = false;
            p.SetUse();

        }
    }
    private IEnumerator OrganDoor5_1()
    {
        if (UIManager.manager.EqualJson("570931") && UIManager.manager.EqualJson("570933"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("3", "3");
            p.SetUse();
        }
    }
    private IEnumerator OrganDoor6_1()
    {
        yield return new WaitForSeconds(0.3f);
        p = UIManager.manager.GetProp("6", "3");
        p.SetUse();
        p = UIManager.manager.GetProp("10", "3");
        p.SetUse();
    }
    private IEnumerator OrganDoor6_2()
    {
        yield return new WaitForSeconds(0.3f);
        p = UIManager.manager.GetProp("2", "9");
        p.SetUse();
    }
    private IEnumerator OrganDoor7_1()
    {
        yield return new WaitForSeconds(0.3f);
        p = UIManager.manager.GetProp("10", "11");
        p.onlyMove = false;
        p.SetUse();
    }
    private IEnumerator OrganDoor7_2()
    {
        yield return new WaitForSeconds(0.3f);
        p = UIManager.manager.GetProp("2", "11");
        p.onlyMove = false;
        p.SetUse();
    }
    private IEnumerator OrganDoor9_1()
    {
        if (UIManager.manager.EqualJson("971547") && UIManager.manager.EqualJson("971545"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("4", "7");
            p.SetUse();
        }
    }
    private IEnumerator OrganDoor10_1()
    {
        if (UIManager.manager.EqualJson("10711105") && UIManager.manager.EqualJson("10711107"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("10", "7");
            p.SetUse();
        }
    }
    private IEnumerator OrganDoor10_2()
    {
        yield return new WaitForSeconds(0.3f);
        p = UIManager.manager.GetProp("6", "5");
        p.onlyMove = false;
        p.SetUse();

        p = UIManager.manager.GetProp("6", "9");
        p.onlyMove = false;
        p.SetUse();

        p = UIManager.manager.GetProp("8", "5");
        p.onlyMove = false;
        p.SetUse();

        p = UIManager.manager.GetProp("8", "9");
        p.onlyMove = false;
        p.SetUse(); p = UIManager.manager.GetProp("5", "6");
        p.onlyMove = false;
        p.SetUse();

        p = UIManager.manager.GetProp("5", "8");
        p.onlyMove = false;
        p.SetUse();

        p = UIManager.manager.GetProp("9", "6");
        p.onlyMove = false;
        p.SetUse();

        p = UIManager.manager.GetProp("9", "8");
        p.onlyMove = false;
        p.SetUse();

        p = UIManager.manager.GetProp("4", "7");
        // The title is given between fetching the prop at (4,7) and calling SetUse on it, so
        // SetUse happens after the title change.
        UIManager.manager.player.ChangeTitle("锋芒初露");

        p.SetUse();
    }
    private IEnumerator OrganDoor12_1()
    {
        if (UIManager.manager.EqualJson("1271991") && UIManager.manager.EqualJson("12719101") && UIManager.manager.EqualJson("12719111"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("3", "10");
            p.SetUse();
        }
    }
    private IEnumerator OrganDoor14_1()
    {
        // Needs all fifteen keys recorded by the floor 14 branches, so adding or renaming one of
        // those branches means editing this list too.
        if (UIManager.manager.EqualJson("1472121") && UIManager.manager.EqualJson("1472225") && UIManager.manager.EqualJson("1472227") && UIManager.manager.EqualJson("14720211") && UIManager.manager.EqualJson("1472161") && UIManager.manager.EqualJson("1472182") && UIManager.manager.EqualJson("14721103") && UIManager.manager.EqualJson("177201011") && UIManager.manager.EqualJson("14720810") && UIManager.manager.EqualJson("14720611") && UIManager.manager.EqualJson("1471755") && UIManager.manager.EqualJson("1471757") && UIManager.manager.EqualJson("1471775") && UIManager.manager.EqualJson("1471777") && UIManager.manager.EqualJson("1472286"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("8", "7");
            // The prop's sprite is replaced by copying it from a hidden copy of object "209". That
            // copy is removed once the sprite is read.
            var pgame=Instantiate(UIManager.manager.GetGameObject("209"));
            pgame.SetActive(false);
            p.GetComponent<SpriteRenderer>().sprite = pgame.GetComponent<SpriteRenderer>().sprite;
            Destroy(pgame);
            // Unlike most doors, this prop isn't given SetUse. It is only marked usable and
            // activated, with the copied sprite.
            p.isUse = true;
            p.gameObject.SetActive(true);
        }
    }
    private IEnumerator OrganDoor15_1()
    {
        if (UIManager.manager.EqualJson("1572327") && UIManager.manager.EqualJson("1572328") && UIManager.manager.EqualJson("1572329") && UIManager.manager.EqualJson("1572317") && UIManager.manager.EqualJson("1572318") && UIManager.manager.EqualJson("1572319"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("3", "11");
            p.SetUse();
        }
    }
    private IEnumerator OrganDoor16_1()
    {
        yield return new WaitForSeconds(0.3f);
        Die(UIManager.manager.player.GetFloor(false));
        Dialog.manager.Dialogs("[金骑士骷髅]可恶！我在20层一定不会放过你！");
    }
    private IEnumerator OrganDoor19_1()
    {
        if (UIManager.manager.EqualJson("1972515") && UIManager.manager.EqualJson("1972573") && UIManager.manager.EqualJson("1972558"))
        {
            // This assignment runs before the first yield, which means during Die's own
            // StartCoroutine call and before Die reaches its 0.5 second wait. Die therefore leaves
            // the object active.
            nowEnable = false;
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("5", "12");
            p.SetUse();
            // The object stays active for 2.3 seconds in total, so the tip is shown and then this
            // coroutine hides the object itself.
            yield return new WaitForSeconds(2f);
            UIManager.manager.ShowUITip("宇宙空间门已经开了。");
            gameObject.SetActive(false);
        }
    }

    private IEnumerator OrganDoor20_1()
    {
        if (UIManager.manager.EqualJson("2072375") && UIManager.manager.EqualJson("2072377"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("7", "7");
            p.SetUse();
        }
    }
    /// <summary>
    /// 解开皇冠最里面一层封印
    /// </summary>
    /// <returns></returns>
    private IEnumerator OrganDoor20_2()
    {
        // Keeps Die from hiding this object before the title is given, as OrganDoor19_1 does.
        nowEnable = false;
        yield return new WaitForSeconds(0.3f);
        p = UIManager.manager.GetProp("3", "7");
        p.SetUse();
        yield return new WaitForSeconds(0.3f);

        UIManager.manager.player.ChangeTitle("小有名气");
        // Runs after 0.6 seconds of waiting, which is longer than Die's 0.5 seconds. That is why
        // nowEnable is cleared at the start.
        gameObject.SetActive(false);
    }
    private IEnumerator OrganDoor22_1()
    {
        if (UIManager.manager.EqualJson("2273054") && UIManager.manager.EqualJson("2273076") && UIManager.manager.EqualJson("2273036") && UIManager.manager.EqualJson("2273058"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("6", "6");
            p.SetUse();
            p = UIManager.manager.GetProp("6", "8");
            p.SetUse();
            p = UIManager.manager.GetProp("5", "7");
            p.SetUse();
            p = UIManager.manager.GetProp("7", "7");
            p.SetUse();
            UIManager.manager.ShowUITip("好像有什么封印被解除了");
        }
    }
    private IEnumerator OrganDoor24_1()
    {
        if (UIManager.manager.EqualJson("24731410") && UIManager.manager.EqualJson("2473148") && UIManager.manager.EqualJson("2473138") && UIManager.manager.EqualJson("24731310"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("3", "10");
            p.SetUse();
            p = UIManager.manager.GetProp("8", "7");
            p.onlyMove = false;
            p.SetUse();
            UIManager.manager.ShowUITip("好像有什么封印被解除了");
        }
    }
    private IEnumerator OrganDoor25_1()
    {
        // The dialog starts before the wait, so it is already showing when the three props open.
        Dialog.manager.Dialogs("[张铭]作者！你逃出来了么！#[作者]只可惜小火她要和魔王成亲了。#[张铭]怎么能这样！我一定要将魔王碎尸万段！#[张铭]还有一点。我要怎么去楼上。。#[作者]看我的！#[作者]圣灵爆破！#[作者]接下来就看你的了");
        yield return new WaitForSeconds(0.3f);
        // This local p is separate from the shared field, so other coroutines never see it. Each
        // prop is marked usable and then used directly instead of through SetUse.
        Prop p = UIManager.manager.GetProp("7", "7");
        p.isUse = true;
        p.Use();
        p = UIManager.manager.GetProp("6", "7");
        p.isUse = true;
        p.Use();
        p = UIManager.manager.GetProp("5", "7");
        p.isUse = true;
        p.Use();
    }
    private IEnumerator OrganDoor29_1()
    {
        if (UIManager.manager.EqualJson("2971597") && UIManager.manager.EqualJson("2971595"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("9", "7");
            p.SetUse();
            UIManager.manager.ShowUITip("好像有什么封印被解除了");
        }
    }
    /// <summary>
    /// 第二层封印
    /// </summary>
    /// <returns></returns>
    private IEnumerator OrganDoor29_2()
    {
        // Opens only when both kills at (8,6) and (8,8) of id 730 are recorded, in either order.
        if (UIManager.manager.EqualJson("2973077") && UIManager.manager.EqualJson("2973075"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("7", "7");
            p.SetUse();
            UIManager.manager.ShowUITip("好像有什么封印被解除了");
        }
    }
    /// <summary>
    /// 第三层封印
    /// </summary>
    /// <returns></returns>
    private IEnumerator OrganDoor29_3()
    {
        // Same pattern as the two coroutines above, keyed to the two id 733 kills.
        if (UIManager.manager.EqualJson("2973357") && UIManager.manager.EqualJson("2973355"))
        {
            yield return new WaitForSeconds(0.3f);
            p = UIManager.manager.GetProp("5", "7");
            p.SetUse();
            UIManager.manager.ShowUITip("好像有什么封印被解除了");
        }

    }

}
