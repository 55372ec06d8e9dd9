/*
 * Checks the game's jobs end to end. Each test starts a session with Play.Start and drives it with
 * text commands through Session.Run: keys, clicks on UI paths, map taps, typed text, waits in
 * seconds and direct method calls. It then checks the printed output, the hero's string stats, map
 * cells and PlayerPrefs. Play.Stand puts the hero on a given floor and cell first, and stats such
 * as attack or HP are written directly to force an outcome. Tests that must see a restart pass the
 * same temporary prefs file to two Start calls. In the moves asserted here, w or Up lowers the
 * first cell number, a lowers the second and d raises it.
 */
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game, driven through the host's commands.</summary>
public class JobTests
{
    [Fact]
    public void NewGameStartsOnFloorZeroWithTheHeroOnItsStart()
    {
        Session s = Play.Start();
        string shown = s.TakeOutput();
        Assert.Contains("PlayScene shown", shown);
        Assert.Contains("PlayScene/Show/RoleInformation/HP: 1000", shown);
        Assert.Contains("PlayScene/Show/RoleInformation/Floor: 0", shown);
        // Cell 12,7 and world point 36,21 differ by a factor of three, so each cell spans three
        // world units along x and along world z.
        Assert.Contains("floor 0, hero at 12 7", s.Run("map"));
        Assert.Equal("36,21", Play.Hero.GetPlayerPosition());
    }

    [Fact]
    public void KeysAndHeldButtonsWalkAndWallsStopThem()
    {
        Session s = Play.Start();
        // The row is still 12 after s, so this step is refused.
        s.Run("key s");
        Assert.Equal("12", Play.HeroCell.x);
        // Holding Up for 0.5 s moves three cells, from row 12 to 9, so a held button keeps
        // stepping rather than moving once.
        s.Run("click PlayScene/Direction/Up 0.5");
        Assert.Equal("9", Play.HeroCell.x);
        s.Run("key a");
        Assert.Equal("9,7", Play.HeroCell.x + "," + Play.HeroCell.y);
        // Cell 9,7 at three units a cell gives 27 on world x and 21 on world z, with y left at 0.
        Assert.Equal(new Vector3(27, 0, 21), Play.Game.gm.transform.position);
    }

    [Fact]
    public void TapWalksTheFoundPathAndRefusesAWalledCell()
    {
        Session s = Play.Start();
        // The move panel opens on the tap itself; the walk runs over the waits that follow.
        Assert.Contains("MovePanel shown", s.Run("tap 9 7"));
        s.Run("wait 0.1");
        // After 0.1 s the hero has made one step toward the tapped cell, from row 12 to 11.
        Assert.Equal("11", Play.HeroCell.x);
        Assert.Contains("MovePanel hidden", s.Run("wait 1"));
        Assert.Equal("9,7", Play.HeroCell.x + "," + Play.HeroCell.y);
        // Once the hero arrives, the drawn path is emptied and the LineRenderer holds no points.
        Assert.Equal(0, Play.Game.gm.GetComponent<LineRenderer>().positionCount);
        // Cell 5,2 has no path to it, so the tap only gives a tip.
        Assert.Contains("Tip: 路径无法直接到达", s.Run("tap 5 2"));
    }

