/*
 * Picks and plays the conversation for a clicked non-player character. CallOn reads the Identity
 * component cached in Start and hands it, with its parsed x/y grid position, to the shared Dialog
 * manager. It then switches on the identity id to choose a text and, for some ids, to trigger side
 * effects through UIManager: adding bag items, opening the shop or the nickname panel, recording
 * progress keys, or moving the player down to floor -1. The chosen text is passed to
 * Dialog.manager.Dialogs only when it is non-empty. Start must have run before CallOn, because
 * identity is read without a null check.
 */
using UnityEngine;

public class NPC : MonoBehaviour
{
    /// <summary>
    /// Filled in Start from the same GameObject. It is public, so other scripts can also read it.
    /// </summary>
    public Identity identity;
    private void Start()
    {
        identity = GetComponent<Identity>();
    }
    #region 启用对话框
    /// <summary>
    /// Entry point for talking to this NPC. An id that matches no case leaves dialog empty, so no
    /// text is shown, but Dialog.manager.identity and the pnpc fields are still overwritten by the
    /// steps above the switch.
    /// </summary>
    public void CallOn()
    {
        var player = UIManager.manager.player;
        string dialog = string.Empty;
        // Shares this NPC's Identity with the Dialog manager before the text is chosen, so the
        // manager already holds it when Dialogs runs at the end.
        Dialog.manager.identity = identity;
        var pnpc = Dialog.manager.pnpc;
        // int.Parse throws a FormatException if identity.x or identity.y is not an integer string
        // such as "6". In that case the whole call stops before any text is chosen.
        pnpc.x = int.Parse(identity.x);
        pnpc.y = int.Parse(identity.y);
        // isMove starts as true on every call. Most cases that only speak set it back to false,
        // while others, such as 505, 509, 514, 515 and the 520–522 chain, leave it true.
        pnpc.isMove = true;
        switch (identity.id)
        {
            case "500":
                dialog = "[系统]你获得了<color=yellow><size=50><b>怪物图鉴</b></size></color>可以查看怪物的能力";
                // AddBag runs again on every talk with this NPC, not only the first time, and the
                // same holds for case 501.
                UIManager.manager.AddBag("500", true);
                break;

            case "501":
                dialog = "[系统]你获得了<color=yellow><size=50><b>跳跃楼层</b></size></color>的能力";
                UIManager.manager.AddBag("501", true);
                break;

            case "504":
                // The gold value arrives as a string and is parsed, so a non-numeric value throws.
                // The comparison is strict: "101" gets the two-line trade pitch, while "100" or
                // less gets the no-money line. The shop opens in both cases.
                dialog = int.Parse(player.GetGold()) > 100 ? "[黑商]在这魔塔里金币有什么用?#[黑商]还不如在我这儿换点保命的东西..." : "[黑商]没钱还在这里干什么！";
                UIManager.manager.canvas.Find("Shop").GetComponent<Shop>().OpenShop(true, false);
                pnpc.isMove = false;
                break;

            case "505":
                dialog = "<color=red>[RNN]每台设备只能注册一个账号，务必珍惜。</color>#<color=yellow>[RNN]每台设备只能注册一个账号，务必珍惜。</color>#<color=blue>[RNN]每台设备只能注册一个账号，务必珍惜。</color>#[张铭]这就是要进攻的地方了!";
                break;

            case "506":
                dialog = "[安琪拉]没觉得我的名字很熟悉吗。告诉你一个秘密，获得武器后会自动装备。";
                pnpc.isMove = false;
                break;

            case "507":
                dialog = "[亚瑟]不用说，我的名字也很熟悉。告诉你一个秘密，QQ群100000000里有作者在等虐。";
                pnpc.isMove = false;
                break;

            case "508":
                dialog = "[黑骑士]你知道五层有什么吗？^别看了，我只是一具盔甲。^真的别再看了。^你这人烦不烦。";
                pnpc.isMove = false;
                break;

            case "509":
                dialog = "[杰克]我的天!偷偷挖地道怎么还遇到怪物了.#[杰克]快说,你是什么怪物!#[张铭]..我说我是人类你信不?#[杰克]哦!会说话的怪物!(那很有可能是人了.)#[杰克]好吧,我相信你不是怪物了.#[张铭]那你是不是怪物.#[杰克]你怎么会这样怀疑我呢.#[张铭]我又不是没玩过魔塔50层.#[杰克]我发Si！我对天发Si！我真的是人.#[张铭]到底是誓还是Si！..#[杰克]我发誓！行了吧...#[杰克](会不会遭雷劈啊.)#[系统]轰轰轰,隆隆隆。（远处响起雷声）#[张铭]...#[杰克]行了,我是怪物又怎么样.#[杰克]总之我是好的怪物。#[张铭](也许利用下无妨。)好，你有没有看到两个人类?#[杰克]一个红帽子的法师和一个蓝衣服的法师?#[张铭]对,就是他们!#[张铭]带我去找他们吧.#[杰克]你一直往上走就行了.我会等着你的.#[杰克]再见啦啦~#[张铭]喂,你打我算什么.#[杰克]那么对不起咯!#[系统]攻击-5\n防御-5\n生命-500";
                break;

            case "510":
                dialog = "[庄子]起好名字，我带你去飞，哦不，游啊！";
                // Shows the nickname panel found by name under the UIManager canvas, alongside the
                // dialog text.
                UIManager.manager.canvas.Find("SelectNickname").gameObject.SetActive(true);
                pnpc.isMove = false;
                break;

            case "511":
                dialog = "[胡子]大家都叫我胡子，我有一个兄弟叫胸毛。^五层其实什么都没有，除了我。^你需要一本《人生解答书》。";
                pnpc.isMove = false;
                break;

            case "512":
                dialog = "[麦哲伦]别点了，我不是胸毛。^魔塔之中有无数的暗墙，你得仔细看才能发现。^暗墙需要用破枪镐来清理。^我似乎知道的太多了。";
                pnpc.isMove = false;
                break;

            case "513":
                dialog = "[笛卡尔]你听说过像素发展国吗？^听说那是一个美好的国家。^越往上走，你所遇到的敌人就越富有，心动了吗？";
                pnpc.isMove = false;
                break;

            case "514":
                dialog = "[张铭]..你居然还不逃，等着我来抓.还我属性!#[杰克]属性的事情不能怪我.#[杰克]我这个破墙镐叫做噬魂镐.打怪就能降怪物属性.#[张铭]很破的“墙镐”？那么我的属性怎么办，你玩我啊！#[杰克]我可以告诉你第7层有一把绿钥匙,可以开我后面的这个门!#[张铭]我这就去拿~!";
                break;

            case "515":
                dialog = "[杰克]你走得太慢了.我等你好久了.#[张铭]现在你应该报答我了吧.#[杰克]你有没有看到我下面的那个红色的瓶子?#[张铭]看到了,可是那个门打不开啊.#[杰克]看我的~#[杰克]怎么样,开了吧.#[杰克]记住,这种花纹的瓶子可以提升升级时增加属性的效果.#[杰克]每次升级也会增加升级的效果.#[杰克]每次获得黄宝石也会增加升级的效果!#[杰克]下一级增加的属性就是效果+1的数字!#[张铭]OK.记下了,你可以走了.(这货真的是怪物么)#[张铭](怎么跟个指引者一样.又想念作者和小火了..)";
                break;

            case "516":
                dialog = "[老人]每10层为一个怪物区,怪物不会互相侵犯,除非是魔王族的怪物.";
                pnpc.isMove = false;
                break;

            case "517":
                dialog = "[杰克]这群怪物快把你逼疯了吧.#[张铭]属性跨幅太大了.暂时接受不了啊.#[杰克]那是没有好的武器的原因.我听说14层有一把比较好的武器.#[张铭]希望这次你没坑我吧.#[杰克]再告诉你个秘密.带“×”号的蓝色血瓶加血跟等级有关#[杰克]比如你2级拿血瓶就加600生命值.#[杰克]你5级拿血瓶就加1500生命值.#[杰克]简称每级可以额外获得300生命值.#[张铭]那一定要越晚拿越好.#[杰克]那么我先走了哈~#[张铭]他走得太有型了.什么时候我也学学这种技能.";
                break;

            case "518":
                dialog = "[智慧老人]小心拥有金甲技能的敌人，攻防下降10点可不是好事情。^你问我的名字为什么这么土？天知道作者怎么想的。^不要纠结我的名字了，随他去吧。Let it Go！";
                pnpc.isMove = false;
                break;

            case "519":
                dialog = "[胸毛]你也可以叫我碎大石。^当然了，毛叔也可以。^说点正经的，带有腐蚀的敌人会降低你的属性。^我的话似乎比其他人多一点，知道什么原因吗？^去问人生解答书吧。";
                pnpc.isMove = false;
                break;

            case "520":
                dialog = "[杰克]好久不见.这么快你就到塔的外太空层了#[张铭]外太空?你是说这里么.我要怎么过去.#[杰克]怎么样,我功夫了得吧~#[张铭]混蛋,那么我怎么办?#[杰克]哦..要不让你控制我一会儿吧~#[张铭]好吧.#[杰克]现在可以暂时控制我了.注意,是暂时!#[杰克]控制成功后就不能使用存档和楼层传送了!";
                break;

            case "521":
                dialog = "[护卫]你一个杰克就想上去?只有勇士才可以挑战金骑士大人!#[杰克]那么.我走了.#[杰克]我暂时动不了了,该你出场了.";
                break;

            case "522":
                dialog = "[金骑士骷髅]小子,能耐不错啊!杀了我这么多弟兄#[金骑士骷髅]我让你见见什么叫真正的降属性!#[金骑士骷髅]受死吧!";
                break;

            case "523":
                dialog = "[老人]如果攻击力不到320很难往后走,蝙蝠族以连击让敌人跪倒!";
                pnpc.isMove = false;
                break;

            case "524":
                dialog = "[老人]杀死4个守卫囚牢自动开启.";
                pnpc.isMove = false;
                break;

            case "525":
                dialog = "[老人]那些讨厌的虚灵属性敌人会以当前经验值×80的数值对你造成额外伤害";
                pnpc.isMove = false;
                break;

            case "526":
                dialog = "[老人]酸性的腐蚀和普通的腐蚀你猜哪个更厉害啊~";
                pnpc.isMove = false;
                break;

            case "527":
                dialog = "[老人]那个粉红色的血瓶可以增加等级×1000的生命值";
                pnpc.isMove = false;
                break;

            case "528":
                dialog = "[张铭]这是没有前进的路了么.#[黑耀]那是因为你还不配!#[张铭]我可是Taptap的张铭!你的眼睛给我看清楚点!#[黑耀]自己看看我的属性吧!小屁孩还敢嚣张!#[张铭]可恶!你为什么一定要在这里阻挡我呢!#[黑耀]因为今天魔王大人在31层举办婚宴!#[黑耀]我居然因为要来消灭你而去不了了啊!!#[张铭]..你就是因为这件事生气的吧.#[黑耀]聪明!但是我消灭你之后功劳更大!!#[张铭]可恶!一定要救出他们.#[黑耀]受死吧!#[作者]你给我住手!#[黑耀]混蛋!你是怎么逃出来的!#[作者]法术之力会引导我!现在,你给我下地狱吧!#[作者]正义暴雷!#[作者]终结!";
                break;

            case "529":
                dialog = "[张铭]你就是蝙蝠的首领了对不对.#[蝙蝠魔]你就是那个想救魔王之妻的勇士对不对.#[张铭]...你故意的.#[蝙蝠魔]有本事你咬我啊.#[张铭]给我去死吧!";
                break;

            case "530":
                // The special text plays only when the organdoor progress list already holds this
                // key. Otherwise the NPC gives a short warning and isMove is cleared.
                if (UIManager.manager.data.organdoor.Contains("2973826"))
                {
                    dialog = "[张铭]为什么是一条龙啊.魔王呢.#[魔龙]啊啊啊啊!人!#[张铭]..快往下逃!!!#[魔龙]哈哈哈哈!乖乖让我吃掉吧!#[张铭]怪物也能走楼梯!这不科学!!#[魔龙]焱龙爆破!#[魔龙]我就放过你,看你怎么活下去!#[张铭]可恶.上楼的楼梯被拆掉了.#[作者]别急啊.#[张铭]楼梯都被拆掉了,还怎么上去.#[作者]魔塔不是有地下层嘛.让我们去0层看看吧!#[作者]我先去那里等你了!";
                    // Records "30530107" in the progress data. Case 532 checks for exactly this
                    // key, so this conversation must come first before the floor change there can
                    // happen.
                    UIManager.manager.AddJson("30530107");
                }
                else
                {
                    dialog = "[系统]一只魔龙正在休息,最好不要惊扰到它...";
                    pnpc.isMove = false;
                    break;
                }
                break;

            case "531":
                pnpc.isMove = false;
                dialog = "[杜甫]咳咳，你们禁错人了。我不是突进。";
                break;

            case "532":
                // isMove is cleared before the branch, so it is false whichever text is chosen.
                pnpc.isMove = false;
                // Without the key added by case 530, only the fallback line plays and nothing else
                // changes.
                if (UIManager.manager.data.organdoor.Contains("30530107"))
                {
                    UIManager.manager.player.ChangeTitle("略有所成");
                    dialog = "[张铭]终于可以去地下逛逛了!#[作者]我跟你一起去吧!#[作者]GO!GO!GO!";
                    UIManager.manager.AddJson("-153451");
                    // Sets maxFloor and the current floor to "-1" before the player is serialized
                    // below, so the JSON snapshot stored in data.attribute already holds the new
                    // floor.
                    UIManager.manager.player.maxFloor = "-1";
                    UIManager.manager.player.ChangeFloor("-1");
                    // The snapshot is taken after the title and floor changes and before the map
                    // is rebuilt and the player is placed.
                    UIManager.manager.data.attribute = JsonUtility.ToJson(UIManager.manager.player);
                    // Rebuilds the map for the new floor, and only after that is the player placed
                    // on it.
                    UIManager.manager.InitMap(false);
                    UIManager.manager.player.ChangePlayerPosition("6,6");
                    // Moves the gm object to world position (6, 0, 6), matching the "6,6" grid
                    // position set on the player just above.
                    UIManager.manager.gm.transform.position = new Vector3(6, 0, 6);
                }
                else
                {
                    dialog = "[作者]我就是作者！敌军还有五秒到达战场！";
                    break;
                }
                break;

            case "533":
                dialog = "[张铭]地下第一层居然没有怪物.#[作者]这里好像是一个研究所.#[张铭].那个人长得好像我.#[张铭]因为我就是另一个你.#[张铭]大哥,我和你穿的衣服明显不一样好不好.#[张铭]因为我比你英勇.#[张铭]敢在我面前装B,给我去死吧.";
                break;

            case "534":
                dialog = "[系统]受到“张铭”的攻击,攻击-200#[系统]受到“张铭”的攻击,防御-100#[系统]受到“张铭”的攻击,效果降低至0#[系统]受到“张铭”的攻击,经验降低至0#[张铭]居然降则么多属性..#[张铭]谁叫你要打我的.#[张铭]但这样我混不下去了啊.#[张铭]大哥,我是另一个你,我更混不下去.#[张铭]那你还降我属性,作死啊!#[张铭]地下的怪物属性应该比30层的蝙蝠族低一些#[张铭]还有,楼梯摧毁!#[张铭]就这样了.地下好冷的说.#[张铭]送给你点血吧.我先走了!";
                break;

            case "535":
                dialog = "[姜子牙]我没玩过王者荣耀，不过我可以告诉你，每次登陆的时候排行榜都会刷新。住在我附近的其他5个人，废话都很多。";
                pnpc.isMove = false;
                break;
            case "536":
                dialog = "[杰克]给你黑珍珠般的黑亮美丽。此广告也许是由夏士莲赞助。 ";
                pnpc.isMove = false;
                break;
            case "537":
                dialog = "[白雪公主]王子死后，从此我和七个小矮人过上了幸福的生活。";
                pnpc.isMove = false;
                break;
            case "538":
                dialog = "[莫扎特]再牛逼的莫扎特，也比不过杰伦的肖邦。";
                pnpc.isMove = false;
                break;
            case "539":
                dialog = "[黄忠]老兵不死，只会慢慢凋零。这是麦克阿瑟说的。";
                pnpc.isMove = false;
                break;
            case "540":
                dialog = "[荆轲]现在他们居然叫我阿轲。我讨厌这个娘炮的名字。";
                pnpc.isMove = false;
                break;
            case "541":
                dialog = "[老人]...终于有人来救我了。";
                pnpc.isMove = false;
                break;
            case "542":
                dialog = "[老人]不要盲目的打怪升级,打怪要看怪物的特性,升级要看效果宝石的数量!";
                pnpc.isMove = false;
                break;
            case "543":
                dialog = "[老人]谢谢你救了我。#[老人]作为回报我可以告诉你我的左边有个密室。#[老人]但是我不知道怎么开启...";
                break;
            case "544":
                dialog = "[金骑士骷髅]我把来这里的路拆了你居然还能到这里。#[张铭]多亏了那个叫杰克的怪物！#[金骑士骷髅]该死的杰克。又是他。#[张铭]又？#[金骑士骷髅]不关你事！受死吧！";
                break;
            case "545":
                dialog = "[老人]至宝是可以升级的，升级不是带来属性就是带来一个技能。";
                break;
            case "546":
                dialog = "[老人]左边还有一个潜伏的怪物在暗墙上面！";
                break;
            case "547":
                dialog = "[老人]这一层的蓝宝石魔似乎是在守护什么东西";
                break;
            case "548":
                dialog = "[老人]集齐三本书我可以帮你升级至宝！";
                break;
            case "549":
                // The speaker tag alone is a non-empty string, so it still passes the check below
                // and is shown.
                dialog = "[老人]";
                break;
            case "550":
                dialog = "[张铭]这是..三至宝!#[作者]但好像门打不开呢~#[张铭]再往下走找找有没有什么机关吧.";
                break;
            case "551":
                dialog = "[老人]那把骑士剑只要打败两个蓝小鬼就会开.";
                pnpc.isMove = false;
                break;
            case "552":
                dialog = "[张铭]...那群紫色的鬼一定是要吓死我.#[作者]所以要随时注意存档,不然被一刀就咔擦了怎么办.#[张铭]有道理~";
                break;
            case "553":
                dialog = "[守夜鬼]嘶..有人过来了!#[众鬼]杀光!!!#[张铭]..为什么鬼都则么凶残呢..#[作者]这些鬼应该是魔王的手下.#[作者]他们的首领应该在-10层吧.#[张铭]看我直接去灭了他!";
                break;
            case "554":
                dialog = "[鬼魂之王]哇哈哈哈!#[张铭]卧槽.BOSS不是应该在10层吗!#[鬼魂之王]我只是在我的领土上散步而已.#[鬼魂之王]而你居然让我散步的最上层也只有第8层!#[张铭]所以呢?#[鬼魂之王]按照魔王大人的规定,除了骷髅族以外其他BOSS必须在整10层战斗.#[张铭]所以你就打不了我了.太好了.#[鬼魂之王]但是我可以让小鬼们群殴你!上!";
                break;
            case "555":
                dialog = "[杰克]哇咧.你则么快就到这里了!#[张铭]杰克!我找你好久了,你最近怎么不见了?#[杰克]我在很伟大滴挖地道!刚刚到地下呢!#[张铭]这里则么多鬼你居然不害怕.#[杰克]老子可是...#[张铭]是什么?#[杰克](暂时不能告诉他)#[杰克]...#[杰克]我就是年度十大最勇敢矿工之一!!!#[张铭]切.矿工还值得炫耀、#[杰克]怎么能这样.17层还是我帮你开路的呢.#[张铭]好了.让我下去把鬼王灭了,让路吧.#[杰克]好吧.";
                break;
            case "556":
                dialog = "[鬼魂之王]你还是来了.#[张铭]我不来还谁来?那个矿工吗?#[鬼魂之王]哪个矿工...你在说什么.#[张铭]好吧.原来你不知道.#[张铭]其实我们可以不对战的.#[鬼魂之王]因为我打不过你?#[张铭]如果你打得过我的话游戏不久完了么.#[张铭]所以我一定打得过你!#[鬼魂之王]哼~则么自信?#[鬼魂之王]黑夜之火-鬼火斩杀!";
                break;
            case "557":
                dialog = "[老人]来到了这里，很厉害的，你。#[老人]不过作为开发者，这个游戏还没有结束。#[老人]正如果你我的人生，才刚刚开始。#[老人]很荣幸你有时间读到这里。#[老人]做出一款好的广为人知的作品，是我的心愿。#[老人]虽然有诸多不易，前路坎坷。#[老人]但我愿意一试。#[老人]“大圣，此去何为？”#[老人]“踏南天,碎凌霄。”#[老人]“若一去不回。”#[老人]“便一去不回。”#[老人]有你们的支持。#[老人]我们的梦想可以继续。#[老人]感谢TapTap。#[老人]感谢亲爱的你。";
                break;

            case "558":
                // Cases 558 to 560 share the same placeholder line, and none of them changes
                // isMove or any game state.
                dialog = "[老人]...";
                break;

            case "559":
                dialog = "[老人]...";
                break;

            case "560":
                dialog = "[老人]...";
                break;
        }
        // When the test flag is set, the chosen text is logged even if it is empty.
        if (UIManager.manager.test)
        {
            Debug.Log(dialog);
        }
        // Skips the dialog call for ids that matched no case. The '#' and '^' marks inside the
        // texts are handed to Dialogs unchanged.
        if (!string.IsNullOrEmpty(dialog))
        {
            Dialog.manager.Dialogs(dialog);
        }
    }
    #endregion
}
