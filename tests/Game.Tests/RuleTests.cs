/*
 * Checks the game's rules inside a running scene. Most tests start a session through Play, read or
 * change a monster, prop, map cell or the hero, and compare the text values the game returns. The
 * state they touch is static (UIManager.manager, Map's floors and minFloor), so the assembly turns
 * off parallel runs and each test starts its own session first. PassCode and PathFindingMesh are
 * checked without a session.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths the jobs rest on.</summary>
public class RuleTests
{
    /// <summary>Floor 0's slime (hp 35, attack 18, defence 1) against the easy hero (13/13, hp 1000).</summary>
    static Monster Slime(out Session s)
    {
        // Each call starts a fresh session with a new temporary PlayerPrefs file, so calling Slime
        // again gets an unharmed slime and hero.
        s = Play.Start();
        s.Run("key s");
        return Play.Game.GetMonster("4", "7");
    }

    [Fact]
    public void DamageCountsTheHitsBeforeTheKillAndEachTrait()
    {
        Monster m = Slime(out _);
        // 13 − 1 = 12 damage a hit needs 3 hits for 35 hp, and the slime strikes back 2 times
        // before it dies: 2 × (18 − 13) = 10.
        Assert.Equal("10", m.GetHit());
        m.attribute = "先攻";
        // With 先攻 all three of the slime's strikes count: 3 × 5 = 15.
        Assert.Equal("15", m.GetHit());
        m.attribute = "魔攻";
        // 36 = 2 × 18: the hero's defence is not subtracted.
        Assert.Equal("36", m.GetHit());
        m.attribute = "吸血";
        Assert.Equal("350", m.GetHit());
        m.attribute = "破甲";
        Assert.Equal("21", m.GetHit());
        Play.Hero.mp = "10";
        m.attribute = "闪耀";
        Assert.Equal("30", m.GetHit());
        m.attribute = "None";
        m.doubleHit = "2";
        // Two strikes a turn double the base: 2 × 10 = 20.
        Assert.Equal("20", m.GetHit());
        m.doubleHit = "1";
        m.attribute = "坚固";
        // 坚固 lifts defence to 12, so the hero deals 1 a hit and needs 35 hits; 34 returns of 5
        // give 170.
        Assert.Equal("170", m.GetHit());
        Assert.Equal("12", m.defence);
    }

    [Fact]
    public void DamageIsUnknownWhenTheHeroCannotHurtAndColouredByShareOfLife()
    {
        Monster m = Slime(out _);
        m.defence = "13";
        // Defence equal to the hero's attack leaves no damage per hit, so no count can be made.
        Assert.Equal("???", m.GetHit());
        Assert.Equal("<color=white>???</color>", m.GetHit(1));
        m.defence = "1";
        m.attack = "10";
        // The colour follows the share of the hero's 1000 hp: 0 is green, 300 (150 × 2) blue, 600
        // orange, all 1000 white. GetHit(2) gives the bare number.
        Assert.Equal("<color=green>0</color>", m.GetHit(1));
        m.attack = "163";
        Assert.Equal("<color=blue>300</color>", m.GetHit(1));
        m.attack = "313";
        Assert.Equal("<color=orange>600</color>", m.GetHit(1));
        m.attack = "513";
        Assert.Equal("<color=white>1000</color>", m.GetHit(1));
        Assert.Equal("1000", m.GetHit(2));
    }

    [Fact]
    public void SetAttributeNamesTraitsCombosAndRevives()
    {
        Monster m = Slime(out _);
        m.attribute = "先攻&坚固";
        m.SetAttribute();
        // Traits split on & are bracketed in order, and combo and revive tags follow them.
        Assert.Equal("[先攻][坚固]", m.ch);
        m.attribute = "None";
        m.doubleHit = "3";
        m.SetAttribute();
        Assert.Equal("[3连击]", m.ch);
        m.attribute = "先攻";
        m.life = "2";
        m.SetAttribute();
        Assert.Equal("[先攻][3连击][重生LV2]", m.ch);
    }

    [Fact]
    public void ForcedFightsLoseToHeavyHitsAndRevivingMonstersHurtEachRoundButPayOnce()
    {
        Monster m = Slime(out Session s);
        MoveFuntion move = Play.Game.move;
        m.attack = "613";
        // (613 − 13) × 2 = 1200 is more than 1000, so the forced fight is lost and hp stops at 1.
        Assert.False(move.Fight(m, true));
        Assert.Equal("1", Play.Hero.GetHP());

        m = Slime(out s);
        m.life = "1";
        // With one revive the hero takes 10 in each of two rounds (1000 → 980), but gold is paid
        // only once.
        Assert.True(Play.Game.move.Fight(m, true));
        Assert.Equal("1", Play.Hero.GetGold());
        Assert.Equal("980", Play.Hero.GetHP());
    }

    [Fact]
    public void WinsApplyTheMonstersLosingTraits()
    {
        Monster m = Slime(out _);
        m.attribute = "腐蚀&酸腐&金甲";
        // All three traits apply after a win: effect goes to −6, and attack and defence each fall
        // from 13 to 3.
        Assert.True(Play.Game.move.Fight(m, false));
        Assert.Equal("-6", Play.Hero.GetEffct());
        Assert.Equal("3", Play.Hero.GetAttack());
        Assert.Equal("3", Play.Hero.GetDefence());
    }

    [Fact]
    public void GuardDoorsStayShutAndStairsAndPickupsBehave()
    {
        Session s = Play.Start();
        Play.Stand(s, "10", 5, 7);
        Prop guard = Play.Game.GetProp("4", "7");
        Assert.False(guard.Use());
        Assert.Contains("Tip: 需要杀掉守卫", s.Run("wait 0.1"));

        Assert.True(Play.Game.GetProp("5", "6").onlyMove);
        // The pickup's cell is cleared to 260 and the hero gains 100 hp.
        Assert.True(Play.Game.GetProp("9", "3").Use());
        Assert.Equal("260", Play.Cell("10", 9, 3));
        Assert.Equal("1100", Play.Hero.GetHP());

        // Stairs return false from Use yet move the hero up one floor, to (12,3).
        Assert.False(Play.Game.GetProp("2", "7").Use());
        Assert.Equal("11", Play.Hero.GetFloor(false));
        Assert.Equal("12,3", Play.HeroCell.x + "," + Play.HeroCell.y);
        Play.Stand(s, "30", 2, 7);
        // On floor 30 the same stairs refuse and show a tip.
        Assert.False(Play.Game.GetProp("2", "7").Use());
        Assert.Contains("Tip: 已经在最顶层了", s.Run("wait 0.1"));
    }

    [Fact]
    public void MapTextRoundTripsAndKeepsTheFloorsInOrder()
    {
        Play.Start();
        var grid = new List<List<string>> { new List<string> { "101", "200" }, new List<string> { "203", "121" } };
        // Each row is its cells joined by commas and closed with ",."; StringToMap reverses this.
        Assert.Equal("101,200,.203,121,.", Map.MapToString(grid));
        Assert.Equal(grid, Map.StringToMap("101,200,.203,121,."));

        string[] pieces = Map.MakeMapGroup1_30_UN1_UN30().Split('*');
        // The checks below pin floor 7 at index 7, floor −1 at 31 and the kuloujianyu floor last.
        Assert.Equal(63, pieces.Length);
        Assert.Equal(Map.MapToString(Map.GetMap("7")), pieces[7]);
        Assert.Equal(Map.MapToString(Map.GetMap("-1")), pieces[31]);
        Assert.Equal(Map.MapToString(Map.GetMap(Map.kuloujianyu)), pieces[62]);
        // Point (16, −2) on floor 0 must read the same cell as GetMap("0")[14][0].
        Assert.Equal(Map.GetMap("0")[14][0], Map.MapPoint("0", 16, -2));
    }

    [Fact]
    public void SetDicClearsACellButLeavesStairs()
    {
        Session s = Play.Start();
        Play.Stand(s, "1", 3, 5);
        Monster m = Play.Game.GetMonster("3", "3");
        // Clearing a monster's cell writes 260, disables the Monster, drops its sprite and sets
        // its id to 702.
        Map.SetDic("1", 3, 3, m.gameObject);
        Assert.Equal("260", Play.Cell("1", 3, 3));
        Assert.False(m.enabled);
        Assert.Null(m.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal("702", m.identity.id);

        Prop stairs = Play.Game.GetProp("2", "5");
        // A stairs cell keeps its 201 code.
        Map.SetDic("1", 2, 5, stairs.gameObject);
        Assert.Equal("201", Play.Cell("1", 2, 5));
    }

    [Fact]
    public void PlayerLifeNeverDropsBelowOneAndLevelsCarryTheRest()
    {
        Play.Start().Run("key s");
        Player p = Play.Hero;
        // A fall past zero returns false and leaves 1 hp.
        Assert.False(p.ChangeHP(-5000));
        Assert.Equal("1", p.GetHP());
        // 150 exp gives one level and carries 50 over; the level adds 1 to attack (13 → 14).
        p.ChangeEXP(150, Play.Game.move);
        Assert.Equal("50", p.GetEXP());
        Assert.Equal("2", p.GetLevel());
        Assert.Equal("14", p.GetAttack());
    }

    [Fact]
    public void MaxFloorGrowsUpwardAboveGroundAndDownwardBelow()
    {
        Play.Start();
        Player p = Play.Hero;
        // Above ground the highest floor reached is kept, and the named floor leaves it alone.
        p.ChangeFloor("5");
        p.ChangeFloor("3");
        Assert.Equal("5", p.GetMaxFloor());
        p.ChangeFloor(Map.shilaimuzhijia);
        Assert.Equal("5", p.GetMaxFloor());
        // minFloor is static and is not restored here. Below ground the deepest floor counts, so
        // −4 stays after −2.
        Map.minFloor = -30;
        p.maxFloor = "-1";
        p.ChangeFloor("-4");
        p.ChangeFloor("-2");
        Assert.Equal("-4", p.GetMaxFloor());
    }

    [Fact]
    public void ReadingAnEmptySlotSaysSoAndCheatsAreRecorded()
    {
        Session s = Play.Start();
        s.Run("call SaveFile GameObject SetActive True");
        s.Run("call SaveFile SaveData Init False");
        s.Run("click \"SaveFile/Scroll View/Viewport/Content/SaveFileItem3\"");
        Assert.Contains("Tip: 所选存档为空", s.Run("click \"SaveFile/Scroll View/Viewport/Content/SaveFileItem3\""));

        // Changing keys stores a cheat mark in PlayerPrefs, and the next floor change copies it
        // into data.cheat with a trailing *.
        Play.Hero.ChangeRedKey(5);
        Assert.Equal("修改钥匙", PlayerPrefs.GetString("CheatState"));
        Play.Game.data.cheat = string.Empty;
        Map.ToFloor("1");
        Assert.Equal("修改钥匙*", Play.Game.data.cheat);
    }

    [Fact]
    public void BankingMoreThanThereIsChangesNothing()
    {
        Session s = Play.Start();
        Play.Game.AddBag("290", true);
        s.Run("call Deposit GameObject SetActive True");
        Assert.Contains("Tip: 请选择一个提取的类型", s.Run("click Deposit/save"));
        s.Run("click Deposit/hp");
        s.Run("type Deposit/SaveInput 2000");
        // 2000 is more than the hero's 1000 hp and more than the empty store, so both moves are
        // refused and both totals stay.
        Assert.Contains("Tip: 没有足够的生命可以存放", s.Run("click Deposit/save"));
        Assert.Contains("Tip: 没有足够的生命可以提取", s.Run("click Deposit/read"));
        Assert.Equal("1000", Play.Hero.GetHP());
        Assert.Equal("0", Play.Hero.hpSave);
    }

    [Fact]
    public void NicknamesNeedOneToSevenCharactersWithoutBrackets()
    {
        Session s = Play.Start();
        Play.Stand(s, "0", 7, 3);
        s.Run("key a");
        // Eight characters is one too many, and brackets are refused next; after both the nickname
        // is unchanged.
        s.Run("type SelectNickname/Image/InputField 一二三四五六七八");
        Assert.Contains("Tip: 昵称可以输入1-7个字符哦", s.Run("click SelectNickname/Image/Sure"));
        s.Run("type SelectNickname/Image/InputField [hero]");
        Assert.Contains("Tip: 不能含有特殊符号[]", s.Run("click SelectNickname/Image/Sure"));
        Assert.Equal("张铭", Play.Hero.GetNickName());
    }

    [Fact]
    public void PassCodeRoundTripsAndGivesNullWhenItFails()
    {
        // Both the 8-character and the 10-character key round-trip. Text that isn't base64, or a
        // 5-character key, gives null.
        string secret = PassCode.EncryptDES("1234", "magicCoi");
        Assert.NotEqual("1234", secret);
        Assert.Equal("1234", PassCode.DecryptDES(secret, "magicCoi"));
        Assert.Equal("1234", PassCode.DecryptDES(PassCode.EncryptDES("1234", "magicCoins"), "magicCoins"));
        Assert.Null(PassCode.DecryptDES("not base64", "magicCoi"));
        Assert.Null(PassCode.EncryptDES("1234", "short"));
    }

    [Fact]
    public void PathFinderGoesAroundWallsAndGivesNullWhenShutOut()
    {
        var mesh = new PathFindingMesh(5, 5);
        // The wall at x = 2 covers y 0 to 3 and leaves one gap at y = 4.
        for (int y = 0; y < 4; y++) mesh.SetBlock(2, y, true);
        mesh.SetStart(0, 0);
        mesh.SetTarget(4, 0);
        List<PathFindingGrid> path = mesh.GetPath();
        // Up 4, across 4 and down 4 make 12 steps, so 13 cells counting the start; index 6 is the
        // gap (2,4).
        Assert.Equal(13, path.Count);
        Assert.Equal("0,0", path[0].X + "," + path[0].Y);
        Assert.Equal("2,4", path[6].X + "," + path[6].Y);
        Assert.Equal("4,0", path[12].X + "," + path[12].Y);
        // Each pair of neighbouring cells must be one orthogonal step apart.
        Assert.All(path.Zip(path.Skip(1)), p => Assert.Equal(1, System.Math.Abs(p.First.X - p.Second.X) + System.Math.Abs(p.First.Y - p.Second.Y)));

        // Once the gap is closed there is no way through. A target on a wall cell also gives null.
        mesh.SetBlock(2, 4, true);
        Assert.Null(mesh.GetPath());
        mesh.SetTarget(2, 2);
        Assert.Null(mesh.GetPath());
    }

    [Fact]
    public void EveryMonsterHasItsRecordAndEveryFloorBuilds()
    {
        Play.Start();
        var enemy = new Enemy();
        enemy.Init();
        // Floors −30 to 30 (61 values) plus the two named floors.
        var floors = Enumerable.Range(-30, 61).Select(f => f.ToString()).Concat(new[] { Map.shilaimuzhijia, Map.kuloujianyu });
        foreach (string floor in floors)
        {
            // Three-character codes that start with 7 are counted as monsters, and each one needs
            // a doglist entry.
            foreach (string code in Map.GetMap(floor).SelectMany(row => row).Where(c => c.StartsWith("7") && c.Length == 3))
            {
                Assert.True(enemy.doglist.ContainsKey(code), "no record for " + code);
            }
            // Building the floor must make one monsterlist entry per such code.
            Map.CreateMap(floor, "203");
            Assert.Equal(Map.GetMap(floor).SelectMany(r => r).Count(c => c.StartsWith("7") && c.Length == 3), Play.Game.monsterlist.Count);
        }
    }
}