    [Fact]
    public void KeysPotionsGemsOpenDoorsAndGuardsOpenTheirWall()
    {
        Session s = Play.Start();
        // Pressing a at 3,5 acts on 3,4: the yellow-key count ends at 0 and that cell then reads
        // 260.
        Play.Stand(s, "1", 3, 5);
        Assert.Contains("Tip: 打开了黄门", s.Run("key a"));
        Assert.Equal("0", Play.Hero.GetYellowKey());
        Assert.Equal("260", Play.Cell("1", 3, 4));
        Play.Stand(s, "1", 3, 6);
        Assert.Contains("Tip: 钥匙不够", s.Run("key d"));
        Play.Stand(s, "1", 4, 12);
        s.Run("key w");
        Assert.Equal("1", Play.Hero.GetYellowKey());
        Play.Stand(s, "1", 3, 2);
        s.Run("key w");
        // From the starting 1000 HP the cell above adds 100, and the cell below adds 1 attack,
        // taking it from 13 to 14.
        Assert.Equal("1100", Play.Hero.GetHP());
        s.Run("key s");
        Assert.Equal("14", Play.Hero.GetAttack());
        Play.Stand(s, "1", 11, 6);
        Assert.Contains("Tip: 这面墙有些特殊", s.Run("key d"));
        Play.Stand(s, "1", 5, 6);
        s.Run("key a");
        s.Run("wait 1");
        // The cell at 11,7 is checked only after the step at 5,6 and a one-second wait.
        Assert.Equal("260", Play.Cell("1", 11, 7));

        // Lowering Map.minFloor to -30 lets Stand reach floor -6; the underground steps in
        // StairsNamedFloorsAndTheUnderground leave the same value.
        Map.minFloor = -30;
        Play.Stand(s, "-6", 12, 3);
        // Attack and defence of 500 make the forced fights below end in wins.
        Play.Hero.attack = "500";
        Play.Hero.defence = "500";
        foreach (var (x, y) in new[] { ("11", "7"), ("10", "8") })
        {
            Play.Game.move.Fight(Play.Game.GetMonster(x, y), true);
            s.Run("wait 1");
        }
        // Beating the monsters at 11,7 and 10,8 turns cell 4,10 into 270, and beating the one at
        // 10,7 turns it into 260.
        Assert.Equal("270", Play.Cell("-6", 4, 10));
        Play.Game.move.Fight(Play.Game.GetMonster("10", "7"), true);
        s.Run("wait 1");
        Assert.Equal("260", Play.Cell("-6", 4, 10));
    }

    [Fact]
    public void StairsNamedFloorsAndTheUnderground()
    {
        Session s = Play.Start();
        Play.Stand(s, "0", 3, 7);
        Assert.Contains("Tip: 正在前往楼层:1", s.Run("key w"));
        // Going up from floor 0 at 3,7 lands on floor 1 at 3,5, and w there brings the hero back
        // to floor 0 at 3,7.
        Assert.Equal("3,5", Play.HeroCell.x + "," + Play.HeroCell.y);
        s.Run("key w");
        Assert.Equal("0", Play.Hero.GetFloor(false));
        Assert.Equal("3,7", Play.HeroCell.x + "," + Play.HeroCell.y);

        Play.Stand(s, "3", 9, 2);
        Assert.Contains("这面墙有些特殊", s.Run("key a"));
        Play.Stand(s, "3", 4, 10);
        s.Run("key d");
        s.Run("wait 1");
        Play.Stand(s, "3", 9, 2);
        // The move from 9,2 is refused until the step at 4,10 has run; afterwards it leads to a
        // floor whose id is a word rather than a number.
        Assert.Contains("史莱姆之家", s.Run("key a"));
        Assert.Equal("shilaimuzhijia", Play.Hero.GetFloor(false));
        s.Run("key w");
        s.Run("key s");
        Assert.Equal("1", Play.Hero.GetFloor(false));

        Play.Stand(s, "0", 6, 11);
        Play.Game.AddJson("30530107");
        s.Run("key a");
        for (int i = 0; i < 3; i++) s.Run("key space");
        Assert.Equal("-1", Play.Hero.GetFloor(false));
        Assert.Equal(-30, Map.minFloor);
        Play.Stand(s, "-1", 12, 11);
        s.Run("key d");
        Assert.Equal("-2", Play.Hero.GetFloor(false));
        // Stepping right from -1 at 12,11 reaches floor -2, and the max floor then reads -2 as
        // well.
        Assert.Equal("-2", Play.Hero.GetMaxFloor());
    }

