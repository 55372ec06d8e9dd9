/*
 * Plays NPC conversations in a single panel and runs scripted story events tied to particular
 * lines. Dialogs takes one string of '#'-separated lines, stops player movement and shows the
 * first line. Each later click on the panel, or a ReDialog call from elsewhere, pops the next
 * line, fills in the speaker name and portrait, then checks the raw line against a table of event
 * lines. Many events call Dialogs again, replacing any lines still queued, and several of those
 * new conversations end on another event line, so events chain across conversations. When the
 * queue empties, the panel closes, movement resumes, and the NPC described by pnpc is placed into
 * the map if flagged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using System.Linq;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// NPC对话类
/// </summary>
public class Dialog : MonoBehaviour
{
    /// <summary>
    /// 对话静态标识防止错乱
    /// </summary>
    public static Dialog manager;
    Transform canvas;
    /// <summary>
    /// Remaining lines of the current conversation, consumed from the front by ReDialog; Dialogs
    /// replaces the whole list rather than appending.
    /// </summary>
    private List<string> call;

    /// <summary>
    /// 战斗用临时NPC
    /// </summary>
    public ProductNPC pnpc;

    // Start is called before the first frame update
    void Start()
    {
        // Holds the cell of the NPC that ReDialog stores in the map and hides when a conversation
        // ends; Wait19_2 and WaitUn9 fill in the coordinates, and Wait19 clears the flag.
        pnpc = new ProductNPC();
        canvas = transform;
        head = canvas.Find("NPC/BG/Head").GetComponent<Image>();
        nickname = canvas.Find("NPC/BG/NickName").GetComponent<TextMeshProUGUI>();
        content = canvas.Find("NPC/BG/Content").GetComponent<TextMeshProUGUI>();
        canvas.Find("NPC").GetComponent<Button>().onClick.AddListener(delegate
        {
            ReDialog();
        });
        // Assigned after the UI references are looked up, so callers going through manager find
        // them already set.
        manager = this;
    }
    TextMeshProUGUI content;
    TextMeshProUGUI nickname;
    Image head;
    /// <summary>
    /// Only read as the argument handed to WaitUn9; nothing in this class assigns it.
    /// </summary>
    [HideInInspector]
    public Identity identity;

    /// <summary>
    /// 打开对话窗口
    /// </summary>
    /// <param name="content">对话，[张铭]开始对话 （#分割对话）</param>
    public void Dialogs(string content)
    {
        // Movement stays blocked until ReDialog reaches the end of the queue.
        MoveFuntion.isMove = false;
        canvas.Find("NPC").gameObject.SetActive(true);
        // Example: "[A]hi#[B]bye" becomes two entries; "hi" is shown now and "bye" on the next
        // click.
        call = content.Split(new char[] { '#' }).ToList();
        ReDialog();
    }

    /// <summary>
    /// 重新对话,再点他自动刷新对话内容
    /// </summary>
    public void ReDialog()
    {
        // Ignores clicks or Space presses that arrive while no conversation is open.
        if (!canvas.Find("NPC").gameObject.activeSelf)
        {
            return;
        }
        UIManager uim = UIManager.manager;
        string check = string.Empty;
        if (call.Count == 0)
        {
            canvas.Find("NPC").gameObject.SetActive(false);
            // When an event flagged pnpc, the NPC found at its coordinates is stored in the
            // current floor's map dictionary at that cell and then hidden.
            if (pnpc != null && pnpc.isMove)
            {
                GameObject npc = uim.GetNPC(pnpc.x.ToString(), pnpc.y.ToString()).gameObject;
                Map.SetDic(uim.player.GetFloor(true), pnpc.x, pnpc.y, npc);
                npc.gameObject.SetActive(false);
            }
            MoveFuntion.isMove = true;
            return;
        }

        check = call[0];
        // Remove deletes the first equal string, which here is always index 0.
        call.Remove(check);
        // The events below are keyed by the line as written, before the name is filled in.
        string line = check;
        bool use = false;
        // The player tag becomes "[nickname]" so the player's name is shown, and use later swaps
        // the portrait for the player's own.
        if (check.Contains("[张铭]"))
        {
            check = check.Replace("[张铭]", "[" + uim.player.GetNickName() + "]");
            use = true;
        }

        int m = check.IndexOf("[");
        int idx = check.IndexOf("]");
        string re = string.Empty;
        // A line containing '^' holds alternatives, and one is picked at random. Its bracket tag
        // is cut only if that piece has one. Example: "[A]hi^hello" shows either "hi" or "hello",
        // while the speaker is still taken from the first bracket of the whole line.
        if (check.Contains("^"))
        {
            string[] data = check.Split(new char[] { '^' });
            re = data[Random.Range(0, data.Length)];
            if (re.Contains("["))
            {
                int leftpos = re.IndexOf("[");
                int index = re.IndexOf("]");
                re = re.Remove(leftpos, index - leftpos + 1);
            }
        }
        else
        {
            // Cuts the tag including both brackets: for "[A]hi", m=0 and idx=2, so three
            // characters go and "hi" remains.
            re = check.Remove(m, idx - m + 1);
        }

        content.text = re;

        if (m == -1 || idx == -1)
        {
            Debug.Log("没有分割符号[]");
        }
        string headData = string.Empty;
        // The speaker is the text between the first "[" and the first "]"; it picks a portrait key
        // for GetSprite, and any name not listed gets "503".
        string nickNames = check.Substring(m + 1, idx - m - 1);
        nickname.text = nickNames;
        switch (nickname.text)
        {
            case "系统":
                headData = "icon";
                break;
            case "黑商":
                headData = "504";
                break;
            case "RNN":
                headData = "505";
                break;
            case "安琪拉":
                headData = "506";
                break;
            case "亚瑟":
                headData = "507";
                break;
            case "黑骑士":
                headData = "508";
                break;
            case "杰克":
                headData = "509";
                break;
            case "庄子":
                headData = "510";
                break;
            case "麦哲伦":
                headData = "512";
                break;
            case "笛卡尔":
                headData = "513";
                break;
            case "老人":
                headData = "514";
                break;
            case "智慧老人":
                headData = "518";
                break;
            case "胸毛":
                headData = "519";
                break;
            case "杜甫":
                headData = "531";
                break;
            case "作者":
                headData = "532";
                break;
            case "姜子牙":
                headData = "535";
                break;
            case "白雪公主":
                headData = "537";
                break;
            case "莫扎特":
                headData = "538";
                break;
            case "黄忠":
                headData = "539";
                break;
            case "荆轲":
                headData = "540";
                break;
            case "护卫":
                headData = "RP02-骷髅2_0";
                break;
            case "金骑士骷髅":
                headData = "RP02-骷髅2_15";
                break;
            case "魔龙":
                headData = "Monster42-02_0";
                break;
            case "守夜鬼":
                headData = "Monster50-06_7";
                break;
            case "鬼魂之王":
                headData = "Monster35-01_0";
                break;
            case "蝙蝠魔":
                headData = "Monster33-01_15";
                break;
            case "黑耀":
                headData = "Monster37-01_15";
                break;
            default:
                headData = "503";
                break;
        }
        if (use)
        {
            // Player lines ignore the table and use the player's own head image.
            headData = uim.player.GetHeadImage();
        }
        head.sprite = uim.GetSprite(headData);

        //这里设置一个回调 用来做NPC相关的事件
        switch (line)
        {
            // Keys are the raw lines, including the unreplaced player tag, so editing a dialog
            // string without editing its key here stops that event from firing.
            case "[RNN]快去领取属于你的奖励吧!":
                WaitWin();
                break;
            case "[杰克]那么对不起咯!":
                Wait5();
                break;
            case "[杰克]看我的~":
                Wait9();
                break;
            case "[杰克]那么我先走了哈~":
                Wait13();
                break;
            case "[金骑士骷髅]受死吧!":
                Wait16();
                break;
            case "[杰克]控制成功后就不能使用存档和楼层传送了!":
                Wait17();
                break;
            case "[杰克]我暂时动不了了,该你出场了.":
                Wait19();
                break;
            case "[护卫]你一个杰克就想上去?只有勇士才可以挑战金骑士大人!":
                Wait19_2();
                break;
            case "[作者]终结!":
                Wait25();
                break;
            case "[张铭]谁害怕了!给我去死吧!!!":
                Wait29();
                break;
            case "[系统]受到“张铭”的攻击,攻击-200":
                WaitUN1();
                break;
            case "[鬼魂之王]但是我可以让小鬼们群殴你!上!":
                // Coroutine events keep running while the conversation continues on later clicks.
                StartCoroutine(WaitUn8());
                break;
            case "[张铭]...玩我呢.":
                StartCoroutine(WaitUn8_2());
                break;
            case "[张铭]随意.只要送奖励就行.":
                WaitUn8_3();
                break;
            case "[杰克]好吧.":
                // WaitUn9 receives whatever identity holds at the moment this line is shown.
                StartCoroutine(WaitUn9(identity));
                break;
            case "[鬼魂之王]黑夜之火-鬼火斩杀!":
                StartCoroutine(WaitUn10());
                break;
            default:
                break;
        }
    }

    #region 事件集合

    void WaitWin()
    {
        Debug.Log("正在上传数据");
    }

    /// <summary>
    /// The Change methods add their argument, so this takes 5 attack, 5 defence and 500 life.
    /// </summary>
    void Wait5()
    {
        UIManager.manager.player.ChangeAttack(-5);
        UIManager.manager.player.ChangeDefence(-5);
        UIManager.manager.player.ChangeHP(-500);
        UIManager.manager.UpdateUI();
    }

    /// <summary>
    /// Marks the prop at cell (11,4) as used and applies that state.
    /// </summary>
    void Wait9()
    {
        Prop p = UIManager.manager.GetProp("11", "4");
        p.isUse = true;
        p.SetUse();
    }

    /// <summary>
    /// Gives the NPC at cell (11,7) a new Animator running a controller loaded from Resources.
    /// </summary>
    void Wait13()
    {
        NPC npc = UIManager.manager.GetNPC("11", "7");
        Animator animator = npc.gameObject.AddComponent<Animator>();
        animator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Effect/517(Clone)");
    }

    /// <summary>
    /// Life is set to "0" before the fight; if Fight returns false the monster goes through Die,
    /// otherwise a follow-up conversation replaces the remaining queue.
    /// </summary>
    void Wait16()
    {
        Monster mm = UIManager.manager.GetMonster("12", "10");
        mm.life = "0";
        if (!UIManager.manager.move.Fight(mm, true))
        {
            UIManager.manager.move.Die(mm);
        }
        else
        {
            Dialogs("[金骑士骷髅]可恶!我在20层一定不会放过你!#[张铭]呵呵，又是这句。喜羊羊里都这么演。");
        }
    }

    /// <summary>
    /// Stores the current stats in UIManager's hp, attack, defence and magicdefence, then forces
    /// each stat to a fixed value by adding the difference. Example: attack 150 gives
    /// ChangeAttack(-30) and attack 80 gives ChangeAttack(40); both end at 120. Wait19 reads these
    /// stored fields back, so it must run after this.
    /// </summary>
    void Wait17()
    {
        Player player = UIManager.manager.player;
        UIManager.manager.CloseController(true);
        UIManager.manager.hp = player.GetHP();
        UIManager.manager.attack = player.GetAttack();
        UIManager.manager.defence = player.GetDefence();
        UIManager.manager.magicdefence = player.GetMagicDefence();
        int stat = int.Parse(UIManager.manager.attack);
        if (stat > 120)
        {
            player.ChangeAttack(-(stat - 120));
        }
        else
        {
            player.ChangeAttack((120 - stat));
        }
        stat = int.Parse(UIManager.manager.defence);
        if (stat > 90)
        {
            player.ChangeDefence(-(stat - 90));
        }
        else
        {
            player.ChangeDefence((90 - stat));
        }
        stat = int.Parse(UIManager.manager.hp);
        if (stat > 5000)
        {
            player.ChangeHP(-(stat - 5000));
        }
        else
        {
            player.ChangeHP((5000 - stat));
        }
        stat = int.Parse(UIManager.manager.magicdefence);
        if (stat > 9)
        {
            player.ChangeMagicDefence(-(stat - 9));
        }
        else
        {
            player.ChangeMagicDefence((9 - stat));
        }
        // The player object's animator is stopped and its sprite swapped; Wait19 turns the
        // animator back on.
        UIManager.manager.gm.GetComponent<Animator>().enabled = false;
        UIManager.manager.gm.GetComponent<SpriteRenderer>().sprite = UIManager.manager.GetSprite("520");
        UIManager.manager.UpdateUI();
    }

    /// <summary>
    /// Restores the stats saved by Wait17 with the same add-the-difference method, re-enables the
    /// animator, jumps to floor "17" and reopens the controller last.
    /// </summary>
    void Wait19()
    {
        pnpc.isMove = false;
        Player player = UIManager.manager.player;
        string hp = player.GetHP();
        string attack = player.GetAttack();
        string defence = player.GetDefence();
        string magicDefence = player.GetMagicDefence();
        int stat = int.Parse(attack);
        int saved = int.Parse(UIManager.manager.attack);
        if (stat > saved)
        {
            player.ChangeAttack(-(stat - saved));
        }
        else
        {
            player.ChangeAttack((saved - stat));
        }
        stat = int.Parse(defence);
        saved = int.Parse(UIManager.manager.defence);
        if (stat > saved)
        {
            player.ChangeDefence(-(stat - saved));
        }
        else
        {
            player.ChangeDefence((saved - stat));
        }
        stat = int.Parse(hp);
        saved = int.Parse(UIManager.manager.hp);
        if (stat > saved)
        {
            player.ChangeHP(-(stat - saved));
        }
        else
        {
            player.ChangeHP((saved - stat));
        }
        stat = int.Parse(magicDefence);
        saved = int.Parse(UIManager.manager.magicdefence);
        if (stat > saved)
        {
            player.ChangeMagicDefence(-(stat - saved));
        }
        else
        {
            player.ChangeMagicDefence((saved - stat));
        }
        UIManager.manager.gm.GetComponent<Animator>().enabled = true;
        UIManager.manager.UpdateUI();
        Map.ToFloor("17");
        UIManager.manager.CloseController(false);
    }

    /// <summary>
    /// Fixes pnpc at (4,12) and registers the NPC there right away; isMove is left unchanged.
    /// </summary>
    void Wait19_2()
    {
        UIManager uim = UIManager.manager;
        pnpc.x = 4;
        pnpc.y = 12;
        Map.SetDic(uim.player.GetFloor(true), pnpc.x, pnpc.y, uim.GetNPC(pnpc.x.ToString(), pnpc.y.ToString()).gameObject);
    }

    /// <summary>
    /// Starts the Die coroutine of the monster at (4,7) with the argument "25".
    /// </summary>
    void Wait25()
    {
        Monster mm = UIManager.manager.GetMonster("4", "7");
        StartCoroutine(mm.Die(("25")));
    }

    void Wait29()
    {
        Monster mm = UIManager.manager.GetMonster("6", "7");
        if (!UIManager.manager.move.Fight(mm, true))
        {
            UIManager.manager.move.Die(mm);
        }
    }

    /// <summary>
    /// The life change depends on difficulty: LV1 multiplies current life by 5, LV2 by 3, LV3 by 2,
    /// and LV4 or any other value gives minus half. With life 1000, LV2 passes +3000 to ChangeHP
    /// and LV4 passes -500. Integer division truncates, so life 7 gives -3.
    /// </summary>
    void WaitUN1()
    {
        string hp = UIManager.manager.player.GetHP();
        string effect = UIManager.manager.player.GetEffct();
        string exp = UIManager.manager.player.GetEXP();
        string difficulty = UIManager.manager.dl;
        if (difficulty == DifficultyLevel.LV1.ToString())
        {
            hp = (int.Parse(hp) * 5).ToString();
        }
        else if (difficulty == DifficultyLevel.LV2.ToString())
        {
            hp = (int.Parse(hp) * 3).ToString();
        }
        else if (difficulty == DifficultyLevel.LV3.ToString())
        {
            hp = (int.Parse(hp) * 2).ToString();
        }
        else if (difficulty == DifficultyLevel.LV4.ToString())
        {
            hp = (-(int.Parse(hp) / 2)).ToString();
        }
        else
        {
            hp = (-(int.Parse(hp) / 2)).ToString();
        }
        UIManager.manager.player.ChangeAttack(-200);
        UIManager.manager.player.ChangeDefence(-100);
        // Effect and experience each receive the negation of their current value.
        UIManager.manager.player.ChangeEffct(-int.Parse(effect));
        UIManager.manager.player.ChangeEXP(-int.Parse(exp), null);
        UIManager.manager.UpdateUI();
        // The first UpdateUI shows the stat losses before the effect plays, and the life change is
        // applied and shown only after it.
        UIManager.manager.PlayEffect("demoEffect", UIManager.manager.gm.transform);
        UIManager.manager.player.ChangeHP(int.Parse(hp));
        UIManager.manager.UpdateUI();
    }

    /// <summary>
    /// Clones the monster at (4,12) once and fights that clone at seven positions, 0.8 s apart;
    /// Fight restores its stats after each win, so every round starts fresh. The last line of the
    /// closing conversation triggers WaitUn8_2.
    /// </summary>
    IEnumerator WaitUn8()
    {
        Monster m = UIManager.manager.GetMonster("4", "12");
        m = GameObject.Instantiate<Monster>(m);
        m.gameObject.SetActive(true);
        m.transform.position = new Vector3(24, 0, 18);
        yield return new WaitForSeconds(0.8f);
        Fight(m, 24, 18);
        yield return new WaitForSeconds(0.8f);
        Fight(m, 21, 18);
        yield return new WaitForSeconds(0.8f);
        Fight(m, 18, 18);
        yield return new WaitForSeconds(0.8f);
        Fight(m, 24, 24);
        yield return new WaitForSeconds(0.8f);
        Fight(m, 21, 24);
        yield return new WaitForSeconds(0.8f);
        Fight(m, 18, 24);
        yield return new WaitForSeconds(0.8f);
        Fight(m, 18, 21);
        yield return new WaitForSeconds(0.8f);
        Dialogs("[鬼魂之王]好小子,还挺会打的嘛.#[张铭]这种蓝色小鬼的伤害对我已经很低了.这明明是在送钱嘛.#[鬼魂之王]你居然无视我手下对你的伤害.混蛋.#[张铭]你还想怎么样,和我打吗?#[鬼魂之王]不能违反规定.我的精英部队守夜鬼给我上!!!#[张铭]...玩我呢.");
    }

    IEnumerator WaitUn8_2()
    {
        Monster mm = UIManager.manager.GetMonster("4", "12");
        mm = GameObject.Instantiate<Monster>(mm);
        Destroy(mm.gameObject);
        // The second wave uses a clone of the monster at (3,11) with the same seven positions and
        // timing; its conversation ends on the line that triggers WaitUn8_3.
        mm = UIManager.manager.GetMonster("3", "11");
        mm = GameObject.Instantiate<Monster>(mm);
        mm.gameObject.SetActive(true);
        mm.transform.position = new Vector3(24, 0, 18);
        yield return new WaitForSeconds(0.8f);
        Fight(mm, 24, 18);
        yield return new WaitForSeconds(0.8f);
        Fight(mm, 21, 18);
        yield return new WaitForSeconds(0.8f);
        Fight(mm, 18, 18);
        yield return new WaitForSeconds(0.8f);
        Fight(mm, 24, 24);
        yield return new WaitForSeconds(0.8f);
        Fight(mm, 21, 24);
        yield return new WaitForSeconds(0.8f);
        Fight(mm, 18, 24);
        yield return new WaitForSeconds(0.8f);
        Fight(mm, 18, 21);
        yield return new WaitForSeconds(0.8f);
        Dialogs("[鬼魂之王]混蛋.我还不信了.#[鬼魂之王]我在-10层要是杀不死你我就自杀!#[张铭]随意.只要送奖励就行.");
    }

    /// <summary>
    /// Hides the health UI and sprite of the monster at (7,7), then registers it in the floor's map
    /// dictionary at its own cell.
    /// </summary>
    void WaitUn8_3()
    {
        Identity identity = UIManager.manager.GetMonster("7", "7").GetComponent<Identity>();
        identity.GetComponent<Monster>().uiRt.gameObject.SetActive(false);
        identity.GetComponent<SpriteRenderer>().enabled = false;
        Map.SetDic(UIManager.manager.player.GetFloor(true), int.Parse(identity.x), int.Parse(identity.y), identity.gameObject);
    }

    /// <summary>
    /// After two one-second pauses, pnpc copies the identity's cell with isMove set, so the end of
    /// the queued conversation stores and hides the NPC at that cell.
    /// </summary>
    IEnumerator WaitUn9(Identity identity)
    {
        NPC npc = UIManager.manager.GetNPC("10", "11");
        UIManager.manager.PlayEffect("lightningExplosionBase", npc.transform);
        yield return new WaitForSeconds(1);
        identity.gameObject.transform.position = new Vector3(18, 0, 15);
        identity.GetComponent<SpriteRenderer>().enabled = true;
        UIManager.manager.PlayEffect("BlindBase", npc.transform);
        yield return new WaitForSeconds(1);
        pnpc.x = int.Parse(identity.x);
        pnpc.y = int.Parse(identity.y);
        pnpc.isMove = true;
        Dialogs("[杰克]呼.差点就暴露了.#[系统]下次还是要小心点啊.#[系统]先走了吧.被发现就不好了.");
        UIManager.manager.PlayEffect("BlindBase", npc.transform);
    }

    /// <summary>
    /// Dialogs runs first, and the second conversation 2 s later replaces anything still queued.
    /// The loss is 34% of current life, truncated toward zero: life 1000 gives -340. The closing
    /// line triggers Wait29.
    /// </summary>
    IEnumerator WaitUn10()
    {
        Dialogs("[鬼魂之王]黑夜之火!");
        Monster m = UIManager.manager.GetMonster("6", "7");
        int losehp = (int)(-int.Parse(UIManager.manager.player.GetHP()) * 0.34f);
        UIManager.manager.ShowUITip("[鬼魂之王]使用了黑夜之火!生命" + losehp);
        UIManager.manager.PlayEffect("heiyezhihuo", m.transform);
        UIManager.manager.player.ChangeHP(losehp);
        UIManager.manager.UpdateUI();
        yield return new WaitForSeconds(2);
        Dialogs("[张铭]居然如此猛烈.#[鬼魂之王]害怕了就回去吧!我不会拦你的!#[张铭]谁害怕了!给我去死吧!!!");
    }

    /// <summary>
    /// Before each fight the clone's identity is set to cell (5,6) and its attack, defence and hp
    /// strings are saved. If Fight returns true they are written back, so the same clone can be
    /// fought at the next position; otherwise Die handles it. The sprite is re-enabled and the
    /// object reactivated last.
    /// </summary>
    void Fight(Monster mm, int x, int z)
    {
        Identity cell = mm.GetComponent<Identity>();
        cell.x = "5";
        cell.y = "6";
        mm.gameObject.transform.position = new Vector3(x, 0, z);
        mm.gameObject.SetActive(true);
        string atk = mm.attack;
        string def = mm.defence;
        string hp = mm.hp;
        if (!UIManager.manager.move.Fight(mm, true))
        {
            UIManager.manager.move.Die(mm);
        }
        else
        {
            mm.attack = atk;
            mm.defence = def;
            mm.hp = hp;
        }
        mm.GetComponent<SpriteRenderer>().enabled = true;
        mm.gameObject.SetActive(true);
    }
    #endregion
}
