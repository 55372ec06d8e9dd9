/*
 * Shows a short description for a stat or item in a shared text box when its button is clicked,
 * and hides the box again three seconds later. The text is picked by this GameObject's name. The
 * hide deadline is static, so every instance shares it. Each instance's Update hides its own
 * assigned text box once that deadline passes. A later click on any instance restarts the
 * countdown for all.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

public class Manual : MonoBehaviour
{
    public TextMeshProUGUI tmp;
    /// <summary>
    /// Starts at 0, so the first Update hides the text box right away. Infinity means no hide is
    /// pending.
    /// </summary>
    static float nextTime;
    // Start is called before the first frame update
    void Start()
    {
        GetComponentInChildren<Button>().onClick.AddListener(ShowIntroduce);
    }

    void Update()
    {
        // Real time since startup is used, so the countdown still runs when Time.timeScale is 0.
        if (nextTime < Time.realtimeSinceStartup)
        {
            tmp.gameObject.SetActive(false);
            // Pushing the deadline to infinity makes the hide happen once per click, not every
            // frame.
            nextTime = float.PositiveInfinity;
        }
    }

    public void ShowIntroduce()
    {
        nextTime = Time.realtimeSinceStartup + 3f;
        string str = string.Empty;
        // The match is exact and case-sensitive. A name with no case leaves the text empty, but
        // the box still appears.
        switch (this.name)
        {
            case "Broken":
                str = "破墙镐，可以破坏角色面前的一堵墙";
                break;
            case "GreenKey":
                str = "绿钥匙，用来开启绿色的门";
                break;
            case "Effect":
                str = "效果宝石，影响升级时的属性加成，小于0时升级会减属性!";
                break;
            case "BlueKey":
                str = "蓝钥匙，用来开启蓝色的门";
                break;
            case "BlackKey":
                str = "黑钥匙，用来开启黑色的门";
                break;
            case "IronKey":
                str = "铁钥匙，用来开启铁门";
                break;
            case "YewllowKey":
                str = "黄钥匙，用来开启黄色的门";
                break;
            case "Gold":
                str = "金币，可以在商店买属性或者道具";
                break;
            case "EXP":
                str = "经验，经验值满时会升级";
                break;
            case "MagicDefence":
                str = "魔防，魔法防御";
                break;
            case "RedKey":
                str = "红钥匙，用来开启红色的门";
                break;
            case "Defence":
                str = "物防，物理防御";
                break;
            case "Attack":
                str = "攻击";
                break;
            case "DoubleHit":
                str = "连击，影响每回合的出手次数";
                break;
            case "MP":
                str = "魔力，释放技能的消耗品";
                break;
            case "Title":
                str = "称号，达到一定成就时会获得";
                break;
            case "HP":
                str = "生命值";
                break;
            case "Floor":
                str = "当前所在区域";
                break;
            case "NickName":
                str = "昵称";
                break;
            case "Difficulty":
                str = "难度";
                break;
            case "GameName":
                str = "游戏版本号";
                break;
        }
        tmp.gameObject.SetActive(true);
        tmp.text = str;
    }
}
