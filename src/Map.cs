/*
 * Stores the tile grid of every floor as lists of code strings, builds the grids from literals,
 * packs them into one saved string and unpacks it again, and creates the Unity objects for the
 * floor being played. InitMakeMap1 fills the grid fields from the literal methods and saves them
 * through MakeMapGroup1_30_UN1_UN30. InitNormal parses the saved string from UIManager data back
 * into the same fields and indexes them by floor key in dic. Every later lookup reads dic,
 * including GetMap, CreateMap, MapPoint, SetDic, SetPlayerPosition and ToFloor, so InitNormal must
 * run first. Cells written through dic change the same list objects the fields hold, so both see
 * each edit until InitMakeMap1 assigns new lists.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Text;


/// <summary>
/// Static, so the grids, the dic index, the current map root and the floor limits are shared by the
/// whole game; there is no per-instance state.
/// </summary>
public static class Map {
    /// <summary>
    /// Maps a floor key to its grid. The keys are "0" to "30", "-1" to "-30" and the two named
    /// constants, so the named floors cannot be found as "1003" or "1013". Only InitNormal fills
    /// it; until then every indexer here throws KeyNotFoundException. The values are the same list
    /// objects the fields below hold, so writing a cell through dic also changes the field's grid.
    /// </summary>
    static Dictionary<string, List<List<string>>> dic = new Dictionary<string, List<List<string>>>();
    /// <summary>
    /// Below-ground grids. Each is indexed [row][column]; CreateMap turns the row into world x and
    /// the column into world z. The literal grids are 15 rows of 15 codes.
    /// </summary>
    static List<List<string>> mapUN01;//地下
    static List<List<string>> mapUN02;//地下
    static List<List<string>> mapUN03;//地下
    static List<List<string>> mapUN04;
    static List<List<string>> mapUN05;
    static List<List<string>> mapUN06;
    static List<List<string>> mapUN07;
    static List<List<string>> mapUN08;
    static List<List<string>> mapUN09;
    static List<List<string>> mapUN10;
    static List<List<string>> mapUN11;
    static List<List<string>> mapUN12;
    static List<List<string>> mapUN13;
    static List<List<string>> mapUN14;
    static List<List<string>> mapUN15;
    static List<List<string>> mapUN16;
    static List<List<string>> mapUN17;
    static List<List<string>> mapUN18;
    static List<List<string>> mapUN19;
    static List<List<string>> mapUN20;
    static List<List<string>> mapUN21;
    static List<List<string>> mapUN22;
    static List<List<string>> mapUN23;
    static List<List<string>> mapUN24;
    static List<List<string>> mapUN25;
    static List<List<string>> mapUN26;
    static List<List<string>> mapUN27;
    static List<List<string>> mapUN28;
    static List<List<string>> mapUN29;
    static List<List<string>> mapUN30;
    /// <summary>
    /// Above-ground grids for floors 0 to 30. They are filled either by the literal methods or,
    /// from the saved string, by ParseMapGroup1_30.
    /// </summary>
    static List<List<string>> map00;
    static List<List<string>> map01;
    static List<List<string>> map02;
    static List<List<string>> map03;
    static List<List<string>> map04;
    static List<List<string>> map05;
    static List<List<string>> map06;
    static List<List<string>> map07;
    static List<List<string>> map08;
    static List<List<string>> map09;
    static List<List<string>> map10;
    static List<List<string>> map11;
    static List<List<string>> map12;
    static List<List<string>> map13;
    static List<List<string>> map14;
    static List<List<string>> map15;
    static List<List<string>> map16;
    static List<List<string>> map17;
    static List<List<string>> map18;
    static List<List<string>> map19;
    static List<List<string>> map20;
    /// <summary>
    /// Grid stored under the shilaimuzhijia key. ToFloor treats that key as floor 1003; this is
    /// above maxFloor but is still allowed.
    /// </summary>
    static List<List<string>> map1003;
    /// <summary>
    /// Used both as a dic key and as the value ToFloor compares toFloor against, so the two uses
    /// always agree on the text.
    /// </summary>
    public const string shilaimuzhijia = "shilaimuzhijia";
    /// <summary>
    /// Grid stored under the kuloujianyu key; ToFloor maps that key to 1013.
    /// </summary>
    static List<List<string>> map1013;
    /// <summary>
    /// Paired with map1013 in InitNormal. Like shilaimuzhijia, it is exempt from the maxFloor check
    /// in ToFloor.
    /// </summary>
    public const string kuloujianyu = "kuloujianyu";    
    /// <summary>
    /// Floors 21 to 30 are declared after the named grids but are serialised before them. The save
    /// order is fixed by MakeMapGroup1_30_UN1_UN30, not by the order of declaration.
    /// </summary>
    static List<List<string>> map21;
    static List<List<string>> map22;
    static List<List<string>> map23;
    static List<List<string>> map24;
    static List<List<string>> map25;
    static List<List<string>> map26;
    static List<List<string>> map27;
    static List<List<string>> map28;
    static List<List<string>> map29;
    static List<List<string>> map30;
    /// <summary>
    /// 标准代码  不使用可编辑的地图
    /// </summary>
    public static void InitNormal() {
        // Clearing first lets InitNormal run more than once. Dictionary.Add throws
        // ArgumentException on a key that is already present, so without the clear a second call
        // would fail at the first Add.
        dic.Clear();
        // Parsing must come before the Adds, because each Add stores whatever list the field holds
        // at that moment. A field that was still null would be stored as null, and CreateMap on
        // that floor would then throw on mMap.Count.
        ParseMapGroup1_30();
        // Keys are the floor number in plain decimal with no padding, so map01 is reached with "1"
        // and not "01".
        dic.Add("0",map00 );
        dic.Add("1",map01 );
        dic.Add("2",map02 );
        dic.Add("3",map03 );
        dic.Add("4",map04 );
        dic.Add("5",map05 );
        dic.Add("6",map06 );
        dic.Add("7",map07 );
        dic.Add("8", map08);
        dic.Add("9",map09 );
        dic.Add("10",map10);
        dic.Add("11",map11 );
        dic.Add("12",map12 );
        dic.Add("13",map13 );
        dic.Add("14",map14 );
        dic.Add("15",map15 );
        dic.Add("16",map16 );
        dic.Add("17",map17 );
        dic.Add("18", map18);
        dic.Add("19",map19 );
        dic.Add("20",map20);

        dic.Add("21",map21 );
        dic.Add("22",map22 );
        dic.Add("23",map23 );
        dic.Add("24",map24 );
        dic.Add("25",map25 );
        dic.Add("26",map26 );
        dic.Add("27",map27 );
        dic.Add("28",map28 );
        dic.Add("29",map29 );
        dic.Add("30",map30 );

        // Negative floors keep the minus sign, so "-1" maps to mapUN01. ToFloor reaches them once
        // UIManager has set minFloor to -30 for a hero whose max floor is below ground.
        dic.Add("-1", mapUN01);
        dic.Add("-2", mapUN02);
        dic.Add("-3", mapUN03);
        dic.Add("-4", mapUN04);
        dic.Add("-5", mapUN05);
        dic.Add("-6", mapUN06);
        dic.Add("-7", mapUN07);
        dic.Add("-8", mapUN08);
        dic.Add("-9", mapUN09);
        dic.Add("-10", mapUN10);
        dic.Add("-11", mapUN11);
        dic.Add("-12", mapUN12);
        dic.Add("-13", mapUN13);
        dic.Add("-14", mapUN14);
        dic.Add("-15", mapUN15);
        dic.Add("-16", mapUN16);
        dic.Add("-17", mapUN17);
        dic.Add("-18", mapUN18);
        dic.Add("-19", mapUN19);
        dic.Add("-20", mapUN20);
        dic.Add("-21", mapUN21);
        dic.Add("-22", mapUN22);
        dic.Add("-23", mapUN23);
        dic.Add("-24", mapUN24);
        dic.Add("-25", mapUN25);
        dic.Add("-26", mapUN26);
        dic.Add("-27", mapUN27);
        dic.Add("-28", mapUN28);
        dic.Add("-29", mapUN29);
        dic.Add("-30", mapUN30);
        // The named floors are keyed by their constant text, which is the same text ToFloor hands
        // to CreateMap, so CreateMap(shilaimuzhijia) finds map1003.
        dic.Add(shilaimuzhijia, map1003);
        dic.Add(kuloujianyu, map1013);
    }
    
    /// <summary>
    /// Returns the live grid, not a new one, so changing a cell changes what CreateMap and MapPoint
    /// read next. With a null or empty floor, the player's current floor from GetFloor(false) is
    /// used, and whatever that returns must be a key in dic.
    /// </summary>
    public static List<List<string>> GetMap(string floor=null) {
        if (string.IsNullOrEmpty(floor)) {
            floor = UIManager.manager.player.GetFloor(false);
        }
        // Throws KeyNotFoundException for a key InitNormal did not add, for example "31" or "-31".
        return dic[floor];
    }

    /// <summary>
    /// Rebuilds every grid from the literal methods and saves them, but never touches dic. Floor
    /// lookups keep using the lists InitNormal last indexed until InitNormal runs again on the new
    /// save.
    /// </summary>
    public static void InitMakeMap1() { //制作地图

        // mapToStringCount counts MapToString calls. Resetting it here makes the logged value the
        // number of grids serialised in this run: 63 when all 61 numbered floors and both named
        // floors go through.
        mapToStringCount = 0;
        // All six literal methods must run before the save. MakeMapGroup1_30_UN1_UN30 reads every
        // field, and a field left null would make MapToString throw on mMap.Count. Map00_10 also
        // fills map1003, and Map10_20 fills map11 to map20 plus map1013, so the method names do
        // not match their ranges exactly.
        Map00_10();
        Map10_20();
        Map21_30();
        MapUN01_10();
        MapUN11_20();
        MapUN21_30();

        // Saves the combined string under SaveType.Map. InitNormal later reads it back from
        // UIManager.manager.data.map, so the order of grids in this string is the contract between
        // saving and loading.
        UIManager.manager.UpdateUser(SaveType.Map, MakeMapGroup1_30_UN1_UN30());
        Debug.Log(mapToStringCount);
    }

    /// <summary>
    /// Serialises one grid: each cell is followed by "," and each row by ".". Example: rows
    /// {"101","200"} and {"203","121"} become "101,200,.203,121,.". StringToMap reverses this, so a
    /// tile code must never contain ",", "." or "*" (the last separates grids). Each call also
    /// increments mapToStringCount.
    /// </summary>
    public static string MapToString(List<List<string>> mMap) {
        mapToStringCount++;
        string map = string.Empty;
        // Rows are walked outer and cells inner, so the first '.' closes row 0. An empty grid
        // gives an empty string, and an empty row gives a lone '.', which StringToMap then drops.
        for (int i = 0; i < mMap.Count; i++) {
            for (int j = 0; j < mMap[i].Count; j++) {
                // Every cell gets a trailing ',', including the last one in a row; StringToMap
                // discards the empty piece this leaves after splitting.
                map += mMap[i][j] + ",";
            }
            // The row terminator is also written after the last row, which is why a non-empty
            // result always ends with '.'.
            map += ".";
        }
        return map;
    }

    /// <summary>
    /// Reverses MapToString. Example: "101,200,.203,121,." splits on '.' into "101,200,",
    /// "203,121," and a trailing empty piece that is skipped. Each kept piece splits on ',' and
    /// loses its empty tail, giving the rows {"101","200"} and {"203","121"}.
    /// </summary>
    public static List<List<string>> StringToMap(string sp) {
        var map = new List<List<string>>();
        // A null sp throws NullReferenceException here. An empty sp gives a single empty piece and
        // therefore an empty grid.
        string[] tmp = sp.Split('.');
        for (int i = 0; i < tmp.Length; i++) {
            // Skipping empty pieces also drops an empty row or a doubled '.', so every row after
            // it moves up one index.
            if (string.IsNullOrEmpty(tmp[i])) {
                continue;
            }
            List<string> arr = new List<string>();
            string[] x = tmp[i].Split(',');
            for (int j = 0; j < x.Length; j++) {
                // Empty cells are dropped the same way, so ",," inside a row shortens the row
                // instead of keeping a blank code; every column after it moves left by one.
                if (string.IsNullOrEmpty(x[j])) {
                    continue;
                }
                arr.Add(x[j]);
            }
            map.Add(arr);
        }
        return map;
    }

    /// <summary>
    /// Only MapToString increments this, and only InitMakeMap1 resets and logs it.
    /// </summary>
    static int mapToStringCount = 0;
    /// <summary>
    /// World units per grid cell in both x and z. CreateMap and SetDic multiply grid indices by it,
    /// so cell [4][7] sits at x 12, z 21.
    /// </summary>
    static int shift = 3; //偏移量
    /// <summary>
    /// Root GameObject of the floor that is currently built. Every object CreateMap makes for a
    /// cell is parented to it, so destroying it removes the whole floor at once. It is null until
    /// the first CreateMap.
    /// </summary>
    static GameObject mapgm = null;
    /// <summary>
    /// Lowest floor ToFloor accepts. UIManager sets it with maxFloor from the sign of the player's
    /// max floor: 0 to 30 above ground, -30 to -1 below.
    /// </summary>
    public static int minFloor = 0;//最底层
    /// <summary>
    /// Highest numeric floor ToFloor accepts. The two named floors skip this check, which is how
    /// 1003 and 1013 get through.
    /// </summary>
    public static int maxFloor = 30;//最高层  30
    /// <summary>
    /// 生成地图 
    /// </summary>
    /// <param name="floor"></param>
    /// <param name="birthCode"></param>
    public static void CreateMap(string floor, string birthCode=null) {

        //找到出生点坐标
        string stair = "xxx";//地板的编号，按楼层区分
        // 0 means no birth code has been chosen yet; 999 means the grid holds the player marker.
        int birthNum = 0;
        // Throws KeyNotFoundException when floor is not a key in dic. This happens before the old
        // map is destroyed, so a bad key leaves the current floor standing.
        var mMap = dic[floor];
        for (int i = 0; i < mMap.Count; i++) {
            // List.Contains compares whole cells, so only an exact "999" counts, and the first row
            // holding one ends the scan. When it is found, the caller's birthCode is replaced and
            // never parsed, so a floor holding the marker always puts the player at the stored
            // position, whatever ToFloor asked for.
            if (mMap[i].Contains("999")) {
                birthCode = UIManager.manager.player.GetPlayerPosition();
                birthNum = 999;
                break;
            }
        }        
        // Without a marker, the birth code decides where the player lands, and it defaults to 204.
        // ToFloor passes 204 when going up, 203 when going down and 202 for the named floors. A
        // non-numeric code makes int.Parse throw FormatException.
        if (birthNum ==0) {
            if (string.IsNullOrEmpty(birthCode)) {
                birthCode = "204";
            }
            birthNum = int.Parse(birthCode);
        }              

        // TryParse leaves f at 0 when floor is not a number, so the named floors get the same
        // floor prefab as floor 0.
        int f = 0;
        int.TryParse(floor, out f);

        // Picks the floor prefab by sign: "0" and the named floors use 123, "-5" uses 127 and "12"
        // uses 121. This key goes to UIManager.manager.GetGameObject for every cell whose code is
        // 200 to 999.
        if (f == 0) {            
            stair = "123";
        } else if (f<=-1) {
            stair = "127";
        } else {
            stair = "121";
        }

        //创建地图
        string mapname = "MAP";
        // Object.Destroy is deferred to the end of the frame, so the old floor's objects still
        // exist while this call builds the new ones.
        if (mapgm) {
            GameObject.Destroy(mapgm);
        }
        // A new GameObject starts at the origin with no rotation, so a child's localPosition
        // equals its world position. The 203/204 birth branch below relies on that.
        mapgm = new GameObject();
        mapgm.name = mapname;
        //各种对象list初始化
        UIManager.manager.monsterlist.Clear();
        UIManager.manager.proplist.Clear();
        UIManager.manager.npclist.Clear();
        UIManager.manager.wall.Clear();

        Transform parent = mapgm.transform;
        // One Enemy is built per call, and its doglist supplies the stats for every monster cell,
        // looked up by the cell's code text.
        Enemy enemy = new Enemy();
        enemy.Init();
        // pos is reused for every cell. x and z are overwritten on each iteration and y is taken
        // from each new object, so no value carries from one cell to the next.
        Vector3 pos = Vector3.zero;
        int num;

        for (int i = 0; i < mMap.Count; i++) {
            for (int j = 0; j < mMap[i].Count; j++) {
                // Row index i drives x and column j drives z, both scaled by shift, so cell [2][5]
                // lands at x 6, z 15.
                pos.x = i * shift;
                pos.z = j * shift;
                // Every cell must be an integer string. Otherwise int.Parse throws FormatException
                // partway through, leaving a partly built floor under mapgm.
                num = int.Parse(mMap[i][j]);
                // Cells from 200 to 999 get a floor tile under them: codes 200 to 204, props,
                // NPCs, monsters and the 999 marker. Codes below 200, such as 101, 105, 121 or
                // 127, get none.
                if (num >= 200 && num<=999) {//这里为空，都有地面
                    // The floor prefab is instantiated once for each qualifying cell, under the
                    // same parent as the cell's own object.
                    GameObject g1 = GameObject.Instantiate(UIManager.manager.GetGameObject(stair), parent);
                    // Keeps the prefab's own height and only moves the object in x and z.
                    pos.y = g1.transform.position.y;
                    g1.transform.position = pos;
                    g1.tag = "Floor";
                    Identity floorid = g1.AddComponent<Identity>();
                    // Every floor tile gets id 120, whichever prefab it came from, along with the
                    // cell's row and column as strings.
                    floorid.id = "120";
                    floorid.x = i.ToString();
                    floorid.y = j.ToString();
                    floorid.floor = floor;
                }
                GameObject g = null;
                Identity myid = null;
                // The 999 marker gets no prefab of its own. It only produces the floor tile above
                // and, as the birth cell, the player's placement below.
                if (num != 999) {
                    // The prefab is looked up by the cell's code text, so every code used in a
                    // grid, other than 999, needs a prefab under that key.
                    g = GameObject.Instantiate(UIManager.manager.GetGameObject(num.ToString()), parent);
                    if (g == null) {
                        Debug.Log(num);
                    }
                    pos.y = g.transform.position.y;
                    g.transform.position = pos;
                    //添加简单的信息
                    myid = g.AddComponent<Identity>();
                    myid.id = num.ToString();
                    myid.x = i.ToString();
                    myid.y = j.ToString();
                    myid.floor = floor;
                }
                // Objects are sorted by numeric range. Codes outside all four ranges, such as 120
                // to 199 and 900 to 998, are instantiated but get no extra component and join no
                // list. For 999, g and myid are null, and because 999 is outside every range
                // neither is used here.
                if (num >= 100 && num <= 119) {//墙壁
                    // Walls are registered by their Identity alone; no component is added to them.
                    UIManager.manager.wall.Add(myid);
                } else if (num >= 200 && num <= 499) {//道具
                    // Prop, NPC and Monster each point at the Identity added above, so each list
                    // entry carries its code, grid cell and floor.
                    var prop = g.AddComponent<Prop>();
                    UIManager.manager.proplist.Add(prop);
                    prop.identity = myid;
                    g.tag = "Prop";
                } else if (num >= 500 && num <= 699) {//NPC
                    var npc = g.AddComponent<NPC>();
                    UIManager.manager.npclist.Add(npc);
                    npc.identity = myid;
                    g.tag = "Npc";
                } else if (num >= 700 && num <= 899) {
                    //BOSS                //怪物
                    g.tag = "Enemy";
                    // Each monster code from 700 to 899 used in a grid needs an entry in doglist.
                    // The entry's fields are assigned one by one onto the new Monster when the
                    // floor is built.
                    Monster m = g.AddComponent<Monster>();
                    UIManager.manager.monsterlist.Add(m);
                    m.identity = myid;
                    m.nickName = enemy.doglist[num.ToString()].nickName;
                    m.attack = enemy.doglist[num.ToString()].attack;
                    m.defence= enemy.doglist[num.ToString()].defence;
                    m.hp = enemy.doglist[num.ToString()].hp;
                    m.gold= enemy.doglist[num.ToString()].gold;
                    m.exp = enemy.doglist[num.ToString()].exp;
                    m.boss = enemy.doglist[num.ToString()].boss;
                    m.attribute = enemy.doglist[num.ToString()].attribute;
                    m.doubleHit = enemy.doglist[num.ToString()].doubleHit;
                    m.life = enemy.doglist[num.ToString()].life;
                }
                // Runs for every cell whose code equals birthNum, so when a grid holds that code
                // more than once, the player ends on the last one in row-major order. Each match
                // also calls Magic.Init again.
                if (num == birthNum) {//当楼层出生地！！！就是玩家当前所在位置。
                    // Only the first CreateMap instantiates gm from the "999" prefab; later calls
                    // reuse the same object and only move it.
                    if (UIManager.manager.gm == null) {//初始不存在
                        UIManager.manager.gm = GameObject.Instantiate(UIManager.manager.GetGameObject("999"), parent);
                    }
                    UIManager.manager.gm.transform.SetParent(null);//设置为单独物体 否则随地图删除而消失  当直接切换楼层
                    
                    // v is the landing point. A 999 birth uses the stored x and z from
                    // GetPlayerPosition, so "21,36" gives (21, pos.y, 36). Codes 203 and 204 use
                    // the object's localPosition, which equals pos because the root is at the
                    // origin. Any other code, 202 included, uses pos.
                    Vector3 v = pos;
                    if (birthNum == 999) {
                        //当newmap  刷新UI要生成地图  生成在主角上一次存储的位置。
                        var xy = UIManager.manager.player.GetPlayerPosition().Split(',');
                        // Both parts must be integers, since int.Parse throws otherwise, and they
                        // are read as world units, not grid indices.
                        v = new Vector3(int.Parse(xy[0]), pos.y, int.Parse(xy[1]));
                    } else if (birthNum==203 || birthNum==204) {
                        v = g.transform.localPosition;
                    }
                    UIManager.manager.gm.transform.position = v;
                    // gm must carry an Identity and a Magic component, the Magic on itself or a
                    // child. Magic.Init receives that Identity before the next lines set its id
                    // and cell.
                    myid = UIManager.manager.gm.GetComponent<Identity>();
                    UIManager.manager.gm.GetComponentInChildren<Magic>().Init(myid);
                    //存储 主角坐标
                    myid.id = "999";
                    myid.x = i.ToString();
                    myid.y = j.ToString();
                    //当前坐标会被其他物体占据掉 需要移动
                    if(num!=203&& num != 204&& num != 202) {
                        SetDic(floor, i, j);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Joins 63 serialised grids with '*': floors 0 to 30 first, then -1 to -30, then the two named
    /// floors. Index n of the result's Split('*') is what ParseMapGroup1_30 assigns to the matching
    /// field, so the two methods must change together. With only two grids, "a" and "b", the result
    /// would be "a*b".
    /// </summary>
    public static string MakeMapGroup1_30_UN1_UN30() {
        StringBuilder sp = new StringBuilder();
        // The first grid is appended without a '*'. Otherwise the string would start with an empty
        // piece and every index in ParseMapGroup1_30 would be off by one.
        sp.Append(MapToString(map00));

        sp.Append("*"+MapToString(map01));
        sp.Append("*"+MapToString(map02));
        sp.Append("*" + MapToString(map03));
        sp.Append("*"+MapToString(map04));
        sp.Append("*"+MapToString(map05));
        sp.Append("*"+MapToString(map06));
        sp.Append("*"+MapToString(map07));
        sp.Append("*"+MapToString(map08));
        sp.Append("*"+MapToString(map09));
        sp.Append("*"+MapToString(map10));

        sp.Append("*" + MapToString(map11));
        sp.Append("*" + MapToString(map12));
        sp.Append("*" + MapToString(map13));
        sp.Append("*" + MapToString(map14));
        sp.Append("*" + MapToString(map15));
        sp.Append("*" + MapToString(map16));
        sp.Append("*" + MapToString(map17));
        sp.Append("*" + MapToString(map18));
        sp.Append("*" + MapToString(map19));
        sp.Append("*" + MapToString(map20));

        sp.Append("*" + MapToString(map21));
        sp.Append("*" + MapToString(map22));
        sp.Append("*" + MapToString(map23));
        sp.Append("*" + MapToString(map24));
        sp.Append("*" + MapToString(map25));
        sp.Append("*" + MapToString(map26));
        sp.Append("*" + MapToString(map27));
        sp.Append("*" + MapToString(map28));
        sp.Append("*" + MapToString(map29));
        sp.Append("*" + MapToString(map30));

        // Below-ground grids follow floor 30 and take indices 31 to 60 in the split string.
        sp.Append("*" + MapToString(mapUN01));
        sp.Append("*" + MapToString(mapUN02));
        sp.Append("*" + MapToString(mapUN03));
        sp.Append("*" + MapToString(mapUN04));
        sp.Append("*" + MapToString(mapUN05));
        sp.Append("*" + MapToString(mapUN06));
        sp.Append("*" + MapToString(mapUN07));
        sp.Append("*" + MapToString(mapUN08));
        sp.Append("*" + MapToString(mapUN09));
        sp.Append("*" + MapToString(mapUN10));

        sp.Append("*" + MapToString(mapUN11));
        sp.Append("*" + MapToString(mapUN12));
        sp.Append("*" + MapToString(mapUN13));
        sp.Append("*" + MapToString(mapUN14));
        sp.Append("*" + MapToString(mapUN15));
        sp.Append("*" + MapToString(mapUN16));
        sp.Append("*" + MapToString(mapUN17));
        sp.Append("*" + MapToString(mapUN18));
        sp.Append("*" + MapToString(mapUN19));
        sp.Append("*" + MapToString(mapUN20));

        sp.Append("*" + MapToString(mapUN21));
        sp.Append("*" + MapToString(mapUN22));
        sp.Append("*" + MapToString(mapUN23));
        sp.Append("*" + MapToString(mapUN24));
        sp.Append("*" + MapToString(mapUN25));
        sp.Append("*" + MapToString(mapUN26));
        sp.Append("*" + MapToString(mapUN27));
        sp.Append("*" + MapToString(mapUN28));
        sp.Append("*" + MapToString(mapUN29));
        sp.Append("*" + MapToString(mapUN30));

        // The named floors come last, at indices 61 and 62.
        sp.Append("*" + MapToString(map1003));
        sp.Append("*" + MapToString(map1013));

        return sp.ToString();
    }

    /// <summary>
    /// Splits the saved string on '*' and hands each piece to StringToMap by fixed index. A save
    /// with fewer than 63 pieces throws IndexOutOfRangeException partway through, leaving the
    /// earlier fields replaced and the later ones as they were; extra pieces are ignored. A null
    /// data.map throws NullReferenceException at Split.
    /// </summary>
    private static void ParseMapGroup1_30() {
        string str = UIManager.manager.data.map;
        string[] st0 = str.Split('*');
            // Index 0 is floor 0, and each index n from 1 to 30 is floor n.
            map00 = StringToMap(st0[0]);

            map01 = StringToMap(st0[1]);
            map02 = StringToMap(st0[2]);
            map03 = StringToMap(st0[3]);
            map04 = StringToMap(st0[4]);
            map05 = StringToMap(st0[5]);
            map06 = StringToMap(st0[6]);
            map07 = StringToMap(st0[7]);
            map08 = StringToMap(st0[8]);
            map09 = StringToMap(st0[9]);

            map10 = StringToMap(st0[10]);

            map11 = StringToMap(st0[11]);
            map12 = StringToMap(st0[12]);
            map13 = StringToMap(st0[13]);
            map14 = StringToMap(st0[14]);
            map15 = StringToMap(st0[15]);
            map16 = StringToMap(st0[16]);
            map17 = StringToMap(st0[17]);
            map18 = StringToMap(st0[18]);
            map19 = StringToMap(st0[19]);
            map20 = StringToMap(st0[20]);

            map21 = StringToMap(st0[21]);
            map22 = StringToMap(st0[22]);
            map23 = StringToMap(st0[23]);
            map24 = StringToMap(st0[24]);
            map25 = StringToMap(st0[25]);
            map26 = StringToMap(st0[26]);
            map27 = StringToMap(st0[27]);
            map28 = StringToMap(st0[28]);
            map29 = StringToMap(st0[29]);
            map30 = StringToMap(st0[30]);

        // Floor -k is at index 30 + k, so index 31 is -1 and index 60 is -30.
        mapUN01 = StringToMap(st0[31]);
        mapUN02 = StringToMap(st0[32]);
        mapUN03 = StringToMap(st0[33]);
        mapUN04 = StringToMap(st0[34]);
        mapUN05 = StringToMap(st0[35]);
        mapUN06 = StringToMap(st0[36]);
        mapUN07 = StringToMap(st0[37]);
        mapUN08 = StringToMap(st0[38]);
        mapUN09 = StringToMap(st0[39]);
        mapUN10 = StringToMap(st0[40]);

        mapUN11 = StringToMap(st0[41]);
        mapUN12 = StringToMap(st0[42]);
        mapUN13 = StringToMap(st0[43]);
        mapUN14 = StringToMap(st0[44]);
        mapUN15 = StringToMap(st0[45]);
        mapUN16 = StringToMap(st0[46]);
        mapUN17 = StringToMap(st0[47]);
        mapUN18 = StringToMap(st0[48]);
        mapUN19 = StringToMap(st0[49]);
        mapUN20 = StringToMap(st0[50]);

        mapUN21 = StringToMap(st0[51]);
        mapUN22 = StringToMap(st0[52]);
        mapUN23 = StringToMap(st0[53]);
        mapUN24 = StringToMap(st0[54]);
        mapUN25 = StringToMap(st0[55]);
        mapUN26 = StringToMap(st0[56]);
        mapUN27 = StringToMap(st0[57]);
        mapUN28 = StringToMap(st0[58]);
        mapUN29 = StringToMap(st0[59]);
        mapUN30 = StringToMap(st0[60]);

        // map1003 is at 61 and map1013 at 62, matching the last two appends in
        // MakeMapGroup1_30_UN1_UN30.
        map1003 = StringToMap(st0[61]);
        map1013 = StringToMap(st0[62]);
    }
    /// <summary>
    /// 将原墙面设置为地板
    /// </summary>
    public static void SetDic(string floor, int x, int y, GameObject game=null) {
        
        // With no object given, a new GameObject is made at the cell's world position (x*shift, 0,
        // y*shift), with a SpriteRenderer, a Prop and an Identity, and the Prop's identity points
        // at that Identity. Example: x 4, y 7 lands at (12, 0, 21).
        if (game==null) {
            game = new GameObject();
            game.AddComponent<SpriteRenderer>();
            game.transform.position = new Vector3(x * shift, 0, y * shift);
            game.transform.rotation = new Quaternion(0.5f, -0.5f, 0.5f, 0.5f);
            game.AddComponent<Prop>().identity= game.AddComponent<Identity>();
        }
        //无论如何都要添加到地图管理中
        Prop prop = game.GetComponent<Prop>();
        if (prop == null) {
            prop = game.AddComponent<Prop>();
            Identity id = game.GetComponent<Identity>();
            prop.identity = id;
            UIManager.manager.proplist.Add(prop);
        } else if (prop.identity.id != "200" && prop.identity.id != "201"&& prop.identity.id != "202"&& prop.identity.id != "203"&& prop.identity.id != "204") {
            // 260 is also the code written into the grid at the end, so the object's id and its
            // cell agree.
            prop.identity.id = "260";
            prop.identity.x = x.ToString();
            prop.identity.y = y.ToString();
            UIManager.manager.proplist.Add(prop);
        } else {
            return;
        }
        // The object must have a SpriteRenderer. Setting the sprite to null leaves nothing drawn,
        // while the GameObject and its other components stay in place.
        game.GetComponent<SpriteRenderer>().sprite = null;
        // Unity's bool test on a component is false when the component is missing, so objects
        // without an NPC or a Monster skip these steps.
        NPC npc = game.GetComponent<NPC>();
        if(npc)
            npc.enabled = false;
        Monster monster = game.GetComponent<Monster>();
        if(monster)
            monster.enabled = false;
        // dic[floor] is the same list the field holds, so GetMap and the field both see 260 here.
        // A later CreateMap builds a floor tile and a listed 260 prop at this cell, because 260 is
        // in the 200 to 499 range.
        dic[floor][x][y] = "260";
    }

    /// <summary>
    /// Marks or clears the player's cell in the live grid: player true writes 999 and false writes
    /// 121. Cells holding 203 or 204 are never overwritten, so those codes survive while the player
    /// stands on them. Because CreateMap scans for 999, a cell written here makes the next
    /// CreateMap of that floor land the player at the stored position rather than on 203 or 204.
    /// </summary>
    public static void SetPlayerPosition(string floor, int x, int y,bool player) {
        //玩家换到楼梯位置时不修改楼梯
        if (dic[floor][x][y] != "203" && dic[floor][x][y] != "204") {
            // The false case writes 121 on every floor. That code is below 200, so the next
            // CreateMap gives the cell its "121" prefab but puts it in no list.
            dic[floor][x][y] = player? "999":"121";//player 为真 设置为主人所在楼层  为假 则为 地板
        }
    }

    /// <summary>
    /// Reads one cell of a floor by grid index, clamping each index into 0 to 14 first, which
    /// matches the 15 by 15 grids defined below. Example: MapPoint("3", -2, 20) reads
    /// dic["3"][0][14]. The first index is the row, which CreateMap turns into world x.
    /// </summary>
    public static string MapPoint(string floor, int x, int y) {
        //这里的坐标是收到控制的！不按照x,y坐标控制 而是按照地图块坐标控制  
        if (y > 14) {
            // Out-of-range indices are pulled to the nearest edge instead of throwing, so a read
            // just past the grid returns the edge cell.
            y = 14;
        } else if (y < 0) {
            y = 0;
        }
        if (x > 14) {
            x = 14;
        } else if (x < 0) {
            x = 0;
        }
        return dic[floor][x][y];
    }

    /// <summary>
    /// Moves the player to another floor by key: checks the target, picks the arrival code, changes
    /// the player's floor, rebuilds the map and shows a tip. toFloor is a number string or one of
    /// the two named constants; any other text makes int.Parse throw FormatException.
    /// </summary>
    public static void ToFloor(string toFloor) {

        Player player = UIManager.manager.player;
        // Runs before any check, so it happens even when the move is refused.
        UIManager.manager.CheckCheat();
        int to = 0;
        // Named floors become 1003 and 1013 so the up/down choice below works for them. Both are
        // above every numeric floor, so entering one first picks 204, which is then replaced by
        // 202.
        if (toFloor == shilaimuzhijia) {
            to = 1003;
        } else if (toFloor == kuloujianyu) {
            to = 1013;
        } else {
            to = int.Parse(toFloor);
        }
        // The comparisons need GetFloor(true) to return an integer string. The tip code further
        // down compares the same call with "1003" and "1013" to recognise the named floors.
        int from = int.Parse(player.GetFloor(true));
        // Asking for the current floor ends early with a tip and no rebuild.
        if (to == from) {
            UIManager.manager.ShowUITip("已经在当前层了");
            return;
        }

        // Chooses the arrival code by direction. Going from 3 to 4 lands on floor 4's 204 cell,
        // and going from 4 to 3 lands on floor 3's 203 cell. CreateMap ignores the code if the
        // target grid holds 999.
        string birthCode = "204";//进入楼层地点的编号

        if (to > from) {
            birthCode = "204";
        } else {
            birthCode = "203";
        }
        string showText = string.Empty;
        // Targets outside minFloor to maxFloor are refused with a tip.
        if (to < minFloor) {
            // Example: with minFloor at 0, toFloor "-1" is refused here, and the player stays put
            // with no rebuild.
            showText = "已经在最底层了";
        } else if (to> maxFloor&&toFloor!= shilaimuzhijia&&toFloor!=kuloujianyu) {
            // Example: toFloor "31" with maxFloor 30 is refused. The named floors are excluded
            // from this test because 1003 and 1013 exceed it.
            showText = "已经在最顶层了";
        } else {
            // Named floors land on their 202 cell, which map1003 has at [12][7] and map1013 at
            // [8][5]; neither of those grids has a 203 or 204.
            if (toFloor == shilaimuzhijia) {
                birthCode = "202";
            } else if (toFloor == kuloujianyu) {
                birthCode = "202";
            }
            // ChangeFloor runs before CreateMap and receives the same key; the tip text then reads
            // the floor back from the player.
            player.ChangeFloor(toFloor);
            UIManager.manager.CloseAllMonsterDamageText();
            // toFloor is passed unchanged, so the named floors are looked up in dic by their
            // constant text.
            CreateMap(toFloor, birthCode);
            
            showText = "正在前往楼层:";
            // The tip shows a display name for the two named floors and the number for every other
            // floor.
            if (player.GetFloor(true) == "1003") {
                showText += "史莱姆之家";
            } else if (player.GetFloor(true) == "1013") {
                showText += "骷髅监狱";
            } else {
                showText += player.GetFloor(true);
            }
            // The UI is refreshed only after a successful move; refusals only show a tip.
            UIManager.manager.UpdateUI();
        }
        // Every path past the same-floor check shows exactly one tip: either the refusal text or
        // the floor being entered.
        UIManager.manager.ShowUITip(showText);
    }

    #region 小地图
    /// <summary>
    /// Fills floors -1 to -10 from literals. These grids use 107 and 105 around their edges, both
    /// inside CreateMap's 100 to 119 wall range, and 127 for many inner cells, a code below 200
    /// that gets a prefab but joins no list.
    /// </summary>
    static void MapUN01_10() {
        // Floor -1. It is the only below-ground grid holding the 999 marker, at [2][2], so
        // CreateMap places the player at the stored position whatever code arrives, until SetDic
        // turns that cell into 260. It has 204 at [12][11] but no 203. NPC codes 533 and 534 are
        // at [3][2] and [6][2].
        mapUN01 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","107","105","107","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","999","107","740","105","234","105","127","321","105","127","331","107","105"},
            new List<string>{"107","107","533","107","127","262","206","262","739","127","262","741","207","107","105"},
            new List<string>{"107","107","127","107","209","105","739","105","127","321","105","127","331","107","105"},
            new List<string>{"107","107","127","107","105","105","263","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","534","127","127","127","127","127","127","127","740","342","345","107","105"},
            new List<string>{"107","107","127","107","105","105","263","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","127","107","209","105","739","105","127","321","105","127","331","107","105"},
            new List<string>{"107","107","127","107","127","262","206","262","739","127","262","741","207","107","105"},
            new List<string>{"107","107","127","107","740","105","234","105","127","321","105","127","331","107","105"},
            new List<string>{"107","107","127","107","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","127","127","127","127","127","127","127","127","127","204","201","107","105"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -2. 204 is at [3][2] and 203 at [11][2], both in column 2, so going up lands at x
        // 9, z 6 and going down at x 33, z 6. 550 at [10][2] is an NPC code. The 123 cells in rows
        // 9 to 11 get prefab 123 but join no list.
        mapUN02 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","107","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","105","201","107","103","100","103","100","103","100","103","100","103","107","105"},
            new List<string>{"107","105","204","107","103","100","103","100","103","100","103","100","103","107","105"},
            new List<string>{"107","105","127","107","103","100","103","100","103","100","103","100","103","107","105"},
            new List<string>{"107","105","127","107","103","100","103","100","103","100","103","100","103","107","105"},
            new List<string>{"107","105","127","107","740","100","249","100","250","100","251","100","103","107","105"},
            new List<string>{"107","105","127","272","234","100","264","100","264","100","264","100","103","107","105"},
            new List<string>{"107","105","127","107","739","100","264","100","264","100","264","100","103","107","105"},
            new List<string>{"107","105","127","107","123","100","266","100","266","100","266","100","103","107","105"},
            new List<string>{"107","105","550","107","123","100","266","100","266","100","266","100","103","107","105"},
            new List<string>{"107","105","203","107","123","123","123","123","123","123","123","100","103","107","105"},
            new List<string>{"107","105","200","107","103","103","103","103","103","103","103","100","103","107","105"},
            new List<string>{"107","105","105","107","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -3. 203 is at [3][2] (x 9, z 6) and 204 at [10][11] (x 30, z 33). NPC code 551 is
        // at [5][3], and the monster cells use codes 739 to 742, each needing a doglist entry.
        mapUN03 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","105","200","105","105","206","235","105","236","105","207","303","207","107","105"},
            new List<string>{"107","105","203","105","105","740","127","278","739","105","235","127","235","107","105"},
            new List<string>{"107","105","127","105","105","234","127","105","740","105","105","270","105","107","105"},
            new List<string>{"107","105","127","551","105","232","207","105","206","105","741","127","741","107","105"},
            new List<string>{"107","105","127","105","105","739","206","105","208","105","740","127","740","107","105"},
            new List<string>{"107","105","127","105","105","263","105","105","742","105","105","262","105","107","105"},
            new List<string>{"107","105","127","127","127","127","127","127","127","127","127","127","127","107","105"},
            new List<string>{"107","105","105","105","105","741","105","127","105","105","105","105","105","107","105"},
            new List<string>{"107","105","331","234","105","233","105","127","262","127","127","204","201","107","105"},
            new List<string>{"107","105","321","740","263","234","105","127","105","105","105","105","105","107","105"},
            new List<string>{"107","105","321","206","278","741","105","127","742","208","206","236","206","107","105"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -4. 204 is at [3][6] (x 9, z 18) and 203 at [10][11] (x 30, z 33). NPC code 552
        // sits directly beside the 203 cell at [10][10].
        mapUN04 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","105","334","206","105","127","201","127","105","321","331","741","235","107","105"},
            new List<string>{"107","105","206","741","278","127","204","740","105","206","739","105","321","107","105"},
            new List<string>{"107","105","105","262","105","105","263","105","105","105","321","105","127","107","105"},
            new List<string>{"107","105","127","742","742","127","127","127","105","105","236","105","739","107","105"},
            new List<string>{"107","105","105","105","105","127","105","127","127","105","105","105","262","107","105"},
            new List<string>{"107","105","207","234","105","263","105","105","127","127","127","127","127","107","105"},
            new List<string>{"107","105","234","331","105","741","127","105","740","127","105","105","105","107","105"},
            new List<string>{"107","105","331","127","105","105","233","105","105","127","105","127","127","107","105"},
            new List<string>{"107","105","105","739","105","740","127","105","740","127","552","203","200","107","105"},
            new List<string>{"107","105","105","127","262","127","232","105","105","742","105","127","127","107","105"},
            new List<string>{"107","105","105","105","105","105","105","105","105","207","105","105","105","107","105"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -5. 204 is at [2][3] (x 6, z 9) and 203 at [12][3] (x 36, z 9), in the same
        // column. No cell is in the 500 to 699 range, so npclist stays empty on this floor.
        mapUN05 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","105","201","204","105","321","321","105","334","105","326","105","331","107","105"},
            new List<string>{"107","105","127","127","105","232","740","105","342","740","741","278","740","107","105"},
            new List<string>{"107","105","105","127","105","105","263","105","262","105","262","105","234","107","105"},
            new List<string>{"107","105","127","127","127","127","127","127","127","127","127","105","321","107","105"},
            new List<string>{"107","105","105","742","105","263","105","105","105","105","127","105","739","107","105"},
            new List<string>{"107","105","740","232","105","740","232","105","740","105","127","105","742","107","105"},
            new List<string>{"107","105","105","742","105","331","331","105","235","206","206","105","236","107","105"},
            new List<string>{"107","105","740","232","105","105","105","105","235","105","263","105","105","107","105"},
            new List<string>{"107","105","105","742","105","325","739","105","235","105","741","321","741","107","105"},
            new List<string>{"107","105","105","742","105","105","262","105","235","105","321","741","127","107","105"},
            new List<string>{"107","105","200","203","127","127","127","127","235","105","741","127","741","107","105"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -6. It has two 204 cells, [3][2] and [5][7], so an upward arrival places gm and
        // calls Magic.Init twice and ends at x 15, z 21. 203 is at [12][3] (x 36, z 9). No NPC
        // codes.
        mapUN06 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","105","201","105","741","127","739","207","105","322","236","322","105","107","105"},
            new List<string>{"107","105","204","105","262","105","105","207","105","332","742","332","105","107","105"},
            new List<string>{"107","105","127","127","127","127","105","742","105","105","270","105","105","107","105"},
            new List<string>{"107","105","105","105","740","127","105","204","105","127","127","127","127","107","105"},
            new List<string>{"107","105","234","234","105","127","105","201","105","127","105","105","105","107","105"},
            new List<string>{"107","105","331","127","105","127","105","105","105","127","105","206","232","107","105"},
            new List<string>{"107","105","207","739","262","127","127","127","127","127","105","342","740","107","105"},
            new List<string>{"107","105","331","127","105","127","105","105","105","127","262","741","127","107","105"},
            new List<string>{"107","105","105","105","105","127","105","740","740","127","105","105","739","107","105"},
            new List<string>{"107","105","105","127","127","127","105","740","105","105","105","105","742","107","105"},
            new List<string>{"107","105","200","203","127","127","127","127","127","127","105","206","233","107","105"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -7. It has two 203 cells, [2][3] and [6][8], so a downward arrival ends on the
        // later one at x 18, z 24. 204 is at [10][6] (x 30, z 18). NPC code 553 is at [3][3].
        mapUN07 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","105","200","203","105","236","321","105","342","105","206","238","206","107","105"},
            new List<string>{"107","105","105","553","105","105","740","105","127","105","105","270","105","107","105"},
            new List<string>{"107","105","105","127","127","127","263","105","740","105","743","127","743","107","105"},
            new List<string>{"107","105","105","105","105","127","105","105","127","105","105","270","105","107","105"},
            new List<string>{"107","105","325","742","105","127","105","200","203","105","741","127","741","107","105"},
            new List<string>{"107","105","741","743","262","127","105","105","127","105","105","270","105","107","105"},
            new List<string>{"107","105","335","742","105","127","127","278","127","127","127","127","742","107","105"},
            new List<string>{"107","105","105","105","105","127","127","105","105","105","127","105","262","107","105"},
            new List<string>{"107","105","331","743","105","127","204","201","105","207","105","740","322","107","105"},
            new List<string>{"107","105","331","105","105","262","105","105","105","739","105","105","262","107","105"},
            new List<string>{"107","105","739","206","206","739","331","105","207","739","206","206","742","107","105"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -8. 203 is at [9][7] (x 27, z 21) and 204 at [12][11] (x 36, z 33). 769 at [7][7]
        // falls in the monster range, 554 at [8][7] in the NPC range, and 205 at [2][7] in the
        // prop range.
        mapUN08 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","105","127","740","744","342","740","205","105","344","105","743","743","107","105"},
            new List<string>{"107","105","127","105","105","105","105","105","105","742","105","743","342","107","105"},
            new List<string>{"107","105","127","105","207","105","234","342","105","740","105","105","741","107","105"},
            new List<string>{"107","105","127","262","743","105","105","742","105","262","105","105","127","107","105"},
            new List<string>{"107","105","127","105","235","105","127","127","127","744","232","105","127","107","105"},
            new List<string>{"107","105","127","105","105","105","127","769","127","105","331","105","127","107","105"},
            new List<string>{"107","105","127","278","741","127","127","554","127","105","741","105","743","107","105"},
            new List<string>{"107","105","743","105","105","127","107","203","107","105","262","105","262","107","105"},
            new List<string>{"107","105","127","127","127","127","107","200","127","127","127","127","127","107","105"},
            new List<string>{"107","105","105","105","105","105","107","107","744","105","105","742","105","107","105"},
            new List<string>{"107","105","206","744","743","127","127","127","742","322","105","204","201","107","105"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -9. 204 is at [11][7] (x 33, z 21) and 203 at [12][11] (x 36, z 33). NPC code 555
        // is at [10][11].
        mapUN09 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","105","105","235","743","127","741","127","206","105","331","105","105","107","105"},
            new List<string>{"107","105","105","105","263","105","105","105","127","105","342","127","742","107","105"},
            new List<string>{"107","105","105","234","741","234","742","105","127","105","742","105","127","107","105"},
            new List<string>{"107","105","105","105","105","105","343","105","744","105","334","105","744","107","105"},
            new List<string>{"107","105","105","233","740","105","105","105","262","105","105","105","263","107","105"},
            new List<string>{"107","105","105","127","127","127","127","127","127","127","105","740","127","107","105"},
            new List<string>{"107","105","105","744","105","105","105","105","105","127","127","127","105","107","105"},
            new List<string>{"107","105","105","742","105","742","233","127","261","127","105","127","105","107","105"},
            new List<string>{"107","105","105","742","105","744","105","105","105","127","105","555","105","107","105"},
            new List<string>{"107","105","105","206","105","127","743","204","105","105","105","127","105","107","105"},
            new List<string>{"107","105","105","206","105","236","105","201","105","234","742","203","200","107","105"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -10. 204 is at [3][7] (x 9, z 21) and 203 at [10][7] (x 30, z 21), in the same
        // column as monster 769 at [6][7] and NPC 556 at [7][7]. The 124 and 125 blocks are below
        // 200 and get prefabs only.
        mapUN10 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","105","124","124","124","105","127","201","127","105","124","124","124","107","105"},
            new List<string>{"107","105","124","124","105","127","127","204","127","127","105","124","124","107","105"},
            new List<string>{"107","105","124","124","105","107","127","127","127","107","105","124","124","107","105"},
            new List<string>{"107","105","124","124","124","107","127","127","127","107","124","124","124","107","105"},
            new List<string>{"107","105","124","124","124","107","127","769","127","107","124","124","124","107","105"},
            new List<string>{"107","105","124","124","124","107","127","556","127","107","124","124","124","107","105"},
            new List<string>{"107","105","124","124","124","107","107","270","107","107","124","124","124","107","105"},
            new List<string>{"107","105","105","105","105","107","743","127","743","107","105","105","105","107","105"},
            new List<string>{"107","105","234","125","234","107","127","203","127","107","234","125","234","107","105"},
            new List<string>{"107","105","125","328","125","125","206","200","206","125","125","338","125","107","105"},
            new List<string>{"107","105","234","125","234","125","125","125","125","125","234","125","234","107","105"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","107","105"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
    }

    /// <summary>
    /// Fills floors -11 to -20 from literals. mapUN11 to mapUN14 use only 107 besides their
    /// arrival, NPC and 127 cells; mapUN15 onwards use 121 where those grids use 127.
    /// </summary>
    static void MapUN11_20() {
        // Floor -11. 203 is at [3][7] (x 9, z 21) and 204 at [12][7] (x 36, z 21). Its only props
        // are the four 200 to 204 cells, and it has no NPC or monster codes.
        mapUN11 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","107","107","200","107","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","107","107","203","107","107","107","107","107","107","107"},
            new List<string>{"107","107","127","127","127","127","127","127","127","127","127","127","127","107","107"},
            new List<string>{"107","107","107","107","107","107","107","127","107","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","107","107","127","107","107","107","107","107","107","107"},
            new List<string>{"107","127","127","127","127","127","127","127","127","127","127","127","127","127","107"},
            new List<string>{"107","107","107","107","107","107","127","127","127","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","127","107","127","107","127","107","107","107","107","107"},
            new List<string>{"107","107","107","107","127","107","107","127","107","107","127","107","107","107","107"},
            new List<string>{"107","107","107","127","107","107","107","127","107","107","107","127","107","107","107"},
            new List<string>{"107","127","127","107","107","107","107","204","107","107","107","107","127","107","107"},
            new List<string>{"107","107","107","107","107","107","107","201","107","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -12. All four codes 200, 203, 204 and 201 are in row 4, so 203 at [4][3] lands at
        // x 12, z 9 and 204 at [4][11] at x 12, z 33. The rest is 107 and 127.
        mapUN12 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","107","107","127","107","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","107","107","127","107","107","107","107","107","107","107"},
            new List<string>{"107","107","200","203","127","127","127","127","127","127","127","204","201","107","107"},
            new List<string>{"107","107","127","107","107","107","107","107","107","107","107","107","127","107","107"},
            new List<string>{"107","107","127","107","107","107","107","107","107","107","107","107","127","107","107"},
            new List<string>{"107","107","107","127","127","127","127","127","127","127","127","127","107","107","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","107","127","127","127","127","127","127","127","127","127","127","127","107","107"},
            new List<string>{"107","107","107","107","107","127","107","107","127","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","127","107","107","127","107","107","107","107","107","107"},
            new List<string>{"107","107","107","127","127","107","107","107","127","127","107","107","127","107","107"},
            new List<string>{"107","107","127","107","107","107","107","107","107","127","127","127","127","107","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -13. 203 is at [2][9] (x 6, z 27) and 204 at [6][9] (x 18, z 27). Apart from the
        // four 200 to 204 cells, everything is 107 or 127.
        mapUN13 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","127","107","107","107","200","107","107","107","107","107"},
            new List<string>{"107","107","107","107","127","107","107","107","107","203","107","107","107","107","107"},
            new List<string>{"107","107","107","127","107","107","107","107","107","127","107","107","107","107","107"},
            new List<string>{"107","107","107","127","107","107","127","127","127","127","127","127","127","107","107"},
            new List<string>{"107","107","127","107","107","107","107","107","107","127","107","107","107","107","107"},
            new List<string>{"107","107","107","107","127","107","107","107","107","204","107","107","107","107","107"},
            new List<string>{"107","107","107","127","107","127","127","127","127","201","127","127","127","127","107"},
            new List<string>{"107","107","127","127","107","107","107","107","107","107","107","127","107","107","107"},
            new List<string>{"107","127","107","127","107","127","127","127","127","127","127","127","127","127","107"},
            new List<string>{"107","107","107","127","107","107","107","107","107","107","107","127","107","107","107"},
            new List<string>{"107","107","107","127","107","107","127","127","107","107","107","127","107","107","107"},
            new List<string>{"107","107","107","127","107","107","107","107","107","107","107","127","107","107","107"},
            new List<string>{"107","107","107","127","107","107","107","107","127","127","127","107","107","107","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -14. 203 is at [10][6] (x 30, z 18) and NPC code 557 at [10][9]. There is no 204
        // cell, so here CreateMap's birth block runs only for 203 or for a stored 999.
        mapUN14 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","127","107","107","107","107","107"},
            new List<string>{"107","107","107","127","107","107","107","107","107","127","107","107","107","107","107"},
            new List<string>{"107","107","107","127","107","107","127","127","127","127","127","127","127","107","107"},
            new List<string>{"107","107","127","107","127","107","107","107","107","127","107","107","107","107","107"},
            new List<string>{"107","107","127","107","127","107","127","127","127","127","127","127","127","127","107"},
            new List<string>{"107","127","127","127","107","107","107","127","107","107","107","107","127","107","107"},
            new List<string>{"107","107","107","127","107","107","107","107","127","107","127","107","127","107","107"},
            new List<string>{"107","107","127","107","107","107","127","107","107","107","107","107","107","107","107"},
            new List<string>{"107","107","127","127","127","107","107","127","107","127","107","107","107","107","107"},
            new List<string>{"107","107","107","107","107","200","203","127","127","557","127","127","127","127","107"},
            new List<string>{"107","107","107","127","127","107","107","107","107","127","127","107","107","107","107"},
            new List<string>{"107","127","127","107","107","107","107","127","127","107","107","127","127","107","107"},
            new List<string>{"107","107","107","107","107","127","127","107","107","107","107","107","127","107","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -15. 204 is at [3][9] (x 9, z 27) and 203 at [11][9] (x 33, z 27). It uses 107 for
        // the outer ring and 105 just inside it, with monster codes from 745 to 752.
        mapUN15 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","335","236","335","105","105","206","105","201","105","121","239","105","107"},
            new List<string>{"107","105","206","748","206","105","751","207","105","204","105","745","105","105","107"},
            new List<string>{"107","105","105","270","105","105","262","105","105","121","105","332","745","105","107"},
            new List<string>{"107","105","752","121","752","105","342","748","105","748","105","105","262","105","107"},
            new List<string>{"107","105","105","262","105","105","105","751","105","121","105","749","121","105","107"},
            new List<string>{"107","105","121","121","121","121","121","121","263","121","262","121","121","105","107"},
            new List<string>{"107","105","745","105","263","105","262","105","105","121","105","749","121","105","107"},
            new List<string>{"107","105","748","278","121","105","746","343","105","236","105","105","263","105","107"},
            new List<string>{"107","105","326","105","749","105","105","105","105","121","105","235","747","105","107"},
            new List<string>{"107","105","234","105","321","105","235","331","105","203","105","747","278","105","107"},
            new List<string>{"107","105","326","105","206","262","750","331","105","200","105","121","334","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -16. 203 is at [3][9] (x 9, z 27) and 204 at [9][3] (x 27, z 9). Monster codes
        // here run from 745 to 751.
        mapUN16 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","750","322","750","105","745","121","121","200","121","121","263","105","107"},
            new List<string>{"107","105","322","105","751","262","121","121","745","203","121","105","751","105","107"},
            new List<string>{"107","105","750","121","121","105","121","121","105","105","105","105","748","105","107"},
            new List<string>{"107","105","105","262","105","105","105","121","263","752","121","105","121","105","107"},
            new List<string>{"107","105","749","746","332","105","749","121","105","749","206","105","748","105","107"},
            new List<string>{"107","105","331","331","235","105","105","121","105","206","345","105","121","105","107"},
            new List<string>{"107","105","105","105","105","105","105","121","105","105","105","105","748","105","107"},
            new List<string>{"107","105","201","204","121","121","121","745","263","746","206","278","321","105","107"},
            new List<string>{"107","105","105","105","105","105","121","105","745","121","105","105","747","105","107"},
            new List<string>{"107","105","337","321","750","262","121","105","105","121","750","105","745","105","107"},
            new List<string>{"107","105","327","121","749","105","121","105","235","207","207","105","253","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -17. 203 is at [9][3] (x 27, z 9) and 204 at [11][12] (x 33, z 36). NPC code 547
        // is at [3][4].
        mapUN17 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","321","205","321","262","750","206","105","344","105","749","237","105","107"},
            new List<string>{"107","105","121","750","547","105","206","235","105","745","105","750","749","105","107"},
            new List<string>{"107","105","105","263","105","105","105","105","105","263","105","263","105","105","107"},
            new List<string>{"107","105","121","121","121","752","121","121","748","121","121","748","234","105","107"},
            new List<string>{"107","105","750","105","121","105","105","105","105","121","105","105","105","105","107"},
            new List<string>{"107","105","748","105","747","105","121","254","105","748","105","334","207","105","107"},
            new List<string>{"107","105","338","105","121","121","745","121","105","121","105","105","750","105","107"},
            new List<string>{"107","105","200","203","121","105","105","263","752","121","105","748","121","105","107"},
            new List<string>{"107","105","105","105","121","105","207","750","105","121","105","105","752","105","107"},
            new List<string>{"107","105","334","105","752","105","233","207","105","748","263","750","204","105","107"},
            new List<string>{"107","105","233","750","234","105","332","344","105","234","105","105","201","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -18. 204 is at [11][7] (x 33, z 21) and 203 at [11][12] (x 33, z 36), in the same
        // row. NPC code 548 is at [4][5], and 255 at [8][5] is in the prop range.
        mapUN18 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","752","121","749","121","121","105","235","234","105","749","105","107"},
            new List<string>{"107","105","752","345","105","105","105","745","105","321","751","263","121","105","107"},
            new List<string>{"107","105","748","105","105","548","105","121","105","105","105","105","121","105","107"},
            new List<string>{"107","105","748","105","235","121","105","121","105","342","235","105","121","105","107"},
            new List<string>{"107","105","748","105","749","745","105","747","105","121","745","105","747","105","107"},
            new List<string>{"107","105","263","105","105","262","105","752","105","105","262","105","262","105","107"},
            new List<string>{"107","105","121","121","121","255","121","121","121","121","121","121","121","105","107"},
            new List<string>{"107","105","749","105","105","105","105","262","105","263","105","105","121","105","107"},
            new List<string>{"107","105","121","748","121","321","105","121","105","751","749","105","121","105","107"},
            new List<string>{"107","105","105","105","263","105","105","204","105","206","206","105","203","105","107"},
            new List<string>{"107","105","235","342","751","749","105","201","105","749","342","105","200","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -19. It is mirror-symmetric about column 7, with 204 at [3][7] (x 9, z 21) and 203
        // at [11][7] (x 33, z 21). Column 7 also holds 220, 753 and 599, which fall in the prop,
        // monster and NPC ranges.
        mapUN19 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","322","105","237","121","105","201","105","121","237","105","322","105","107"},
            new List<string>{"107","105","235","105","121","747","278","204","278","747","121","105","235","105","107"},
            new List<string>{"107","105","752","105","751","105","105","121","105","105","751","105","752","105","107"},
            new List<string>{"107","105","206","105","121","105","105","270","105","105","121","105","206","105","107"},
            new List<string>{"107","105","121","105","262","105","121","121","121","105","262","105","121","105","107"},
            new List<string>{"107","105","263","749","745","270","121","220","121","270","745","749","263","105","107"},
            new List<string>{"107","105","121","105","121","105","121","753","121","105","121","105","121","105","107"},
            new List<string>{"107","105","207","105","746","105","105","599","105","105","750","105","207","105","107"},
            new List<string>{"107","105","752","105","121","105","105","121","105","105","121","105","752","105","107"},
            new List<string>{"107","105","234","105","751","748","278","203","278","748","751","105","234","105","107"},
            new List<string>{"107","105","332","105","121","342","105","200","105","342","121","105","332","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -20. 203 is at [10][7] (x 30, z 21), with monster code 754 at [6][7]. There is no
        // 204 cell. Rows 2 and 3 hold 279 cells, which become props.
        mapUN20 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","279","279","279","279","279","279","279","279","279","105","105","107"},
            new List<string>{"107","105","105","121","279","279","279","279","279","279","279","121","105","105","107"},
            new List<string>{"107","105","105","745","121","105","105","105","105","105","121","745","105","105","107"},
            new List<string>{"107","105","105","121","121","105","236","121","236","105","121","121","105","105","107"},
            new List<string>{"107","105","105","121","121","105","121","754","121","105","121","121","105","105","107"},
            new List<string>{"107","105","105","121","121","105","236","121","236","105","121","121","105","105","107"},
            new List<string>{"107","105","105","121","745","105","105","121","105","105","745","121","105","105","107"},
            new List<string>{"107","105","105","121","121","342","342","121","342","342","121","121","105","105","107"},
            new List<string>{"107","105","105","121","121","121","121","203","121","121","121","121","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","200","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
    }
    /// <summary>
    /// Fills floors -21 to -30 with ten grids of the same content: a 107 border and 105 everywhere
    /// else, all inside the wall range. No cell is 200 or above, so CreateMap builds no floor
    /// tiles, props, NPCs or monsters, and no cell can match a birth code.
    /// </summary>
    static void MapUN21_30() {
        // Floor -21. It has 225 cells, all between 100 and 119, so CreateMap fills
        // UIManager.manager.wall with 225 entries and leaves the prop, NPC and monster lists
        // empty.
        mapUN21 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -22. No cell is 200 or above, so no floor tile is made; the 225 objects are the
        // 107 and 105 prefabs at their own heights.
        mapUN22 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -23. No cell equals 202, 203, 204 or 999, so CreateMap's birth block never runs
        // here, and gm is neither moved nor passed to Magic.Init for this floor.
        mapUN23 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -24. ToFloor accepts it only when minFloor is -24 or lower, because a target below
        // minFloor is refused before CreateMap runs.
        mapUN24 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -25. Its interior is 13 by 13 cells of 105 inside a one-cell ring of 107, so
        // MapPoint at any interior index such as (7, 7) returns "105".
        mapUN25 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -26. Serialised, each cell is three digits plus ',' and each row ends with '.', so
        // MapToString returns 15 × 61 = 915 characters for this grid.
        mapUN26 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -27. It sits at index 57 in the '*'-split save string, since floor -k is at index
        // 30 + k.
        mapUN27 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -28, at index 58 of the save string. It never reaches the enemy doglist, because
        // no code falls in 700 to 899.
        mapUN28 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -29. SetPlayerPosition on any of its cells overwrites the 105 or 107 code, because
        // only 203 and 204 are protected, and this grid has neither.
        mapUN29 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
        // Floor -30, the lowest key InitNormal adds and the value UIManager gives minFloor below
        // ground. It is serialised at index 60, just before the two named grids.
        mapUN30 = new List<List<string>> {
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","105","105","105","105","105","105","105","105","105","105","105","105","105","107"},
            new List<string>{"107","107","107","107","107","107","107","107","107","107","107","107","107","107","107"}
        };
    }

    /// <summary>
    /// Fills floors 0 to 10 and the shilaimuzhijia grid map1003. The above-ground grids use 101,
    /// 102, 103 or 106 around their edges, all inside CreateMap's wall range.
    /// </summary>
    static void Map00_10() {
        // Floor 0. Its border is 103. The 999 marker at [12][7] means CreateMap places the player
        // at the stored position here rather than on a stair code. It has 203 at [3][7] (x 9, z
        // 21) and no 204. NPC codes 505 to 540 sit along the side walls, and monster 700 is at
        // [4][7].
        map00 = new List<List<string>> {
            new List<string>{"103","103","103","103","103","103","103","103","103","103","103","103","103","103","103"},
            new List<string>{"103","103","103","103","103","103","103","103","103","103","103","103","103","103","103"},
            new List<string>{"103","103","103","103","103","103","103","200","103","103","103","103","103","103","103"},
            new List<string>{"103","103","103","123","123","506","103","203","103","507","123","123","103","103","103"},
            new List<string>{"103","103","531","123","123","123","103","700","103","123","123","123","123","103","103"},
            new List<string>{"103","103","123","123","123","206","206","123","207","207","123","123","123","103","103"},
            new List<string>{"103","103","123","123","123","123","123","123","123","123","532","123","123","103","103"},
            new List<string>{"103","103","510","123","123","123","123","123","123","123","123","123","123","103","103"},
            new List<string>{"103","103","103","123","103","103","103","505","103","103","103","123","103","103","103"},
            new List<string>{"103","103","103","123","103","538","103","123","103","540","103","123","103","103","103"},
            new List<string>{"103","103","123","123","123","123","103","123","103","123","123","123","123","103","103"},
            new List<string>{"103","103","536","123","123","123","103","123","103","123","123","123","535","103","103"},
            new List<string>{"103","103","123","123","123","537","103","999","103","539","123","123","123","103","103"},
            new List<string>{"103","103","103","103","103","103","103","103","103","103","103","103","103","103","103"},
            new List<string>{"103","103","103","103","103","103","103","103","103","103","103","103","103","103","103"}
        };
        // Floor 1. 204 is at [3][5] (x 9, z 15) and 203 at [12][3] (x 36, z 9). Monster codes 700
        // to 702 each need a doglist entry. Floor tiles here use prefab 121, because the key is a
        // positive number.
        map01 = new List<List<string>> {
            new List<string>{"101","101","101","101","101","101","101","101","101","101","101","101","101","101","101"},
            new List<string>{"101","101","101","101","101","101","101","101","101","101","101","101","101","101","101"},
            new List<string>{"101","101","232","121","101","201","101","101","101","101","121","121","206","101","101"},
            new List<string>{"101","101","321","702","262","204","121","262","700","262","701","121","206","101","101"},
            new List<string>{"101","101","232","121","101","101","121","101","121","101","121","121","206","101","101"},
            new List<string>{"101","101","268","101","101","700","121","101","233","101","121","207","206","101","101"},
            new List<string>{"101","101","701","121","121","121","121","101","101","101","263","101","101","101","101"},
            new List<string>{"101","101","101","263","101","101","121","101","121","101","701","121","232","101","101"},
            new List<string>{"101","101","331","700","121","101","121","101","121","268","121","321","232","101","101"},
            new List<string>{"101","101","232","121","702","101","121","262","701","101","101","101","101","101","101"},
            new List<string>{"101","101","206","101","321","101","121","101","121","121","262","702","207","101","101"},
            new List<string>{"101","101","101","101","101","101","121","274","321","700","101","121","101","101","101"},
            new List<string>{"101","101","200","203","121","121","121","101","101","331","101","331","321","101","101"},
            new List<string>{"101","101","101","101","101","101","101","101","101","101","101","101","101","101","101"},
            new List<string>{"101","101","101","101","101","101","101","101","101","101","101","101","101","101","101"}
        };
        // Floor 2. 204 is at [2][3] (x 6, z 9) and 203 at [6][11] (x 18, z 33). Columns 1 and 14
        // are 106, and 500 at [5][4] is the lowest code in the NPC range.
        map02 = new List<List<string>> {
            new List<string>{"101","106","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"101","106","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"101","106","201","204","121","121","121","101","233","321","331","101","206","101","106"},
            new List<string>{"101","106","101","101","101","101","121","101","321","702","700","262","232","101","106"},
            new List<string>{"101","106","233","232","701","262","121","101","701","121","121","101","207","101","106"},
            new List<string>{"101","106","321","321","500","101","121","101","101","262","101","101","101","101","106"},
            new List<string>{"101","106","268","101","101","101","121","121","121","121","121","203","200","101","106"},
            new List<string>{"101","106","700","121","121","121","121","121","121","101","101","262","101","101","106"},
            new List<string>{"101","106","121","101","101","263","101","101","121","101","321","702","331","101","106"},
            new List<string>{"101","106","703","101","701","233","701","101","121","101","101","101","268","101","106"},
            new List<string>{"101","106","322","101","233","701","233","268","121","101","233","702","232","101","106"},
            new List<string>{"101","106","332","101","101","101","101","101","121","101","101","262","101","101","106"},
            new List<string>{"101","106","101","101","101","233","321","702","121","700","121","121","232","101","106"},
            new List<string>{"101","106","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"101","106","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 3. 203 is at [7][9] (x 21, z 27) and 204 at [12][3] (x 36, z 9). NPC code 543 is
        // at [8][4]. 280 at [9][1] sits in the wall column and becomes a prop with a floor tile
        // under it.
        map03 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","206","206","233","101","331","232","331","101","206","206","233","101","106"},
            new List<string>{"106","101","121","121","121","101","321","232","321","101","233","207","207","101","106"},
            new List<string>{"106","101","121","701","121","101","121","704","121","101","121","702","321","101","106"},
            new List<string>{"106","101","101","263","101","101","101","262","101","101","101","263","101","101","106"},
            new List<string>{"106","101","121","121","121","121","121","121","101","200","101","701","331","101","106"},
            new List<string>{"106","101","101","101","101","101","121","121","101","203","101","262","101","101","106"},
            new List<string>{"106","101","233","101","543","101","121","121","121","121","121","121","121","101","106"},
            new List<string>{"106","280","121","101","702","262","121","101","262","101","101","263","101","101","106"},
            new List<string>{"106","101","233","121","121","101","121","101","702","233","101","703","331","101","106"},
            new List<string>{"106","101","101","101","101","101","121","101","206","232","101","206","321","101","106"},
            new List<string>{"106","101","201","204","121","121","121","101","232","233","101","321","331","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Reached only through the shilaimuzhijia key, with arrival code 202 at [12][7] (x 36, z
        // 21). It has no 203 or 204. Because the key is not numeric, its floor tiles use prefab
        // 123. NPC code 541 is at [3][2], and the monster codes run from 701 to 705.
        map1003 = new List<List<string>> {//史莱姆之家
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","321","321","101","207","207","101","207","207","101","331","331","101","106"},
            new List<string>{"106","101","541","123","263","705","338","101","328","705","263","123","123","101","106"},
            new List<string>{"106","101","101","703","101","101","101","101","268","101","101","101","703","101","106"},
            new List<string>{"106","101","233","123","233","101","232","234","232","101","233","123","233","101","106"},
            new List<string>{"106","101","123","702","123","101","321","702","331","101","123","702","123","101","106"},
            new List<string>{"106","101","101","262","101","101","101","263","101","101","101","262","101","101","106"},
            new List<string>{"106","101","123","701","123","123","704","123","704","123","123","701","123","101","106"},
            new List<string>{"106","101","101","101","262","101","101","123","101","101","262","101","101","101","106"},
            new List<string>{"106","101","206","101","702","123","101","123","101","123","702","101","206","101","106"},
            new List<string>{"106","101","331","262","123","331","101","123","101","321","123","262","321","101","106"},
            new List<string>{"106","101","206","101","331","331","101","202","101","321","321","101","206","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 4. 204 is at [4][12] (x 12, z 36) and 203 at [7][7] (x 21, z 21). NPC codes 508
        // and 501 are at [2][12] and [12][9]. 301 at [3][2] is in the prop range.
        map04 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","705","232","101","101","101","508","101","106"},
            new List<string>{"106","101","301","121","121","101","121","121","121","263","707","121","121","101","106"},
            new List<string>{"106","101","121","121","101","121","121","121","101","101","101","101","204","101","106"},
            new List<string>{"106","101","121","705","101","121","101","101","101","232","321","101","201","101","106"},
            new List<string>{"106","101","101","262","101","121","263","707","101","232","321","101","101","101","106"},
            new List<string>{"106","101","206","232","268","121","101","203","200","101","206","206","706","101","106"},
            new List<string>{"106","101","101","262","101","121","101","101","101","101","101","101","262","101","106"},
            new List<string>{"106","101","121","121","121","121","121","121","121","121","121","121","121","101","106"},
            new List<string>{"106","101","101","101","121","101","101","101","101","101","263","101","101","101","106"},
            new List<string>{"106","101","707","262","121","101","232","321","101","121","707","706","233","101","106"},
            new List<string>{"106","101","234","101","121","263","703","232","101","501","321","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 5. 203 is at [7][10] (x 21, z 30) and 204 at [9][2] (x 27, z 6). NPC codes 511 and
        // 509 are at [2][12] and [8][2].
        map05 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","322","235","332","101","234","268","328","101","321","101","511","101","106"},
            new List<string>{"106","101","101","267","101","101","708","263","706","262","709","233","235","101","106"},
            new List<string>{"106","101","709","121","709","101","206","101","207","101","121","101","101","101","106"},
            new List<string>{"106","101","121","121","121","121","705","101","233","101","121","708","121","101","106"},
            new List<string>{"106","101","101","262","101","101","101","101","101","101","262","101","268","101","106"},
            new List<string>{"106","101","121","121","121","121","121","121","121","121","203","101","200","101","106"},
            new List<string>{"106","101","509","101","263","101","101","101","101","101","262","101","709","101","106"},
            new List<string>{"106","101","204","101","706","207","705","234","101","321","706","232","705","101","106"},
            new List<string>{"106","101","201","101","235","101","101","262","101","101","101","705","232","101","106"},
            new List<string>{"106","101","268","101","268","101","207","708","262","705","101","263","101","101","106"},
            new List<string>{"106","101","331","233","321","101","206","206","101","331","321","708","321","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 6. 203 is at [3][2] (x 9, z 6) and 204 at [12][3] (x 36, z 9). NPC code 512 is at
        // [10][5].
        map06 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","200","101","206","206","708","321","331","274","707","710","235","101","106"},
            new List<string>{"106","101","203","101","207","207","101","711","101","101","233","706","710","101","106"},
            new List<string>{"106","101","121","101","101","101","101","263","101","101","101","263","101","101","106"},
            new List<string>{"106","101","121","121","121","121","121","121","707","121","121","121","234","101","106"},
            new List<string>{"106","101","101","274","101","101","101","121","101","101","101","101","101","101","106"},
            new List<string>{"106","101","331","710","234","709","101","121","263","707","233","706","233","101","106"},
            new List<string>{"106","101","331","321","321","234","101","121","101","321","101","321","268","101","106"},
            new List<string>{"106","101","101","710","101","101","101","121","101","268","101","101","268","101","106"},
            new List<string>{"106","101","101","274","101","512","268","121","101","262","206","101","710","101","106"},
            new List<string>{"106","101","101","121","101","708","101","121","262","707","708","262","234","101","106"},
            new List<string>{"106","101","201","204","121","121","121","121","101","263","207","101","710","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 7. 203 is at [2][3] (x 6, z 9) and 204 at [12][3] (x 36, z 9), in the same column.
        // NPC code 513 is at [11][2].
        map07 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","200","203","121","101","232","121","709","121","101","233","101","101","106"},
            new List<string>{"106","101","101","101","121","101","711","101","101","207","262","711","232","101","106"},
            new List<string>{"106","101","208","101","121","101","235","101","101","206","101","101","321","101","106"},
            new List<string>{"106","101","713","101","263","101","711","101","101","101","101","232","321","101","106"},
            new List<string>{"106","101","262","121","121","101","121","331","709","268","101","713","101","101","106"},
            new List<string>{"106","101","101","121","101","101","101","101","262","268","101","262","101","101","106"},
            new List<string>{"106","101","101","121","121","121","121","121","121","121","121","121","121","101","106"},
            new List<string>{"106","101","101","121","121","101","101","262","101","101","101","101","262","101","106"},
            new List<string>{"106","101","101","101","121","101","234","711","709","321","101","233","711","101","106"},
            new List<string>{"106","101","513","121","121","101","101","101","262","101","101","331","101","101","106"},
            new List<string>{"106","101","201","204","101","101","206","207","234","713","101","713","206","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 8. 203 is at [5][6] (x 15, z 18), inside a block of 106 wall cells, and 204 is at
        // [11][2] (x 33, z 6). NPC code 514 is at [2][6].
        map08 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","235","713","121","707","514","121","101","331","321","101","328","101","106"},
            new List<string>{"106","101","101","263","106","106","264","106","232","321","331","101","713","101","106"},
            new List<string>{"106","101","101","709","106","121","121","106","106","706","709","268","709","101","106"},
            new List<string>{"106","101","101","321","106","121","203","200","106","121","121","101","324","101","106"},
            new List<string>{"106","101","233","713","106","106","106","106","106","709","101","101","714","101","106"},
            new List<string>{"106","101","101","121","262","709","101","121","101","263","101","101","263","101","106"},
            new List<string>{"106","101","101","121","101","121","121","121","101","713","121","121","713","101","106"},
            new List<string>{"106","101","101","121","101","101","101","707","101","101","714","101","101","101","106"},
            new List<string>{"106","101","121","121","101","235","101","121","101","121","121","707","331","101","106"},
            new List<string>{"106","101","204","121","263","714","101","711","262","709","101","262","101","101","106"},
            new List<string>{"106","101","201","101","101","321","101","233","101","232","101","714","324","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 9. 203 is at [11][2] (x 33, z 6) and 204 at [11][12] (x 33, z 36), in the same
        // row. NPC code 515 is at [9][4], and 209 at [3][7] is in the prop range.
        map09 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","121","101","233","101","327","341","327","101","207","101","233","101","106"},
            new List<string>{"106","101","714","263","207","101","341","209","341","101","709","263","121","101","106"},
            new List<string>{"106","101","234","101","714","101","101","269","101","101","234","101","709","101","106"},
            new List<string>{"106","101","714","101","233","101","715","121","715","101","709","101","233","101","106"},
            new List<string>{"106","101","121","101","714","101","101","261","101","101","121","101","709","101","106"},
            new List<string>{"106","101","121","101","121","101","322","235","322","101","121","101","121","101","106"},
            new List<string>{"106","101","121","101","121","101","332","714","332","101","121","101","121","101","106"},
            new List<string>{"106","101","121","101","515","101","101","263","101","101","713","101","121","101","106"},
            new List<string>{"106","101","121","101","121","121","121","121","121","121","121","101","121","101","106"},
            new List<string>{"106","101","203","101","267","101","101","262","101","101","713","101","204","101","106"},
            new List<string>{"106","101","200","101","275","101","324","714","334","101","321","101","201","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 10. 203 is at [3][7] (x 9, z 21) and 204 at [12][3] (x 36, z 9). Monster 716 is at
        // [7][7]. The 122 blocks are below 200, so they get no floor tile and join no list.
        map10 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","122","122","122","106","321","200","321","106","122","122","122","101","106"},
            new List<string>{"106","101","122","122","122","106","331","203","331","106","122","122","122","101","106"},
            new List<string>{"106","101","122","122","122","106","106","270","106","106","122","122","122","101","106"},
            new List<string>{"106","101","122","122","122","106","234","121","234","106","122","122","122","101","106"},
            new List<string>{"106","101","122","122","106","206","121","121","121","206","106","122","122","101","106"},
            new List<string>{"106","101","101","101","106","121","121","716","121","121","106","101","101","101","106"},
            new List<string>{"106","101","332","233","106","206","121","121","121","206","106","233","332","101","106"},
            new List<string>{"106","101","233","232","235","106","234","121","234","106","235","232","233","101","106"},
            new List<string>{"106","101","101","714","106","106","106","270","106","106","106","714","101","101","106"},
            new List<string>{"106","101","121","121","121","106","711","121","711","106","121","121","121","101","106"},
            new List<string>{"106","101","201","204","121","121","121","121","121","121","121","121","121","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
    }

    /// <summary>
    /// Fills floors 11 to 20 and the kuloujianyu grid map1013; map10 itself is set in Map00_10.
    /// </summary>
    static void Map10_20() {
        // Floor 11. 203 is at [2][3] (x 6, z 9) and 204 at [12][3] (x 36, z 9). NPC codes 504 and
        // 516 are at [2][11] and [11][12].
        map11 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","200","203","121","121","121","718","121","101","121","504","121","101","106"},
            new List<string>{"106","101","101","101","101","101","233","101","121","101","121","121","248","101","106"},
            new List<string>{"106","101","325","206","121","101","101","101","121","101","101","263","101","101","106"},
            new List<string>{"106","101","207","207","719","262","207","101","121","121","121","717","361","101","106"},
            new List<string>{"106","101","101","101","101","101","718","101","121","101","101","101","101","101","106"},
            new List<string>{"106","101","207","101","234","263","322","101","121","121","717","234","332","101","106"},
            new List<string>{"106","101","206","101","275","101","235","101","121","101","101","719","101","101","106"},
            new List<string>{"106","101","121","101","101","101","361","101","121","263","717","234","332","101","106"},
            new List<string>{"106","101","718","263","332","235","718","101","121","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","262","101","121","101","121","207","516","101","106"},
            new List<string>{"106","101","201","204","121","121","121","121","121","262","717","121","235","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 12. 204 is at [2][3] (x 6, z 9) and 203 at [8][3] (x 24, z 9), in the same column.
        // Monster codes here run from 717 to 720.
        map12 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","201","204","121","121","121","121","101","275","720","275","341","101","106"},
            new List<string>{"106","101","207","101","719","101","121","101","101","101","270","101","101","101","106"},
            new List<string>{"106","101","719","101","233","262","121","101","101","207","206","207","206","101","106"},
            new List<string>{"106","101","121","263","718","101","718","101","101","719","101","262","101","101","106"},
            new List<string>{"106","101","121","101","331","101","121","234","101","235","101","233","101","101","106"},
            new List<string>{"106","101","121","101","101","101","121","234","101","719","101","262","101","101","106"},
            new List<string>{"106","101","121","203","200","101","121","121","121","121","121","121","121","101","106"},
            new List<string>{"106","101","101","101","101","101","262","101","101","101","101","263","101","101","106"},
            new List<string>{"106","101","719","361","101","235","717","717","268","717","207","720","232","101","106"},
            new List<string>{"106","101","719","718","263","717","321","717","101","234","101","101","232","101","106"},
            new List<string>{"106","101","719","361","101","206","321","324","101","206","718","234","341","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 13. 204 is at [6][7] (x 18, z 21) and 203 at [12][7] (x 36, z 21). NPC codes 542
        // and 517 are at [2][10] and [11][7], and monster 721 is at [9][7]. 281 at [13][6] sits in
        // an edge row and becomes a prop.
        map13 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","232","101","101","101","361","717","361","101","542","101","232","101","106"},
            new List<string>{"106","101","324","232","121","262","718","121","718","262","121","232","324","101","106"},
            new List<string>{"106","101","101","719","101","101","101","263","101","101","101","719","101","101","106"},
            new List<string>{"106","101","101","262","101","101","234","121","234","101","101","262","101","101","106"},
            new List<string>{"106","101","101","121","321","101","206","204","207","101","321","121","101","101","106"},
            new List<string>{"106","101","101","121","321","101","101","201","101","101","321","121","101","101","106"},
            new List<string>{"106","101","331","717","101","101","325","236","325","101","101","717","331","101","106"},
            new List<string>{"106","101","331","121","101","101","101","721","101","101","101","121","331","101","106"},
            new List<string>{"106","101","101","121","263","121","234","121","234","121","263","121","101","101","106"},
            new List<string>{"106","101","101","720","101","101","101","517","101","101","101","720","101","101","106"},
            new List<string>{"106","101","101","332","235","101","266","203","200","101","235","332","101","101","106"},
            new List<string>{"106","101","101","101","101","101","281","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Reached only through the kuloujianyu key, with arrival code 202 at [8][5] (x 24, z 15).
        // It has no 203 or 204 cell. Like map1003 it gets floor prefab 123, and its monster codes
        // are 722 and 724.
        map1013 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","206","101","233","101","233","101","123","262","724","101","101","101","106"},
            new List<string>{"106","101","206","101","233","101","321","101","123","101","724","101","275","101","106"},
            new List<string>{"106","101","724","101","321","262","724","262","123","101","362","361","362","101","106"},
            new List<string>{"106","101","235","262","724","101","233","101","123","101","101","101","101","101","106"},
            new List<string>{"106","101","722","101","206","101","206","101","123","262","724","101","101","101","106"},
            new List<string>{"106","101","123","101","101","101","101","101","722","101","724","724","206","101","106"},
            new List<string>{"106","101","206","206","101","202","262","123","123","101","101","206","237","101","106"},
            new List<string>{"106","101","101","262","101","235","101","123","123","101","101","101","101","101","106"},
            new List<string>{"106","101","101","722","101","101","101","722","123","262","722","101","275","101","106"},
            new List<string>{"106","101","101","235","101","311","262","362","362","101","722","101","236","101","106"},
            new List<string>{"106","101","101","327","101","101","101","206","206","101","722","722","275","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 14. 203 is at [11][8] (x 33, z 24) and 204 at [12][3] (x 36, z 9). 302 at [7][7]
        // and 282 at [11][2] are in the prop range.
        map14 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","234","121","332","101","236","101","236","101","332","121","234","101","106"},
            new List<string>{"106","101","721","101","234","263","722","121","722","263","234","101","720","101","106"},
            new List<string>{"106","101","207","207","101","101","101","262","101","101","101","324","235","101","106"},
            new List<string>{"106","101","101","206","101","121","121","121","121","121","101","121","101","101","106"},
            new List<string>{"106","101","234","206","268","121","717","268","717","121","268","121","324","101","106"},
            new List<string>{"106","101","721","101","101","121","101","302","101","121","101","101","720","101","106"},
            new List<string>{"106","101","321","321","101","121","717","276","717","121","101","331","325","101","106"},
            new List<string>{"106","101","101","721","101","121","121","722","121","121","101","720","101","101","106"},
            new List<string>{"106","101","362","361","101","101","101","101","101","101","101","325","331","101","106"},
            new List<string>{"106","101","282","101","721","121","121","121","203","121","121","101","720","101","106"},
            new List<string>{"106","101","201","204","121","101","121","101","200","101","121","121","121","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 15. 203 is at [2][3] (x 6, z 9) and 204 at [12][3] (x 36, z 9). NPC code 519 is at
        // [4][2].
        map15 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","200","203","121","724","121","101","723","723","723","101","327","101","106"},
            new List<string>{"106","101","101","101","101","101","121","101","723","723","723","270","234","101","106"},
            new List<string>{"106","101","519","361","323","101","121","101","101","263","101","101","101","101","106"},
            new List<string>{"106","101","121","724","121","101","121","121","121","121","121","121","121","101","106"},
            new List<string>{"106","101","101","262","101","101","121","101","101","101","101","262","101","101","106"},
            new List<string>{"106","101","121","121","121","121","121","101","331","723","207","722","207","101","106"},
            new List<string>{"106","101","101","262","101","101","121","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","723","234","101","121","101","236","268","235","268","235","101","106"},
            new List<string>{"106","101","101","275","234","101","121","101","101","101","101","101","268","101","106"},
            new List<string>{"106","101","101","101","101","101","121","101","324","101","324","101","722","101","106"},
            new List<string>{"106","101","201","204","121","121","121","262","722","719","722","232","719","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 16. 203 is at [2][3] (x 6, z 9) and 204 at [12][12] (x 36, z 36). NPC codes 518
        // and 522 are at [11][2] and [12][11], and 201 at [12][13] sits beside the 106 column.
        map16 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","200","203","121","121","121","121","121","101","205","235","101","101","106"},
            new List<string>{"106","101","101","121","101","101","101","263","101","101","101","121","101","101","106"},
            new List<string>{"106","101","234","121","101","101","121","724","121","101","101","121","101","101","106"},
            new List<string>{"106","101","101","121","101","332","206","236","206","332","101","722","101","101","106"},
            new List<string>{"106","101","101","121","101","101","101","268","101","101","101","121","331","101","106"},
            new List<string>{"106","101","101","121","101","275","275","101","275","275","101","722","101","101","106"},
            new List<string>{"106","101","101","121","101","101","101","268","101","101","101","121","331","101","106"},
            new List<string>{"106","101","101","121","101","332","206","236","206","332","101","722","101","101","106"},
            new List<string>{"106","101","121","121","101","101","121","724","121","101","121","121","101","101","106"},
            new List<string>{"106","101","518","121","101","101","101","263","101","101","121","106","106","106","106"},
            new List<string>{"106","101","101","121","121","121","121","121","121","121","726","522","204","201","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","106","106","106","106","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","106","106","106","106","106"}
        };
        // Floor 17. It uses 102 where the other floors use 101. Its four codes from 200 to 204 are
        // all in row 7: 203 at [7][4] (x 21, z 12) and 204 at [7][10] (x 21, z 30), with NPC 520
        // at [7][8] between them.
        map17 = new List<List<string>> {
            new List<string>{"106","102","102","102","102","102","102","102","102","102","102","102","102","102","106"},
            new List<string>{"106","102","102","102","102","102","102","102","102","102","102","102","102","102","106"},
            new List<string>{"106","102","324","326","102","121","262","722","121","121","121","331","331","102","106"},
            new List<string>{"106","102","102","121","102","121","102","102","102","102","102","331","207","102","106"},
            new List<string>{"106","102","102","715","262","121","121","102","102","102","102","207","207","102","106"},
            new List<string>{"106","102","102","102","121","121","121","102","121","102","102","102","102","102","106"},
            new List<string>{"106","102","102","121","121","121","121","102","121","106","106","106","102","102","106"},
            new List<string>{"106","102","102","200","203","121","121","121","520","121","204","201","106","102","106"},
            new List<string>{"106","102","102","121","121","121","121","102","121","106","106","106","102","102","106"},
            new List<string>{"106","102","102","102","263","121","121","102","121","102","102","102","236","102","106"},
            new List<string>{"106","102","102","102","720","102","102","102","102","102","102","102","236","102","106"},
            new List<string>{"106","102","321","102","121","102","102","206","206","206","121","102","720","102","106"},
            new List<string>{"106","102","321","321","121","121","263","720","121","102","332","262","720","102","106"},
            new List<string>{"106","102","102","102","102","102","102","102","102","102","102","102","102","102","106"},
            new List<string>{"106","102","102","102","102","102","102","102","102","102","102","102","102","102","106"}
        };
        // Floor 18. 203 is at [2][8] (x 6, z 24) and 204 at [12][3] (x 36, z 9). 205 at [7][5] is
        // in the prop range, and the monster codes include 720, 722 and 725.
        map18 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","121","121","121","121","101","200","203","121","121","121","121","101","106"},
            new List<string>{"106","101","720","101","101","262","101","101","101","263","101","101","121","101","106"},
            new List<string>{"106","101","121","101","331","722","331","101","321","725","321","101","121","101","106"},
            new List<string>{"106","101","720","101","206","331","206","101","234","233","234","101","121","101","106"},
            new List<string>{"106","101","121","101","101","101","101","101","328","233","328","101","121","101","106"},
            new List<string>{"106","101","121","101","101","205","101","101","101","101","101","101","121","101","106"},
            new List<string>{"106","101","121","101","101","725","101","101","328","341","328","101","121","101","106"},
            new List<string>{"106","101","720","101","101","725","101","101","234","722","234","101","121","101","106"},
            new List<string>{"106","101","121","101","101","263","101","101","101","263","101","101","121","101","106"},
            new List<string>{"106","101","121","268","121","121","101","101","101","262","121","101","121","101","106"},
            new List<string>{"106","101","201","204","121","121","121","121","121","121","121","121","121","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 19. 203 is at [3][12] (x 9, z 36) and 204 at [11][2] (x 33, z 6). NPC code 521 is
        // at [4][12].
        map19 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","206","328","101","121","725","121","328","101","106","121","200","101","106"},
            new List<string>{"106","101","338","121","725","121","101","101","720","121","106","121","203","101","106"},
            new List<string>{"106","101","101","101","121","121","720","121","234","725","106","121","521","101","106"},
            new List<string>{"106","101","121","725","121","101","101","206","101","121","106","106","270","101","106"},
            new List<string>{"106","101","121","101","101","101","101","101","101","725","121","338","121","101","106"},
            new List<string>{"106","101","725","101","233","101","121","341","101","341","101","121","101","101","106"},
            new List<string>{"106","101","121","268","725","121","234","121","101","101","101","720","101","101","106"},
            new List<string>{"106","101","121","101","233","101","121","338","121","101","328","121","338","101","106"},
            new List<string>{"106","101","720","101","101","101","101","101","101","101","101","725","101","101","106"},
            new List<string>{"106","101","204","101","121","101","121","725","206","268","121","121","121","101","106"},
            new List<string>{"106","101","201","232","121","720","328","101","341","101","341","234","206","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 20. 203 is at [2][4] (x 6, z 12) and 204 at [8][9] (x 24, z 27). Monster 726 and
        // NPC 544 are at [4][7] and [5][7].
        map20 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","200","203","121","121","121","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","270","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","726","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","544","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","261","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","106","106","106","270","106","106","106","101","101","101","106"},
            new List<string>{"106","101","101","101","106","121","723","121","723","204","106","101","101","101","106"},
            new List<string>{"106","101","101","101","106","121","121","121","121","201","106","101","101","101","106"},
            new List<string>{"106","101","101","101","106","101","101","101","101","101","106","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
    }

    /// <summary>
    /// Fills floors 21 to 30, the top of the range maxFloor allows.
    /// </summary>
    static void Map21_30() {
        // Floor 21. 204 is at [2][5] (x 6, z 15) and 203 at [3][11] (x 9, z 33). NPC code 523 is
        // at [2][2].
        map21 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","523","121","121","204","201","101","328","101","121","200","101","101","106"},
            new List<string>{"106","101","101","101","262","101","101","101","729","262","121","203","101","101","106"},
            new List<string>{"106","101","363","729","121","121","121","101","101","101","121","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","728","237","101","101","121","727","362","101","106"},
            new List<string>{"106","101","321","206","728","101","121","101","121","263","728","101","101","101","106"},
            new List<string>{"106","101","282","101","262","101","121","121","121","101","121","121","121","101","106"},
            new List<string>{"106","101","101","121","121","121","121","121","101","101","101","262","101","101","106"},
            new List<string>{"106","101","101","101","263","101","101","728","101","275","121","728","121","101","106"},
            new List<string>{"106","101","101","728","121","728","101","235","101","321","331","101","121","101","106"},
            new List<string>{"106","101","101","121","729","121","101","326","101","101","101","101","727","101","106"},
            new List<string>{"106","101","101","331","238","331","101","235","101","334","235","207","121","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 22. 203 is at [2][3] (x 6, z 9) and 204 at [12][7] (x 36, z 21). NPC codes 524 and
        // 527 are at [5][2] and [5][12]. 283 at [6][7] is in the prop range.
        map22 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","200","203","731","121","121","121","121","121","101","101","101","101","106"},
            new List<string>{"106","101","101","101","121","727","101","263","101","728","121","101","101","101","106"},
            new List<string>{"106","101","101","121","727","325","101","730","101","335","728","121","101","101","106"},
            new List<string>{"106","101","524","121","101","101","101","277","101","101","101","121","527","101","106"},
            new List<string>{"106","101","121","121","263","730","277","283","277","730","263","121","121","101","106"},
            new List<string>{"106","101","729","101","101","101","101","277","101","101","101","101","121","101","106"},
            new List<string>{"106","101","121","101","206","206","101","730","101","207","207","101","121","101","106"},
            new List<string>{"106","101","121","101","206","235","101","263","101","235","207","101","121","101","106"},
            new List<string>{"106","101","331","101","101","322","235","121","235","322","101","101","121","101","106"},
            new List<string>{"106","101","235","729","101","101","101","261","101","101","101","121","121","101","106"},
            new List<string>{"106","101","101","331","727","275","201","204","121","121","121","121","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 23. 203 is at [11][12] (x 33, z 36) and 204 at [12][3] (x 36, z 9). No cell is in
        // the NPC range, so npclist stays empty.
        map23 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","206","101","235","101","341","732","101","732","326","732","363","101","106"},
            new List<string>{"106","101","331","101","206","101","732","121","262","234","121","233","732","101","106"},
            new List<string>{"106","101","731","101","728","101","236","101","101","101","262","101","101","101","106"},
            new List<string>{"106","101","121","262","121","101","732","101","121","101","727","121","729","101","106"},
            new List<string>{"106","101","727","101","121","101","101","101","731","101","121","101","322","101","106"},
            new List<string>{"106","101","121","101","121","121","121","121","121","121","121","729","233","101","106"},
            new List<string>{"106","101","207","101","101","731","101","101","101","728","101","101","101","101","106"},
            new List<string>{"106","101","275","275","101","731","101","121","121","121","715","237","732","101","106"},
            new List<string>{"106","101","101","101","101","728","101","262","101","263","101","101","731","101","106"},
            new List<string>{"106","101","121","121","101","121","101","121","101","732","206","262","203","101","106"},
            new List<string>{"106","101","201","204","121","121","121","121","101","235","101","101","200","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 24. 203 is at [3][3] (x 9, z 9) and 204 at [11][2] (x 33, z 6). NPC code 525 is at
        // [2][2], and 205 at [8][7] is in the prop range.
        map24 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","525","121","121","734","121","121","101","233","312","233","101","101","106"},
            new List<string>{"106","101","121","203","200","101","101","121","101","101","270","101","101","101","106"},
            new List<string>{"106","101","121","101","101","236","101","121","101","731","121","731","101","101","106"},
            new List<string>{"106","101","121","101","121","733","262","121","101","731","121","731","101","101","106"},
            new List<string>{"106","101","121","101","121","101","101","121","101","101","262","101","101","101","106"},
            new List<string>{"106","101","121","101","730","101","101","121","121","121","121","121","121","101","106"},
            new List<string>{"106","101","121","101","206","101","101","205","101","101","101","263","101","101","106"},
            new List<string>{"106","101","121","101","234","101","101","101","101","101","733","121","732","101","106"},
            new List<string>{"106","101","121","101","715","101","331","238","101","275","207","101","321","101","106"},
            new List<string>{"106","101","204","101","206","263","733","331","101","101","101","101","121","101","106"},
            new List<string>{"106","101","201","101","101","101","101","101","101","207","715","235","121","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 25. Column 7 holds everything that is not a wall: 203 at [3][7] (x 9, z 21),
        // monster 735, three 284 props, NPC 528 and 204 at [11][7] (x 33, z 21). The rest of the
        // interior is 100, all in the wall range.
        map25 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","100","100","100","100","100","200","100","100","100","100","100","101","106"},
            new List<string>{"106","101","100","100","100","100","100","203","100","100","100","100","100","101","106"},
            new List<string>{"106","101","100","100","100","100","100","735","100","100","100","100","100","101","106"},
            new List<string>{"106","101","100","100","100","100","100","284","100","100","100","100","100","101","106"},
            new List<string>{"106","101","100","100","100","100","100","284","100","100","100","100","100","101","106"},
            new List<string>{"106","101","100","100","100","100","100","284","100","100","100","100","100","101","106"},
            new List<string>{"106","101","100","100","100","100","100","528","100","100","100","100","100","101","106"},
            new List<string>{"106","101","100","100","100","100","100","121","100","100","100","100","100","101","106"},
            new List<string>{"106","101","100","100","100","100","100","121","100","100","100","100","100","101","106"},
            new List<string>{"106","101","100","100","100","100","100","204","100","100","100","100","100","101","106"},
            new List<string>{"106","101","100","100","100","100","100","201","100","100","100","100","100","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 26. 204 is at [2][6] (x 6, z 18) and 203 at [12][11] (x 36, z 33). NPC code 526 is
        // at [4][7].
        map26 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","207","321","121","101","204","201","101","326","206","326","101","101","106"},
            new List<string>{"106","101","207","321","733","263","121","121","101","235","736","235","101","101","106"},
            new List<string>{"106","101","101","101","101","101","121","526","101","101","263","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","731","101","101","101","121","101","238","101","106"},
            new List<string>{"106","101","341","733","121","121","121","121","121","121","121","101","331","101","106"},
            new List<string>{"106","101","101","101","262","101","101","101","101","101","121","101","734","101","106"},
            new List<string>{"106","101","121","121","734","101","275","275","121","101","121","101","332","101","106"},
            new List<string>{"106","101","237","206","121","101","121","121","733","262","121","101","331","101","106"},
            new List<string>{"106","101","233","207","121","268","734","121","235","101","121","101","733","101","106"},
            new List<string>{"106","101","101","734","101","101","101","101","101","101","121","121","121","101","106"},
            new List<string>{"106","101","207","234","121","121","736","236","275","101","121","203","200","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 27. 203 is at [3][8] (x 9, z 24) and 204 at [12][2] (x 36, z 6). No cell is in the
        // NPC range.
        map27 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","321","234","262","275","206","101","200","101","334","101","325","101","106"},
            new List<string>{"106","101","101","737","101","235","101","101","203","101","736","121","737","101","106"},
            new List<string>{"106","101","331","363","101","233","737","262","236","121","263","101","101","101","106"},
            new List<string>{"106","101","101","263","101","101","121","121","101","101","275","207","101","101","106"},
            new List<string>{"106","101","275","734","101","121","121","101","331","362","736","233","101","101","106"},
            new List<string>{"106","101","121","101","101","736","101","321","101","207","101","263","101","101","106"},
            new List<string>{"106","101","206","737","275","236","101","275","363","262","101","737","101","101","106"},
            new List<string>{"106","101","101","262","101","262","101","233","736","101","101","362","234","101","106"},
            new List<string>{"106","101","101","237","101","326","101","101","121","236","101","262","101","101","106"},
            new List<string>{"106","101","201","101","121","734","121","736","121","734","121","121","737","101","106"},
            new List<string>{"106","101","204","261","121","121","101","101","101","207","101","101","206","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 28. 203 is at [2][2] (x 6, z 6) and 204 at [12][3] (x 36, z 9). 364 at [3][7] and
        // 205 at [3][11] are in the prop range.
        map28 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","203","715","275","715","121","101","121","121","730","262","282","101","106"},
            new List<string>{"106","101","200","101","101","262","101","364","734","101","101","205","734","101","106"},
            new List<string>{"106","101","101","715","121","121","121","101","262","101","275","101","341","101","106"},
            new List<string>{"106","101","121","121","101","730","101","101","233","101","321","262","101","101","106"},
            new List<string>{"106","101","275","263","101","121","101","328","737","121","101","730","331","101","106"},
            new List<string>{"106","101","101","730","121","121","732","101","206","206","737","121","101","101","106"},
            new List<string>{"106","101","737","121","101","734","121","121","101","101","207","207","101","101","106"},
            new List<string>{"106","101","331","101","233","121","101","262","101","334","101","734","101","101","106"},
            new List<string>{"106","101","321","275","101","275","101","121","101","235","730","121","101","101","106"},
            new List<string>{"106","101","101","101","101","101","263","734","734","101","321","734","275","101","106"},
            new List<string>{"106","101","201","204","121","121","121","101","121","737","331","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 29. Its four codes from 200 to 204 are in row 12, with 203 at [12][6] (x 36, z 18)
        // and 204 at [12][7] (x 36, z 21). Monster 738 and NPC 529 are at [3][7] and [4][7]. The
        // 120 cells are below 200 and join no list.
        map29 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","120","101","101","101","275","121","275","101","120","120","120","101","106"},
            new List<string>{"106","101","120","101","101","101","275","738","275","101","120","101","101","101","106"},
            new List<string>{"106","101","120","101","101","101","275","529","275","101","120","101","101","101","106"},
            new List<string>{"106","101","120","101","101","101","101","270","101","101","120","101","101","101","106"},
            new List<string>{"106","101","120","120","120","101","733","121","733","101","120","120","120","101","106"},
            new List<string>{"106","101","120","101","120","101","101","270","101","101","120","101","101","101","106"},
            new List<string>{"106","101","120","101","120","101","730","121","730","101","120","101","101","101","106"},
            new List<string>{"106","101","120","101","120","101","101","270","101","101","120","101","101","101","106"},
            new List<string>{"106","101","120","101","120","101","715","121","715","101","120","101","101","101","106"},
            new List<string>{"106","101","120","101","120","101","101","121","101","101","120","101","101","101","106"},
            new List<string>{"106","101","120","120","120","200","203","204","201","101","120","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
        // Floor 30, the highest numeric floor. 203 is at [3][7] (x 9, z 21) and 204 at [12][7] (x
        // 36, z 21). 104 fills [4][7] to [6][7], in the wall range, and NPC code 530 is at
        // [11][8].
        map30 = new List<List<string>> {
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","120","120","120","101","121","200","121","101","120","120","120","101","106"},
            new List<string>{"106","101","120","101","101","101","121","203","121","101","101","101","120","101","106"},
            new List<string>{"106","101","120","101","122","101","121","104","121","101","122","101","120","101","106"},
            new List<string>{"106","101","120","101","122","101","121","104","121","101","122","101","120","101","106"},
            new List<string>{"106","101","101","101","101","101","101","104","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","121","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","121","121","121","121","121","121","121","101","101","101","106"},
            new List<string>{"106","101","120","101","121","121","121","121","121","121","121","101","120","101","106"},
            new List<string>{"106","101","120","101","121","121","121","121","121","121","121","101","120","101","106"},
            new List<string>{"106","101","120","101","101","101","101","101","530","101","101","101","120","101","106"},
            new List<string>{"106","101","120","120","120","101","201","204","121","101","120","120","120","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"},
            new List<string>{"106","101","101","101","101","101","101","101","101","101","101","101","101","101","106"}
        };
    }

    #endregion
}
