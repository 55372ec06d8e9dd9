    /*
     * Controls a single map object: an item, key, door, stair or wall. When the scene starts, the
     * object decides whether it is live, and when the player touches it, it applies its effect.
     * Start checks the Identity against hard-coded entry lists and the player's difficulty, then
     * sets isUse and onlyMove and deactivates the entries that are not live. Use reads those
     * flags, switches on the id to change player stats, keys or floor, records consumed objects in
     * Map, shows a tip, plays a sound, and returns whether the object was taken. SetUse is the
     * shared path that makes doors and walls explode and disappear. Use and SetUse both read
     * identity, which Start assigns, so Start must run first.
     */
    using UnityEngine;

    /// <summary>
    /// Each instance is one tile object. The outcome of every interaction comes from identity.id, a
    /// numeric string, and from the isUse and onlyMove flags set in Start.
    /// </summary>
    public class Prop : MonoBehaviour
    {
        /// <summary>
        /// Public, but Start overwrites it with the Identity component on the same GameObject, so
        /// any value assigned earlier is replaced.
        /// </summary>
        public Identity identity;
        /// <summary>
        /// Cached from UIManager.manager.player. Use and SetUse fetch it again before use, so a
        /// replaced player instance is still picked up.
        /// </summary>
        private Player player;
        /// <summary>
        /// False means the object is inactive or blocked. Use then only shows a tip for the guard
        /// and wall ids and returns false. SetUse can set it back to true.
        /// </summary>
        public bool isUse;
        /// <summary>
        /// True for a fixed list of entries that Start hides at load. Use returns true for these at
        /// once, with no effect, sound or Map update.
        /// </summary>
        public bool onlyMove;

        // Start is called before the first frame update
        void Start()
        {
            // The player reference is needed in Start only for the difficulty check on the second
            // entry list below.
            player = UIManager.manager.player;
            // Every later check in this class reads this component's id, x and y strings, and
            // calls Equal on it.
            identity = GetComponent<Identity>();

            // Ids 203 and 204 stay active but invisible: only the sprite alpha is zeroed, so Use
            // still runs for them. Later, Use plays no sound for them and never records them in
            // Map.
            if (identity.id=="203"|| identity.id == "204")
            {
                // SpriteRenderer.color returns a Color struct by value, so the alpha change below
                // only takes effect once the modified copy is assigned back on the next lines.
                var color = GetComponent<SpriteRenderer>().color;

                color.a = 0;
                GetComponent<SpriteRenderer>().color = color;

            }

            // Both flags are reset here, so their values depend only on the checks below and never
            // on serialized values.
            isUse = false;
            onlyMove = false;
            // Each Equal call matches the identity against four fixed strings. Any match marks the
            // object as not live, and the else branch makes every other object live. Repeated
            // entries in the list have no effect, because a single match is enough.
            if (identity.Equal("0", "507", "6", "10")||
                identity.Equal("1", "274", "11", "7") ||
                identity.Equal("2", "233", "10", "6") ||
                identity.Equal("2", "233", "10", "4") ||
                identity.Equal("2", "233", "9", "5") ||
                identity.Equal("5", "267", "3", "3") ||
                identity.Equal("6", "274", "2", "9") ||
                identity.Equal("6", "274", "6", "3") ||
                identity.Equal("6", "274", "10", "3") ||
                identity.Equal("7", "233", "2", "11") ||
                identity.Equal("7", "233", "10", "11") ||
                identity.Equal("9", "267", "11", "4") ||
                identity.Equal("9", "269", "4", "7") ||
                identity.Equal("10", "234", "5", "6") || identity.Equal("10", "234", "5", "8") || identity.Equal("10", "234", "9", "6") ||
                identity.Equal("10", "234", "9", "8") || identity.Equal("10", "206", "6", "5") || identity.Equal("10", "206", "6", "9") ||
                identity.Equal("10", "206", "8", "5") || identity.Equal("10", "206", "8", "9") || identity.Equal("10", "270", "10", "7") ||
                identity.Equal("10", "270", "4", "7") || identity.Equal("12", "270", "3", "10") || identity.Equal("14", "276", "8", "7") ||
                identity.Equal("15", "270", "3", "11") || identity.Equal("19", "270", "5", "12") || identity.Equal("20", "270", "7", "7") ||
                identity.Equal("20", "270", "3", "7") || identity.Equal("22", "277", "6", "8") || identity.Equal("22", "277", "7", "7") ||
                identity.Equal("22", "277", "6", "6") || identity.Equal("22", "277", "5", "7") || identity.Equal("24", "270", "3", "10") ||
                identity.Equal("24", "205", "8", "7") || identity.Equal("29", "270", "9", "7") || identity.Equal("29", "270", "7", "7") ||
                identity.Equal("29", "270", "5", "7") || identity.Equal("-2", "272", "7", "3") || identity.Equal("-3", "270", "4", "11") ||
                identity.Equal("-5", "206", "8", "9") || identity.Equal("-5", "206", "8", "10") || identity.Equal("-5", "235", "8", "8") ||
                identity.Equal("-5", "235", "9", "8") || identity.Equal("-5", "235", "10", "8") || identity.Equal("-5", "235", "11", "8") ||
                identity.Equal("-5", "235", "12", "8") || identity.Equal("-6", "270", "4", "10") || identity.Equal("-7", "270", "3", "11") ||
                identity.Equal("-7", "270", "5", "11") || identity.Equal("-7", "270", "7", "11") || identity.Equal("-10", "328", "11", "3") ||
                identity.Equal("-10", "338", "11", "11") || identity.Equal("-10", "206", "11", "6") || identity.Equal("-10", "206", "11", "8") ||
                identity.Equal("-10", "234", "12", "4") || identity.Equal("-10", "234", "12", "2") || identity.Equal("-10", "234", "12", "12") ||
                identity.Equal("-10", "234", "12", "10") || identity.Equal("-10", "234", "10", "4") || identity.Equal("-10", "234", "10", "2") ||
                identity.Equal("-10", "234", "10", "12") || identity.Equal("-10", "234", "10", "10") || identity.Equal("-10", "270", "8", "7") ||
                identity.Equal("-11", "233", "4", "12") || identity.Equal("-13", "252", "6", "7") || identity.Equal("-14", "270", "9", "12") ||
                identity.Equal("-14", "208", "2", "8") || identity.Equal("-15", "270", "4", "3") || identity.Equal("-17", "254", "7", "7") ||
                identity.Equal("-17", "233", "11", "6") || identity.Equal("-17", "233", "12", "2") || identity.Equal("-20", "236", "7", "6") || identity.Equal("-20", "236", "7", "8") ||
                identity.Equal("-20", "236", "5", "6") || identity.Equal("-20", "236", "5", "8") || identity.Equal("-20", "342", "9", "8") ||
                identity.Equal("-20", "342", "9", "9") || identity.Equal("-20", "342", "9", "5") || identity.Equal("-20", "342", "9", "6") || identity.Equal("-666", "666", "666", "666") || identity.Equal("-666", "666", "666", "666") || identity.Equal("-666", "666", "666", "666") || identity.Equal("-666", "666", "666", "666") || identity.Equal("-666", "666", "666", "666") || identity.Equal("-666", "666", "666", "666")


                )

            {

                // Whether a matched object is hidden or kept visible but blocked is decided later
                // by the id filter under the !isUse check.
                isUse = false;
            }
            else
            {
                // The default for every identity not in the list above: the object is live, and
                // Use applies its effect.
                isUse = true;
            }


            // A second list that only takes effect when the difficulty string is exactly "LV4". It
            // can turn a live object off, but never turns one on.
            if (identity.Equal("0", "507", "6", "10") ||
                identity.Equal("-19", "262", "6", "4") ||
                identity.Equal("-19", "262", "6", "10") ||
                identity.Equal("-14", "263", "6", "6") ||
                identity.Equal("-16", "262", "9", "5")

                )
            {
                // GetDifficulty is compared as a string, so any other value, including a different
                // case or spelling, leaves isUse unchanged.
                if (player.GetDifficulty() == "LV4")
                {
                    isUse = false;
                }
            }



            // Not-live objects are split into two groups here. Most are removed from the scene,
            // while the ids listed below stay visible so Use can show their tip and refuse
            // passage.
            if (!isUse)
            {
                // Ids 267, 269 to 272, 274, 276, 277, 280 and 281 are kept active even when not
                // live. For example, an id-270 entry from the first list stays on screen with
                // isUse false.
                if (identity.id != "267" && identity.id != "269" && identity.id != "270" && identity.id != "277"
                    && identity.id != "271" && identity.id != "272" && identity.id != "274" && identity.id != "276"
                    && identity.id != "280" && identity.id != "281")
                {
                    // A deactivated object no longer runs Update or receives collisions, so Use is
                    // not reached for it through normal contact.
                    this.gameObject.SetActive(false);
                }
            }

            // Entries here are set to onlyMove and hidden regardless of isUse, so this check
            // overrides the earlier ones. Some of these entries are also in the first list, and
            // some are not.
            if (identity.Equal("2", "233", "10", "6")||
                identity.Equal("0", "204", "5", "12") ||
                identity.Equal("0", "201", "5", "11") ||
                identity.Equal("2", "233", "10", "4") ||
                identity.Equal("2", "233", "9", "5") ||
                identity.Equal("10", "234", "5", "6") || identity.Equal("10", "234", "5", "8") || identity.Equal("10", "234", "9", "6") ||
                identity.Equal("10", "234", "9", "8") || identity.Equal("10", "206", "6", "5") || identity.Equal("10", "206", "6", "9") ||
                identity.Equal("10", "206", "8", "5") || identity.Equal("10", "206", "8", "9") ||

                identity.Equal("-5", "206", "8", "9") || identity.Equal("-5", "206", "8", "10") || identity.Equal("-5", "235", "8", "8") ||
                identity.Equal("-5", "235", "9", "8") || identity.Equal("-5", "235", "10", "8") || identity.Equal("-5", "235", "11", "8") ||
                identity.Equal("-5", "235", "12", "8")||
                identity.Equal("-666", "206", "8", "9")||

                identity.Equal("-10", "328", "11", "3") ||
                identity.Equal("-10", "338", "11", "11") || identity.Equal("-10", "206", "11", "6") || identity.Equal("-10", "206", "11", "8") ||
                identity.Equal("-10", "234", "12", "4") || identity.Equal("-10", "234", "12", "2") || identity.Equal("-10", "234", "12", "12") ||
                identity.Equal("-10", "234", "12", "10") || identity.Equal("-10", "234", "10", "4") || identity.Equal("-10", "234", "10", "2") ||
                identity.Equal("-10", "234", "10", "12") || identity.Equal("-10", "234", "10", "10")||


    identity.Equal("24", "205", "8", "7"))
            {
                // Use checks onlyMove before anything else, so such an entry skips cheats, tips,
                // stats and sound, even if Use is called directly.
                onlyMove = true;

                // Hidden even when isUse is true, because this runs after the isUse-based
                // deactivation and does not depend on it.
                this.gameObject.SetActive(false);
            }

        }

        /// <summary>
        /// Interaction handler. It returns true when the object was consumed or passed, and false
        /// for blocked objects, missing keys, stairs and warps. Some paths change the floor through
        /// Map.ToFloor before returning.
        /// </summary>
        public bool Use()
        {

            // Fetched again, so the stat changes below apply to the current UIManager player
            // rather than the one cached in Start.
            player = UIManager.manager.player;

            // Collects the message shown after the switch. An empty string means no tip is shown.
            string tip = "";
            // Starts as true. Only the blocked path, stairs, warps and failed door unlocks set it
            // to false.
            bool isCanUp = true;


            // Returns before AddCheat, the stat switch and the audio, so entries marked onlyMove
            // leave no trace.
            if (onlyMove)//情况，单方向到此一游地图
            {
                return true;
            }




            //handle prop
            UIManager.manager.AddCheat(identity.id);



            // Runs for not-live objects that are still active, which are the ids Start kept
            // visible. The method always returns false from inside this block.
            if (!isUse)
            {
                // Only ids 267, 269 to 272 and 274, 276, 277 get a tip. Ids such as 280 or 281
                // fall through with an empty tip and are refused without a message.
                switch (identity.id)
                {
                    case "267":
                    case "269":
                    case "270":
                    case "271":
                    case "272":
                        tip = "需要杀掉守卫";
                        break;
                    case "274":
                    case "276":
                    case "277":
                        tip = "这面墙有些特殊";
                        break;
                }
                // Set unconditionally, so the return below always runs and the main switch is
                // never reached for a not-live object.
                isCanUp = false;

                if (!string.IsNullOrEmpty(tip))
                {
                    UIManager.manager.ShowUITip(tip);
                }


                if (!isCanUp)
                {
                    return isCanUp;
                }
            }




            // Parsed once here and used only for the sound selection at the end. A non-numeric id
            // would throw here, before any effect or tip.
            int realID = int.Parse(identity.id);
            // Each case sets the tip and applies its effect through player or UIManager. Ids
            // without a case, or with an empty case, only show no tip and then follow the shared
            // steps after the switch.
            switch (identity.id)
            {
                case "200"://上楼梯
                    // GetFloor(false) is parsed as an integer, so this case needs a numeric floor
                    // name. For example, floor "3" leads to Map.ToFloor("4").
                    int floor = int.Parse(player.GetFloor(false)) + 1;
                    Map.ToFloor(floor.ToString());
                    isCanUp = false;

                    break;
                case "201":

                    // The reverse of case 200. Floor "1" would lead to "0". No bounds check is
                    // made here.
                    Map.ToFloor((int.Parse(player.GetFloor(false)) - 1).ToString());
                    isCanUp = false;

                    break;
                case "202":

                    // Goes to floor "1" when Map.maxFloor is positive, and to "-1" otherwise, such
                    // as for a map with only negative floors.
                    Map.ToFloor(Map.maxFloor>0?"1":"-1");
                    isCanUp = false;

                    break;
                // Key pickups from 205 to 210 each add one key of their colour. Ids 211 to 231
                // only set a tip and change no player stat.
                case "205":
                    tip = "获得红钥匙";
                    player.ChangeRedKey(1);
                    break;
                case "206":
                    tip = "获得黄钥匙";
                    player.ChangeYellowKey(1);
                    break;
                case "207":
                    tip = "获得蓝钥匙";
                    player.ChangeBlueKey(1);
                    break;
                case "208":
                    tip = "获得绿钥匙";
                    player.ChangeGreenKey(1);
                    break;
                case "209":
                    tip = "获得黑钥匙";
                    player.ChangeBlackKey(1);
                    break;
                case "210":
                    tip = "获得铁钥匙";
                    player.ChangeIronKey(1);
                    break;
                case "211":
                    tip = "获得万能铁钥匙";
                    break;
                case "212":
                    tip = "获得大黄门钥匙";
                    break;
                case "213":
                    tip = "获得自然之靴";
                    break;
                case "214":
                    tip = "获得中心对称飞行器";
                    break;
                case "215":
                    tip = "获得地震卷轴";
                    break;
                case "216":
                    tip = "获得破冰镐";
                    break;
                case "217":
                    tip = "获得圣十字架";
                    break;
                case "218":
                    tip = "获得万能解药";
                    // Healing bottles add a fixed amount through ChangeHP. Any capping of the
                    // value is left to Player.
                    break;
                case "219":
                    tip = "获得圣锤";
                    break;
                // Door cases 261 to 266 all follow the same pattern. The key count comes as a
                // string and is parsed, one key is spent if at least one is held, and otherwise
                // isCanUp becomes false so the door stays and is not recorded in Map.
                case "220":
                    tip = "使用了炸弹";
                    player.ChangeBomb(1);
                    break;
                case "221":
                    tip = "获得上楼器";
                    break;
                case "222":
                    tip = "获得下楼器";
                    break;
                case "223":
                    tip = "获得解毒药水";
                    break;
                case "224":
                    tip = "获得解衰药水";
                    break;
                case "225":
                    tip = "获得解咒药水";
                    break;
                case "226":
                    tip = "获得解慢药水";
                    break;
                case "227":
                    tip = "获得攻击法杖";
                    break;
                case "228":
                    tip = "获得防御法杖";
                    break;
                case "229":
                    tip = "获得生命法杖";
                    break;
                case "230":
                    tip = "获得连击法杖";
                    break;
                case "231":
                    tip = "获得魔防法杖";
                    break;
                case "257":
                    tip = "获得红血瓶(碎)，生命+50";
                    player.ChangeHP(50);
                    break;
                case "232":
                    tip = "获得红血瓶(小)，生命+100";
                    player.ChangeHP(100);
                    break;
                case "233":
                    tip = "获得蓝血瓶(小)，生命+200";
                    player.ChangeHP(200);
                    break;
                case "234":
                    tip = "获得黄血瓶(小)，生命+500";
                    player.ChangeHP(500);
                    break;
                case "235":
                    tip = "获得绿血瓶(小)，生命+1000";
                    player.ChangeHP(1000);
                    break;
                case "236":
                    tip = "获得红血瓶(大)，生命+1500";
                    player.ChangeHP(1500);
                    break;
                case "237":
                    tip = "获得蓝血瓶(大)，生命+2500";
                    player.ChangeHP(2500);
                    break;
                case "238":
                    tip = "获得黄血瓶(大)，生命+3500";
                    player.ChangeHP(3500);
                    break;
                case "239":
                    tip = "获得绿血瓶(大)，生命+5000";
                    player.ChangeHP(5000);
                    break;
                case "240":
                    tip = "[系统]你获得了<color=yellow><size=50><b>物种探测器</b></size></color>可以看到潜伏中的怪物";
                    UIManager.manager.AddBag("240", true);
                    break;
                case "241":
                    tip = "获得冰冻徽章";
                    break;
                case "242":
                    tip = "获得神者之剑";
                    break;
                case "243":
                    tip = "获得蜡烛";
                    break;
                case "244":
                    tip = "获得护符";
                    break;
                case "245":
                    tip = "获得防夹蕉";
                    break;
                case "246":
                    tip = "获得防护板脚镣";
                    break;
                case "247":
                    tip = "获得随意门";
                    break;
                case "248":
                    tip = "获得破墙镐";
                    player.ChangeBroken(1);
                    break;
                case "249":
                    tip = "获得勇者之证";
                    break;
                case "250":
                    tip = "获得贤者之证";
                    break;
                case "251":
                    tip = "获得霸者之证";
                    break;
                case "252":
                    tip = "获得白·证明之书";
                    break;
                case "253":
                    tip = "获得蓝·证明之书";
                    break;
                case "254":
                    tip = "获得绿·证明之书";
                    break;
                case "255":
                    tip = "获得荣耀之卷Lv2";
                    break;
                case "256":
                    tip = "获得海之法杖";
                    break;
                case "258":
                    tip = "获得艾普萨法杖";
                    break;
                case "259":
                    tip = "获得荣耀之卷Lv3";
                    break;
                case "261":
                    if (int.Parse(player.GetRedKey()) >= 1)
                    {
                        player.ChangeRedKey(-1);
                        tip = "打开了红门";
                    }
                    else
                    {
                        tip = "钥匙不够";
                        // With no key, the door sound from the 261 to 266 audio range below still
                        // plays, because the audio choice depends only on the id.
                        isCanUp = false;
                    }
                    break;
                case "262":
                    if (int.Parse(player.GetYellowKey()) >= 1)
                    {
                        player.ChangeYellowKey(-1);
                        tip = "打开了黄门";
                    }
                    else
                    {
                        tip = "钥匙不够";
                        isCanUp = false;
                    }
                    break;
                case "263":
                    if (int.Parse(player.GetBlueKey()) >= 1)
                    {
                        player.ChangeBlueKey(-1);
                        tip = "打开了蓝门";
                    }
                    else
                    {
                        tip = "钥匙不够";
                        isCanUp = false;
                    }
                    break;
                case "264":
                    if (int.Parse(player.GetGreenKey()) >= 1)
                    {
                        player.ChangeGreenKey(-1);
                        tip = "打开了绿门";
                    }
                    else
                    {
                        tip = "钥匙不够";
                        isCanUp = false;
                    }
                    break;
                case "265":
                    if (int.Parse(player.GetIronKey()) >= 1)
                    {
                        player.ChangeIronKey(-1);
                        tip = "打开了铁门";
                    }
                    else
                    {
                        tip = "钥匙不够";
                        isCanUp = false;
                    }
                    break;
                case "266":
                    if (int.Parse(player.GetBlackKey()) >= 1)
                    {
                        player.ChangeBlackKey(-1);
                        tip = "打开了黑门";
                    }
                    else
                    {
                        tip = "钥匙不够";
                        isCanUp = false;
                    }
                    break;
                // Reached only when isUse is true. The tip is shown, and the object is recorded in
                // Map after the switch, but it is not deactivated here.
                case "267":
                    tip = "守卫门的怪物已经死亡，可以随意进出了";

                    break;
                // SetUse sets isUse to false for this id, records the tile in Map, plays the
                // explosion effect and deactivates the object. Use then also continues through its
                // shared steps.
                case "268":
                    tip = "面前的墙突然爆炸了";
                    SetUse();
                    break;
                case "269":
                    // Ids 269 to 272 go through SetUse, which also plays sound "269" for them.
                    // After that, the shared code below plays its default sound.
                    tip = "失去了卫兵的守护蓝骷髅门爆炸了";
                    SetUse();
                    break;
                case "270":
                    tip = "失去了卫兵的守护红骷髅门爆炸了";
                    SetUse();
                    break;
                case "271":
                    tip = "失去了卫兵的守护黄骷髅门爆炸了";
                    SetUse();
                    break;
                case "272":
                    tip = "失去了卫兵的守护白骷髅门爆炸了";
                    SetUse();
                    break;
                // Unlike 269 to 272, this id only shows a tip when used as live. SetUse handles
                // 274 only when called directly.
                case "274":
                    tip = "守卫门（杀死守卫的怪物才可以打开的门）2";
                    break;
                case "275":
                    tip = "得到效果宝石，效果+1";
                    player.ChangeEffct(1);
                    break;
                // Adds one black key, like case 209. Because isCanUp stays true, the tile is also
                // recorded in Map.
                case "276":
                    tip = "在废墟中捡到一把黑钥匙";
                    player.ChangeBlackKey(1);
                    break;
                case "277":
                    tip = "没有封印的黑铁门一碰就化为了灰烬";
                    break;
                case "278":
                    tip = "面前的墙突然爆炸了";
                    SetUse();
                    break;
                case "279":
                    tip = "触碰即死";
                    // Calls UIManager's Die with 9. Use still continues to the tip, UI update and
                    // Map record afterwards.
                    UIManager.manager.Die(9);
                    break;
                case "280":
                    // The hidden floor can only be entered once its name is in player.enableFloor.
                    // Otherwise only a tip is shown.
                    if (player.enableFloor.Contains("shilaimuzhijia"))
                    {
                        Map.ToFloor("shilaimuzhijia");
                        tip = "进入史莱姆之家...";
                    }
                    else
                    {
                        tip = "这面墙有些特殊";
                    }

                    // Set in both branches, so this wall is never recorded in Map and stays in
                    // place after use.
                    isCanUp = false;
                    break;
                case "281":
                    if (player.enableFloor.Contains("kuloujianyu"))
                    {
                        tip = "进入暗门骷髅监狱";
                        Map.ToFloor("kuloujianyu");
                    }
                    else
                    {
                        tip = "这面墙有些特殊";
                    }

                    isCanUp = false;
                    break;
                case "282":
                    tip = "获得X-300血瓶";

                    // The heal scales with the parsed level. For example, at level 5 the player
                    // gains 5 × 300 = 1500 HP.
                    player.ChangeHP(int.Parse(player.GetLevel()) * 300);
                    break;
                case "283":
                    tip = "获得X-1000血瓶";

                    player.ChangeHP(int.Parse(player.GetLevel()) * 1000);
                    break;
                // Cases 284 to 289 and 292 to 297 do nothing, so they only reach the shared steps:
                // no tip, a UI update, a Map record and the default sound.
                case "284":
                    break;
                case "285":
                    break;
                case "286":
                    break;
                case "287":
                    break;
                case "288":
                    break;
                case "289":
                    break;
                case "290":
                    tip = "生命提取器";
                    break;
                case "291":
                    tip = "攻防提取器";
                    break;
                case "292":
                    break;
                case "293":
                    break;
                case "294":
                    break;
                case "295":
                    break;
                case "296":
                    break;
                case "297":
                    break;
                case "298":
                    tip = "获得力量药水";
                    break;
                case "299":
                    tip = "获得防御药水";
                    break;
                case "301":
                    tip = "获得黑铁剑，攻击+10";
                    player.ChangeAttack(10);
                    break;
                case "302":
                    tip = "获得青铜剑，攻击+20";
                    player.ChangeAttack(20);
                    break;
                case "303":
                    tip = "获得大地之剑，攻击+20";
                    player.ChangeAttack(20);
                    break;
                case "304":
                    tip = "获得青光剑，攻击+40";
                    player.ChangeAttack(40);
                    break;
                case "305":
                    tip = "获得月光剑，攻击+10";
                    // Some items change more than one stat, or change stats by amounts different
                    // from those in their tip. The amounts actually applied are those passed to
                    // ChangeAttack and ChangeDefence.
                    player.ChangeAttack(30);
                    player.ChangeDefence(5);
                    break;
                case "306":
                    tip = "获得斩龙剑，攻击+10";
                    // A negative argument lowers defence, so ChangeDefence is used here for both
                    // gains and losses.
                    player.ChangeAttack(180);
                    player.ChangeDefence(-5);
                    break;
                case "307":
                    tip = "获得剑)天器，攻击+10";
                    player.ChangeAttack(10);
                    break;
                case "308":
                    tip = "获得剑)鬼器，攻击+10";
                    player.ChangeAttack(10);
                    break;
                case "309":
                    tip = "获得剑)仙器，攻击+10";
                    player.ChangeAttack(10);
                    break;
                case "310":
                    tip = "获得剑)神器，攻击+10";
                    player.ChangeAttack(10);
                    break;
                case "311":
                    tip = "获得黑铁盾，物理防御+5，魔法防御+5";
                    // Shield 311 raises both physical and magic defence. Other shields change only
                    // one of the two.
                    player.ChangeDefence(5);
                    player.ChangeMagicDefence(5);

                    break;
                case "312":
                    tip = "获得青铜盾，物理防御+15";
                    player.ChangeDefence(15);
                    break;
                case "313":
                    tip = "获得白银盾，物理防御+20";
                    player.ChangeDefence(20);
                    break;
                case "314":
                    tip = "获得黄金盾，防御+1";
                    player.ChangeDefence(40);
                    break;
                case "315":
                    tip = "获得暗金盾，防御+1";
                    player.ChangeMagicDefence(15);
                    break;
                case "316":
                    tip = "获得地器，防御+1";
                    player.ChangeDefence(40);
                    break;
                case "317":
                    tip = "获得天器，防御+1";
                    player.ChangeDefence(10);
                    break;
                case "318":
                    tip = "获得鬼器，防御+1";
                    player.ChangeDefence(10);
                    break;
                case "319":
                    tip = "获得仙器，防御+1";
                    player.ChangeDefence(10);
                    break;
                case "320":
                    tip = "获得神器，防御+1";
                    player.ChangeDefence(10);
                    break;
                case "321":
                    tip = "获得一级红宝石攻击+1";
                    player.ChangeAttack(1);
                    break;
                case "322":
                    tip = "获得二级红宝石攻击+2";
                    player.ChangeAttack(2);
                    break;
                case "323":
                    tip = "获得三级红宝石攻击+3";
                    player.ChangeAttack(3);
                    break;
                case "324":
                    tip = "获得四级红宝石攻击+4";
                    player.ChangeAttack(4);
                    break;
                case "325":
                    tip = "获得五级红宝石攻击+5";
                    player.ChangeAttack(5);
                    break;
                case "326":
                    tip = "获得六级红宝石攻击+6";
                    player.ChangeAttack(6);
                    break;
                case "327":
                    tip = "获得七级红宝石攻击+7";
                    player.ChangeAttack(7);
                    break;
                case "328":
                    tip = "获得八级红宝石攻击+8";
                    player.ChangeAttack(8);
                    break;
                case "329":
                    tip = "获得九级红宝石攻击+9";
                    player.ChangeAttack(9);
                    break;
                case "330":
                    tip = "获得十级红宝石攻击+10";
                    player.ChangeAttack(10);
                    break;
                case "331":
                    tip = "获得一级蓝宝石防御+1";
                    player.ChangeDefence(1);
                    break;
                case "332":
                    tip = "获得二级蓝宝石防御+2";
                    player.ChangeDefence(2);
                    break;
                case "333":
                    tip = "获得三级蓝宝石防御+3";
                    player.ChangeDefence(3);
                    break;
                case "334":
                    tip = "获得四级蓝宝石防御+4";
                    player.ChangeDefence(4);
                    break;
                case "335":
                    tip = "获得五级蓝宝石防御+5";
                    player.ChangeDefence(5);
                    break;
                case "336":
                    tip = "获得六级蓝宝石防御+6";
                    player.ChangeDefence(6);
                    break;
                case "337":
                    tip = "获得七级蓝宝石防御+7";
                    player.ChangeDefence(7);
                    break;
                case "338":
                    tip = "获得八级蓝宝石防御+8";
                    player.ChangeDefence(8);
                    break;
                case "339":
                    tip = "获得九级蓝宝石防御+9";
                    player.ChangeDefence(9);
                    break;
                case "340":
                    tip = "获得十级蓝宝石防御+10";
                    player.ChangeDefence(10);
                    break;
                case "341":
                    tip = "获得一级黄宝石，等级+1";
                    // The level-up goes through UIManager.manager.move, not through player, so any
                    // stat changes it makes are handled there.
                    UIManager.manager.move.LevelUp();
                    break;
                case "342":
                    tip = "获得魔法药水(红)";
                    player.ChangeMP(25);
                    break;
                case "343":
                    tip = "获得魔法药水(黄)";
                    player.ChangeMP(50);
                    break;
                case "344":
                    tip = "获得魔法药水(蓝)";
                    player.ChangeMP(35);
                    break;
                case "345":
                    tip = "获得魔法药水(绿)";
                    player.ChangeMP(100);
                    break;
                case "346":
                    tip = "获得魔法药水(红)";
                    player.ChangeMP(25);
                    break;
                case "347":
                    tip = "获得七级黄宝石";
                    break;
                case "348":
                    tip = "获得八级黄宝石";
                    break;
                case "349":
                    tip = "获得九级黄宝石";
                    break;
                case "350":
                    tip = "获得十级黄宝石";
                    break;
                case "351":
                    tip = "获得一级绿宝石";
                    player.ChangeMagicDefence(1);
                    break;
                case "352":
                    tip = "获得二级绿宝石";
                    player.ChangeMagicDefence(2);
                    break;
                case "353":
                    tip = "获得三级绿宝石";
                    player.ChangeMagicDefence(3);
                    break;
                case "354":
                    tip = "获得四级绿宝石";
                    player.ChangeMagicDefence(4);
                    break;
                case "355":
                    tip = "获得五级绿宝石";
                    player.ChangeMagicDefence(5);
                    break;
                case "356":
                    tip = "获得六级绿宝石";
                    player.ChangeMagicDefence(6);
                    break;
                case "357":
                    tip = "获得七级绿宝石";
                    player.ChangeMagicDefence(7);
                    break;
                case "358":
                    tip = "获得八级绿宝石";
                    player.ChangeMagicDefence(8);
                    break;
                case "359":
                    tip = "获得九级绿宝石";
                    player.ChangeMagicDefence(9);
                    break;
                case "360":
                    tip = "获得十级绿宝石";
                    player.ChangeMagicDefence(10);
                    break;
                case "361":
                    tip = "获得一级金币，金币+10";
                    player.ChangeGold(10);
                    break;
                case "362":
                    tip = "获得二级金币，金币+20";
                    player.ChangeGold(20);
                    break;
                case "363":
                    tip = "获得三级金币，金币+50";
                    player.ChangeGold(50);
                    break;
                case "364":
                    tip = "获得四级金币，金币+100";
                    player.ChangeGold(100);
                    break;
                case "365":
                    tip = "获得五级金币，金币+10";
                    player.ChangeGold(10);
                    break;
                case "366":
                    tip = "获得六级金币，金币+10";
                    player.ChangeGold(10);
                    break;
                case "367":
                    tip = "获得七级金币，金币+10";
                    player.ChangeGold(10);
                    break;
                case "368":
                    tip = "获得八级金币，金币+10";
                    player.ChangeGold(10);
                    break;
                case "369":
                    tip = "获得九级金币，金币+10";
                    player.ChangeGold(10);
                    break;
                case "370":
                    tip = "获得十级金币，金币+10";
                    player.ChangeGold(10);
                    break;

            }

            // This shows the tip from the main switch, so every message from there, including a
            // failed door unlock, appears here once.
            if (!string.IsNullOrEmpty(tip))
            {
                UIManager.manager.ShowUITip(tip);
            }


            // Refreshes the display after any stat change above, even when nothing changed.
            UIManager.manager.UpdateUI();
            //注意上下楼的道具也算一个道具的
            if (isCanUp&& identity.id != "200" && identity.id != "201" && identity.id != "202" && identity.id != "203" && identity.id != "204")
            {
                // Records the consumed object at its tile on the current floor, so Map can treat
                // it as used. Stair and invisible ids 200 to 204 are excluded, so they always
                // remain.
                Map.SetDic(player.GetFloor(false), int.Parse(identity.x), int.Parse(identity.y), gameObject);
            }




            // The sound key defaults to "200". The branches below override it for id ranges. The
            // first matching branch wins, and ranges not listed keep the default.
            string audio = "200";

            // Ids 261 to 266 share one door sound, chosen only by id, whatever the unlock outcome
            // was.
            if (realID >= 261 && realID <= 266)
            {
                audio = "261";
            }
            else if (realID == 201 || realID == 200)
            {
                audio = "201";
            }
            else if (realID == 203 || realID == 204)
            {
                // Ids 203 and 204 pass an empty key to PlayAudio. How that is handled is up to
                // UIManager.
                audio = "";
            }
            else if (realID >= 301 && realID <= 320)
            {
                // Ids 301 to 320 share sound "301". Gems from 321 onward keep the default.
                audio = "301";
            }
            else if (realID == 268 || realID == 274 || realID == 278)
            {
                audio = "268";
            }


            // Plays after any floor change from ToFloor has already been requested above.
            UIManager.manager.PlayAudio(audio, false, false);





            // False for blocked objects, stairs, warps, hidden-floor walls and missing keys. True
            // otherwise, including for ids with no case.
            return isCanUp;
        }


        /// <summary>
        /// Consumes a door or wall. It is public, so it can be called from outside the class as
        /// well as from Use. The result depends only on identity.id, not on the current isUse
        /// value.
        /// </summary>
        public void SetUse()
        {
            // Fetched again because the floor name passed to Map.SetDic comes from the current
            // player.
            player = UIManager.manager.player;
            // Any id not listed in the switch ends with isUse true and stays active, which makes a
            // blocked object live. For example, id 276 becomes usable through the main switch of
            // Use.
            isUse = true;
            // The default effect name is only used for listed ids. Unlisted ids neither play an
            // effect nor update Map.
            string effect = "ChaosExplosion";

            // Every listed case sets isUse to false. That value here means "destroyed", leading to
            // the Map record, the effect and the deactivation below.
            switch (identity.id)
            {
                case "248":
                    isUse = false;
                    effect = "ChaosExplosion";
                    break;
                case "267":
                    isUse = false;
                    effect = "blackHoleBase";
                    break;
                case "278":
                case "268":
                    isUse = false;
                    effect = "ChaosExplosion";
                    break;
                case "269":
                case "270":
                case "271":
                case "272":
                    isUse = false;
                    effect = "deathExplosionBase";
                    // Only ids 269 to 272 play a sound from this method.
                    UIManager.manager.PlayAudio("269", false, false);
                    break;
                case "274":
                    isUse = false;
                    effect = "deathExplosionBase";
                    break;
            }




            // Only destroyed objects are recorded and get the effect. The effect is placed at this
            // object's transform before it is deactivated.
            if (!isUse)
            {
                // Uses the identity's x and y strings parsed as integers. Non-numeric coordinates
                // would throw before the effect plays.
                Map.SetDic(player.GetFloor(false), int.Parse(identity.x), int.Parse(identity.y), gameObject);
                UIManager.manager.PlayEffect(effect, transform);
            }


            // Hides destroyed objects and keeps live ones visible, so after this call isUse and
            // the active state always match.
            this.gameObject.SetActive(isUse);
        }


    }