    [Fact]
    public void FightsShowDamageWinGoldAndLevelsAndRefuseOrKill()
    {
        Session s = Play.Start();
        s.Run("click OtherSettingPanel/HitSetting");
        Monster slime = Play.Game.GetMonster("4", "7");
        // With HitSetting clicked, a monster's label shows in red the damage the hero would take:
        // 10 for this slime, matching the drop from 1000 to 990 HP after the fight.
        Assert.Equal("<color=red>10</color>", slime.uiRt.GetComponentInChildren<Text>().text);
        // With exp at 99, this one fight brings level 2, which also lifts attack from 13 to 14.
        Play.Hero.exp = "99";
        Play.Stand(s, "0", 5, 7);
        s.Run("key w");
        Assert.Equal("990", Play.Hero.GetHP());
        Assert.Equal("1", Play.Hero.GetGold());
        Assert.Equal("2", Play.Hero.GetLevel());
        Assert.Equal("14", Play.Hero.GetAttack());
        s.Run("wait 1");
        // The beaten slime is checked after a one-second wait and by then its object is switched
        // off.
        Assert.False(slime.gameObject.activeSelf);

        Play.Stand(s, "1", 3, 4);
        Play.Hero.hp = "5";
        // With HP at 5, the monster at 3,3 declines the fight with a message.
        Assert.Contains("你走吧，我不想欺负一个战五渣渣", s.Run("key a"));

        Play.Stand(s, "20", 2, 5);
        Play.Hero.attack = "300";
        Play.Hero.defence = "300";
        // Fight returns true for this forced win; gold rises to 101 at once and the title is
        // checked after the next second.
        Assert.True(Play.Game.move.Fight(Play.Game.GetMonster("4", "7"), true));
        Assert.Equal("101", Play.Hero.GetGold());
        s.Run("wait 1");
        Assert.Equal("小有名气", Play.Hero.GetTitle());
        Play.Hero.attack = "10000";
        Play.Hero.ChangeTitle("锋芒初露");
        Assert.Equal("锋芒初露", Play.Hero.GetTitle());
        // Attack and defence go back to 13 so that the move on floor 3 ends in a loss.
        Play.Hero.attack = "13";
        Play.Hero.defence = "13";

        Play.Stand(s, "3", 3, 7);
        string died = s.Run("key s");
        Assert.Contains("你被【史莱姆王】击败", died);
        Assert.Contains("SaveFile shown", died);
        // A loss shows the defeat message and the save panel, and IsDie then reports true.
        Assert.True(Play.Game.IsDie());
    }

    [Fact]
    public void NpcsTalkLineByLineWithPortraitsRandomLinesAndEvents()
    {
        Session s = Play.Start();
        Play.Stand(s, "0", 9, 7);
        // This NPC's first line comes in red with portrait sprite 505. Each space press shows the
        // next line, and the fourth press closes the dialog.
        Assert.Contains("NPC/BG/Content: <color=red>每台设备只能注册一个账号，务必珍惜。</color>", s.Run("key w"));
        Assert.Equal("505", Play.Game.canvas.Find("NPC/BG/Head").GetComponent<Image>().sprite.name);
        Assert.Contains("<color=yellow>", s.Run("key space"));
        s.Run("key space");
        Assert.Contains("NPC/BG/Content: 这就是要进攻的地方了!", s.Run("key space"));
        Assert.Contains("NPC hidden", s.Run("key space"));

        Play.Stand(s, "4", 3, 12);
        string line = s.Run("key w");
        // This NPC says one of four lines, so any of them passes.
        Assert.Contains(new[] { "你知道五层有什么吗？", "别看了，我只是一具盔甲。", "真的别再看了。", "你这人烦不烦。" },
            l => line.Contains("NPC/BG/Content: " + l));
        s.Run("key space");

        Play.Stand(s, "5", 7, 2);
        s.Run("key s");
        while (Play.Hero.GetAttack() == "13") s.Run("key space");
        Assert.Equal("8", Play.Hero.GetAttack());
        Assert.Equal("500", Play.Hero.GetHP());

        Map.minFloor = -30;
        Play.Stand(s, "-8", 10, 7);
        Play.Hero.nickName = "小明";
        Dialog.manager.Dialogs("[张铭]随意.只要送奖励就行.");
        // After this bracketed line is run, the monster at 7,7 has its SpriteRenderer switched
        // off.
        Assert.False(Play.Game.GetMonster("7", "7").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void ShopSellsForGoldAndSaysWhenShort()
    {
        Session s = Play.Start();
        Play.Stand(s, "11", 3, 11);
        Assert.Contains("Shop shown", s.Run("key w"));
        // Without gold the attack item only gives a tip. With 250 gold one buy adds 3 attack (13
        // to 16) and takes 100 gold (250 to 150).
        Assert.Contains("Tip: 金币不够啊", s.Run("click Shop/ShopItem/Viewport/Content/attack"));
        Play.Hero.gold = "250";
        Assert.Contains("Tip: 攻击+3", s.Run("click Shop/ShopItem/Viewport/Content/attack"));
        Assert.Equal("16", Play.Hero.GetAttack());
        Assert.Equal("150", Play.Hero.GetGold());
    }

    [Fact]
    public void DepositBanksAndReturnsStats()
    {
        Session s = Play.Start();
        Play.Game.AddBag("291", true);
        s.Run("call Deposit GameObject SetActive True");
        s.Run("click Deposit/attack");
        s.Run("type Deposit/SaveInput 5");
        // Saving 5 moves attack from the hero to the bank: 13 drops to 8 and the bank label shows
        // 5.
        Assert.Contains("Deposit/attackSave/Text: 攻击:5", s.Run("click Deposit/save"));
        Assert.Equal("8", Play.Hero.GetAttack());
        s.Run("type Deposit/SaveInput 2");
        s.Run("click Deposit/read");
        // Reading 2 moves it back: attack goes from 8 to 10 and the bank from 5 to 3.
        Assert.Equal("10", Play.Hero.GetAttack());
        Assert.Equal("3", Play.Hero.attackSave);
        s.Run("type Deposit/SaveInput -5");
        s.Run("click Deposit/save");
        // A negative amount changes neither the hero's attack nor the bank.
        Assert.Equal("10", Play.Hero.GetAttack());
        Assert.Equal("3", Play.Hero.attackSave);
        Assert.False(Play.Game.canvas.Find("Deposit/hp").GetComponent<Button>().interactable);
    }

    [Fact]
    public void SaveLoadClearAndResetAndTheLastSaveLoadsAtStart()
    {
        // A fresh temp prefs file keeps these saves apart from other tests, and passing it to the
        // second Start lets that session load what the first one saved.
        string prefs = Path.Combine(Path.GetTempPath(), "prefs-save-" + System.Guid.NewGuid() + ".json");
        Session s = Play.Start(prefs: prefs);
        Play.Stand(s, "1", 3, 6);
        Play.Hero.gold = "42";
        s.Run("call SaveFile GameObject SetActive True");
        s.Run("call SaveFile SaveData Init True");
        s.Run("click \"SaveFile/Scroll View/Viewport/Content/SaveFileItem2\"");
        Assert.Contains("SaveFile hidden", s.Run("click \"SaveFile/Scroll View/Viewport/Content/SaveFileItem2\""));

        s = Play.Start(prefs: prefs);
        // The new session resumes from the last save: floor 1, cell 3,6, gold 42.
        Assert.Contains("floor 1, hero at 3 6", s.Run("map"));
        Assert.Equal("42", Play.Hero.GetGold());

        s.Run("call SaveFile GameObject SetActive True");
        Assert.Contains("SaveFileItem2: 存档2   张铭第 1 区", s.Run("call SaveFile SaveData Init False"));
        s.Run("click \"SaveFile/Scroll View/Viewport/Content/Clear\"");
        // Reset takes two clicks: the first only warns, and the second restarts at floor 0, cell
        // 12,7, with no gold.
        Assert.Contains("Tip: 再次点击游戏将从零开始!", s.Run("click \"SaveFile/Scroll View/Viewport/Content/Reset\""));
        s.Run("click \"SaveFile/Scroll View/Viewport/Content/Reset\"");
        Assert.Contains("floor 0, hero at 12 7", s.Run("map"));
        Assert.Equal("0", Play.Hero.GetGold());

        s.Run("call SaveFile GameObject SetActive True");
        s.Run("call SaveFile SaveData Init True");
        Assert.Contains("Tip: 再次点击将清空所有数据！", s.Run("click \"SaveFile/Scroll View/Viewport/Content/Clear\""));
        Assert.Contains("Tip: 已经清空完毕", s.Run("click \"SaveFile/Scroll View/Viewport/Content/Clear\""));
        // Clear also takes two clicks, and after the second one the stored account string is
        // empty.
        Assert.Equal(string.Empty, PlayerPrefs.GetString("PlayerAccountVer1_4"));
    }

    [Fact]
    public void FloorJumpListsTheFloorsReachedAndGoesThere()
    {
        Session s = Play.Start();
        // Without item 501 in the bag, g only gives a tip; with it, g opens the list of floors
        // reached, here floor 3.
        Assert.Contains("Tip: 还没有获得跳跃楼层的能力", s.Run("key g"));
        Play.Stand(s, "3", 12, 3);
        Play.Game.AddBag("501", true);
        string opened = s.Run("key g");
        Assert.Contains("FloorJump shown", opened);
        Assert.Contains("FloorJump/Function/Floor(Clone)/Text: 3", opened);
        s.Run("key g");
        s.Run("key d");
        Assert.Equal("4", Play.HeroCell.y);
        Play.Hero.maxFloor = "2";
        s.Run("key g");
        s.Run("key g");
        Play.Hero.maxFloor = "3";
        s.Run("key g");
        Assert.True(Play.Game.canvas.Find("FloorJump/Function").GetChild(2).gameObject.activeSelf);
        // Choosing an entry moves the hero to floor 2 and closes the list.
        s.Run("click FloorJump/Function/Floor(Clone):2");
        Assert.Equal("2", Play.Hero.GetFloor(false));
        Assert.False(Play.Game.canvas.Find("FloorJump").gameObject.activeSelf);
    }

    [Fact]
    public void MonsterManualListsThisFloorsMonsters()
    {
        Session s = Play.Start();
        Play.Stand(s, "1", 3, 5);
        string listed = s.Run("key escape");
        Assert.Contains("MonsterManual shown", listed);
        // Floor 1 lists three monsters, each line giving name, HP, attack and defence.
        Assert.Contains("绿史莱姆      生命：35      攻击：18      防御：1", listed);
        Assert.Equal(3, Play.Game.canvas.Find("MonsterManual/Scroll View/Viewport/Content").childCount);
        Assert.Contains("MonsterManual hidden", s.Run("key escape"));
    }

    [Fact]
    public void NicknameAndPortraitAreChosenAndKept()
    {
        Session s = Play.Start();
        Play.Stand(s, "0", 7, 3);
        Assert.Contains("SelectNickname shown", s.Run("key a"));
        s.Run("click SelectNickname/Image/SelectHeadImage/Head2");
        s.Run("type SelectNickname/Image/InputField 小明");
        Assert.Contains("Tip: 更换成功", s.Run("click SelectNickname/Image/Sure"));
        Assert.Equal("小明", PlayerPrefs.GetString("ChangeNickName"));
        Assert.Equal("511", PlayerPrefs.GetString("ChangeHeadImage"));
        // Head2 gives head image 511. Both the nickname and the image are written to PlayerPrefs,
        // and MoveFuntion.isMove is true after Sure.
        Assert.Equal("511", Play.Hero.GetHeadImage());
        Assert.True(MoveFuntion.isMove);
    }

    [Fact]
    public void SettingsMuteAndAreRemembered()
    {
        string prefs = Path.Combine(Path.GetTempPath(), "prefs-set-" + System.Guid.NewGuid() + ".json");
        Session s = Play.Start(prefs: prefs);
        Assert.Contains("UIPool shown", s.Run("click OtherSettingPanel/HitSetting"));
        s.Run("click OtherSettingPanel/MusicSetting");
        s.Run("click OtherSettingPanel/MusicSound");
        // The mute reaches both the game's and the main camera's AudioSource, and it survives a
        // restart on the same prefs file; while it is on, a music item plays nothing.
        Assert.True(Play.Game.GetComponent<AudioSource>().mute);
        Assert.True(Camera.main.GetComponent<AudioSource>().mute);
        s = Play.Start(prefs: prefs);
        Assert.True(Play.Game.canvas.Find("UIPool").gameObject.activeSelf);
        Assert.True(Camera.main.GetComponent<AudioSource>().mute);
        Assert.DoesNotContain("play:", s.Run("click PlayScene/MusicZone/Function/MusicItem1"));
    }

    [Fact]
    public void MusicZonePlaysTheChosenClip()
    {
        Session s = Play.Start();
        // Each music item plays its own clip, looped on the main camera's AudioSource.
        Assert.Contains("play: 神迹时代", s.Run("click PlayScene/MusicZone/Function/MusicItem1"));
        Assert.Contains("play: 远航", s.Run("click PlayScene/MusicZone/Function/MusicItem11"));
        Assert.True(Camera.main.GetComponent<AudioSource>().loop);
    }

    [Fact]
    public void DifficultyChoiceShowsTipsAndSureSetsIt()
    {
        Session s = Play.Start();
        // Start does nothing until the 3 s wait has passed.
        Assert.Contains("Star/Start has nothing to click", s.Run("click Star/Start"));
        s.Run("wait 3");
        Assert.Contains("Star/SelectionDifficulty/Tip: 新手请玩这个难度", s.Run("click Star/Start"));
        Assert.Contains("初始攻防：10\n怪物属性：提高", s.Run("click Star/SelectionDifficulty/LV4"));
        // LV4 only takes effect on Sure. 3.1 s later the play scene shows LV4 with attack 10, and
        // the hero is at 12,7.
        string sure = s.Run("click Star/SelectionDifficulty/Sure");
        Assert.Contains("当前的难度为：地狱4", sure);
        Assert.Contains("Star/FirstChapter shown", sure);
        string entered = s.Run("wait 3.1");
        Assert.Contains("PlayScene/Show/RoleInformation/Difficulty: LV4", entered);
        Assert.Contains("PlayScene/Show/RoleInformation/Attack: 10", entered);
        Assert.Contains("floor 0, hero at 12 7", s.Run("map"));
        Assert.Equal("0", Play.Hero.GetYellowKey());
    }

    [Fact]
    public void StatManualExplainsAnItemForThreeSeconds()
    {
        Session s = Play.Start();
        s.Run("wait 0.1");
        // The explanation shows on the click and is hidden by 3.1 s after it (2.8 + 0.3).
        Assert.Contains("PlayScene/Show/Introduce: 连击，影响每回合的出手次数", s.Run("click PlayScene/Show/RoleInformation/DoubleHit"));
        s.Run("wait 2.8");
        Assert.Contains("PlayScene/Show/Introduce hidden", s.Run("wait 0.3"));
    }

    [Fact]
    public void ShortcutKeysWorkOnTheDesktopOnly()
    {
        Session s = Play.Start();
        Play.Stand(s, "0", 9, 7);
        s.Run("key w");
        Assert.Contains("<color=yellow>", s.Run("key space"));
        Assert.Contains("MonsterManual shown", s.Run("key escape"));
        Play.Game.AddBag("501", true);
        Assert.Contains("FloorJump shown", s.Run("key g"));
        Assert.Contains("FloorJump hidden", s.Run("key g"));

        // On Android the ShortCutKey component is disabled, so escape no longer opens the manual.
        s = Play.Start(android: true);
        Assert.False(Play.Game.GetComponent<ShortCutKey>().enabled);
        Assert.DoesNotContain("MonsterManual shown", s.Run("key escape"));
    }

    [Fact]
    public void LoadingAndLoginEnterTheGame()
    {
        Session s = Play.Start("Loading");
        // Loading reaches 100% within 2.5 s, and a click on the panel then loads the Star scene.
        string loaded = s.Run("wait 2.5");
        Assert.Contains("Panel/Percent: 100%", loaded);
        Assert.Contains("Panel/TextItem shown", loaded);
        Assert.Contains("scene Star", s.Run("click Panel"));
        Assert.Equal("Star", s.Scene);

        s = Play.Start("Login");
        Assert.Contains("scene Star", s.Run("call LoginBmob LoginBmob Click"));
    }

    [Fact]
    public void AdsShowOnTimeAndOnRequest()
    {
        Session s = Play.Start();
        // The timed ad shows between 299 and 301 s of play and is hidden again within the next 15
        // s.
        s.Run("wait 299");
        string shown = s.Run("wait 2");
        Assert.Contains("ADAnimation/Image shown", shown);
        Assert.True(Play.Game.canvas.Find("ADAnimation").GetComponent<Animator>().parameters["Start"]);
        Assert.Contains("ADAnimation/Image hidden", s.Run("wait 15"));
        Assert.Contains("Advertisement.Show()", s.Run("call UnityADManager UnityADManager ShowAD"));
        Assert.False(Play.Game.canvas.Find("AdViewDemo").GetComponent<AdViewDemo>().enabled);

        // On the desktop AdViewDemo stays disabled; on Android the AD6 button goes through the
        // Java bridge.
        s = Play.Start(android: true);
        Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.showVideo()", s.Run("click AdViewDemo/AD6"));
    }

    [Fact]
    public void AstarDemoMarksTheRouteFromOneOne()
    {
        Session s = Play.Start("Test");
        // The demo's path to 5,5 has nine points including both ends at one world unit a cell; a
        // second tap ends the new path on 3,6.
        s.Run("tap 5 5");
        s.Run("wait 1");
        var points = GameObject.Find("Point").transform.Cast<Transform>().Select(t => t.position).ToList();
        Assert.Equal(new Vector3(1, 0, 1), points[0]);
        Assert.Equal(new Vector3(2, 0, 4), points[4]);
        Assert.Equal(new Vector3(5, 0, 5), points[8]);
        Assert.Equal(9, points.Count);
        s.Run("tap 3 6");
        s.Run("wait 1");
        Assert.Equal(new Vector3(3, 0, 6), GameObject.Find("Point").transform.Cast<Transform>().Last().position);
    }

    [Fact]
    public void ChallengeMenuAndDropdownAnswer()
    {
        Session s = Play.Start();
        Assert.Contains("LV3", s.Run("click Dekaron/Funtion/DekaronItem3"));

        PlayerPrefs.SetString("HitSetting", "True");
        s = Play.Start("Test");
        // The Test scene's dropdown offers 30 options, and answering one and pressing space
        // empties the HitSetting value set before Start.
        Assert.Equal(30, GameObject.Find("Dropdown").GetComponent<TMP_Dropdown>().options.Count);
        Assert.Contains("29", s.Run("click Dropdown 29"));
        s.Run("key space");
        Assert.Equal(string.Empty, PlayerPrefs.GetString("HitSetting"));
    }

    [Fact]
    public void MagicCoinsAreStoredEncryptedAndBossesReportToTheRoleRecord()
    {
        Session s = Play.Start();
        // Magic coins are stored as DES text under the key magicCoi and start at 0.
        Assert.Equal("0", PassCode.DecryptDES(PlayerPrefs.GetString("magicCoin"), "magicCoi"));
        Play.Stand(s, "10", 6, 7);
        Play.Hero.attack = "400";
        Play.Hero.defence = "400";
        // A won boss fight on floor 10 sends the role record an update noted 10级BOSS. The BOSSBOSS
        // value stored in prefs decrypts to the same coin reward.
        Assert.Contains("HelloBmob.UpdateRole(", s.Run("key s"));
        Assert.Equal("10级BOSS", Play.Game.GetComponent<HelloBmob>().note);
        int reward = Play.Game.GetComponent<HelloBmob>().coin;
        Assert.Equal(reward.ToString(), PassCode.DecryptDES(PlayerPrefs.GetString("BOSSBOSS"), "BOSSBOSS"));
    }

    [Fact]
    public void LeaderWritesALineOnce()
    {
        string file = Application.dataPath + "/Resources/TextData/DialogTXT.txt";
        // The file is deleted before and after the test, so the check sees only these writes; the
        // second identical Write adds no line.
        File.Delete(file);
        try
        {
            Play.Start();
            Leader leader = new GameObject("Leader").AddComponent<Leader>();
            leader.Write("[老人]...");
            leader.Write("[老人]...");
            Assert.Equal(new[] { "[老人]..." }, File.ReadAllLines(file));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void EffectsArePlacedScaledTurnedAndRemoved()
    {
        Session s = Play.Start();
        Transform at = Play.Game.GetMonster("4", "7").transform;
        // The effect is placed at the monster's world position with no parent and scale 3,3,1. It
        // has turned by 0.1 s and is destroyed within 5.1 s.
        Play.Game.PlayEffect("ChaosExplosion", at);
        GameObject effect = GameObject.Find("ChaosExplosion(Clone)");
        Assert.Equal(at.position, effect.transform.position);
        Assert.Null(effect.transform.parent);
        Assert.Equal(new Vector3(3, 3, 1), effect.transform.localScale);
        s.Run("wait 0.1");
        Assert.NotEqual(Quaternion.identity, effect.transform.rotation);
        s.Run("wait 5");
        // Assert.False uses Object's bool conversion, which gives false once the object is marked
        // destroyed.
        Assert.False(effect);
    }
}
