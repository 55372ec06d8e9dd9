/*
 * Runs one play session as a scene singleton: it holds the current save record (data), the Player
 * rebuilt from it, the object lists of the floor on screen, cached art and the canvas UI. A game
 * begins through FirstEnterGame or InitMap, which either makes a fresh record with ResetData or
 * parses the player from data.attribute, and then BuildFloor sets the floor range, builds the
 * floor through Map and refreshes the panel with UpdateUI. Bag, door and cheat records live in
 * data as strings of entries each followed by '*'. LoadAB must run before GetGameObject or
 * GetSprite, and Awake before other scripts read manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// 游戏管理：存档数据、玩家、当前楼层的对象列表、美术资源与界面
/// </summary>
public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so scripts that read it earlier see null; a second instance overwrites it.
    /// </summary>
    public static UIManager manager;

    /// <summary>
    /// Awake points this at this object's own transform, so every Find path below is relative to
    /// the object holding this script.
    /// </summary>
    public Transform canvas;
    /// <summary>
    /// 正在进行的存档
    /// </summary>
    public DataFile data;
    public Player player;
    /// <summary>
    /// 主角
    /// </summary>
    public GameObject gm;
    public MoveFuntion move;
    public Magic magic;
    /// <summary>
    /// GetMonster, GetProp and GetNPC search these lists, and UpdateUI refreshes each entry of
    /// monsterlist.
    /// </summary>
    public List<Monster> monsterlist = new List<Monster>();
    public List<Prop> proplist = new List<Prop>();
    public List<NPC> npclist = new List<NPC>();
    public List<Identity> wall = new List<Identity>();
    /// <summary>
    /// 选择的难度，DifficultyLevel的名字
    /// </summary>
    public string dl = DifficultyLevel.LV0.ToString();
    /// <summary>
    /// 开发用：总是开始新游戏 / 输出调试信息
    /// </summary>
    public bool make;
    public bool test;
    /// <summary>
    /// 控制杰克时保存的真实属性
    /// </summary>
    public string hp;
    public string attack;
    public string defence;
    public string magicdefence;

    private bool die;
    private bool closeController;
    /// <summary>
    /// Realtime moment at which the tip hides; infinity means no tip is pending, so Update does
    /// nothing.
    /// </summary>
    private float tipTime = float.PositiveInfinity;
    private Dictionary<string, GameObject> gameObjects;
    private Dictionary<string, Sprite> sprites;

    void Awake()
    {
        manager = this;
        canvas = transform;
    }

    void Update()
    {
        //提示显示两秒后隐藏
        if (tipTime < Time.realtimeSinceStartup)
        {
            canvas.Find("Tip").gameObject.SetActive(false);
            tipTime = float.PositiveInfinity;
        }
    }

    #region 资源
    /// <summary>
    /// 准备美术资源的查找表，资源按名字从Resources读取
    /// </summary>
    public void LoadAB()
    {
        // Calling it again also drops everything cached so far.
        gameObjects = new Dictionary<string, GameObject>();
        sprites = new Dictionary<string, Sprite>();
    }

    public GameObject GetGameObject(string name)
    {
        // Before LoadAB the dictionary is null and this throws. A path with no prefab is cached as
        // null too, so later calls return null without loading again.
        if (!gameObjects.ContainsKey(name))
        {
            gameObjects.Add(name, Resources.Load<GameObject>("Prefab/" + name));
        }
        return gameObjects[name];
    }

    public Sprite GetSprite(string name)
    {
        if (!sprites.ContainsKey(name))
        {
            sprites.Add(name, Resources.Load<Sprite>("Sprite/" + name));
        }
        return sprites[name];
    }
    #endregion

    #region 开始游戏
    /// <summary>
    /// true：新游戏，从0层开始；false：按data.attribute中的玩家重建当前楼层
    /// </summary>
    public void InitMap(bool newGame)
    {
        if (newGame)
        {
            // ResetData with no file builds a fresh record and player and asks Map to make the map
            // before the floor is built.
            ResetData(null, true);
            Map.InitNormal();
        }
        else
        {
            // data must already hold a record whose attribute is the player's JSON.
            player = JsonUtility.FromJson<Player>(data.attribute);
        }
        BuildFloor();
    }

    /// <summary>
    /// 进入游戏：新游戏，或读取data中的存档
    /// </summary>
    public void FirstEnterGame(bool newGame)
    {
        // Clears the death flag so IsDie reads false for the new session.
        die = false;
        canvas.Find("PlayScene").gameObject.SetActive(true);
        if (newGame)
        {
            InitMap(true);
            // InitMap has already called BuildFloor on this path.
            return;
        }
        player = JsonUtility.FromJson<Player>(data.attribute);
        // The saved difficulty replaces the chosen one, so later NewPlayer calls use it.
        dl = player.GetDifficulty();
        Map.InitNormal();
        BuildFloor();
    }

    /// <summary>
    /// 重置存档：新的玩家，makeMap为true时重新生成地图
    /// </summary>
    public void ResetData(DataFile file, bool makeMap)
    {
        ProductTower tower = new ProductTower();
        // A given file is kept as it is; otherwise the bag and door records start from
        // ProductTower's values and the cheat record empty.
        data = file ?? new DataFile { bag = tower.bag, organdoor = tower.organdoor, cheat = string.Empty };
        player = NewPlayer();
        if (makeMap)
        {
            Map.InitMakeMap1();
        }
        //出生点：0层地图中999所在的格子
        List<List<string>> map00 = Map.StringToMap(data.map.Split('*')[0]);
        for (int i = 0; i < map00.Count; i++)
        {
            int j = map00[i].IndexOf("999");
            if (j >= 0)
            {
                // Row i and column j give the position "i*3,j*3", so 999 in row 2, column 5 gives
                // "6,15". If several rows hold 999 the last one wins; if none does, the position
                // is left unchanged.
                player.ChangePlayerPosition(i * 3 + "," + j * 3);
            }
        }
        // Writes the new player's JSON into data.attribute.
        UpdateUser(SaveType.None, null);
    }

    private Player NewPlayer()
    {
        // LV0 and LV1 both count as easy: attack and defence start at 13 instead of 10 and one
        // yellow key is given.
        bool easy = dl == DifficultyLevel.LV0.ToString() || dl == DifficultyLevel.LV1.ToString();
        // Empty or unset preferences fall back to the defaults below.
        string nickName = PlayerPrefs.GetString("ChangeNickName");
        string headImage = PlayerPrefs.GetString("ChangeHeadImage");
        return new Player
        {
            id = "999",
            level = "1",
            difficulty = dl,
            effct = "0",
            nickName = string.IsNullOrEmpty(nickName) ? "张铭" : nickName,
            headIcon = string.IsNullOrEmpty(headImage) ? "999" : headImage,
            attack = easy ? "13" : "10",
            attackSave = "0",
            defence = easy ? "13" : "10",
            defenceSave = "0",
            magicDefence = "0",
            hp = "1000",
            hpSave = "0",
            mp = "0",
            redKey = "0",
            yellowKey = easy ? "1" : "0",
            blueKey = "0",
            ironKey = "0",
            blackKey = "0",
            greenKey = "0",
            gold = "0",
            magicCoin = "0",
            buyPrice = string.Empty,
            buyCount = "0",
            exp = "0",
            nextExp = "100",
            floor = "0",
            maxFloor = "0",
            enableFloor = string.Empty,
            title = "无",
            sign = string.Empty,
            plotIndex = "0",
            doubleHit = "1",
            broken = "0",
            bomb = "0"
        };
    }

    /// <summary>
    /// 按最高层的正负决定地上或地下的楼层范围，生成玩家所在楼层
    /// </summary>
    private void BuildFloor()
    {
        // A negative highest floor selects the range -30 to -1, any other value 0 to 30;
        // GetMaxFloor must return an integer string or int.Parse throws.
        bool underground = int.Parse(player.GetMaxFloor()) < 0;
        Map.minFloor = underground ? -30 : 0;
        Map.maxFloor = underground ? -1 : 30;
        // Hides damage labels left from the previous floor before the new one is built.
        CloseAllMonsterDamageText();
        Map.CreateMap(player.GetFloor(false));
        //魔币以加密的形式存放在PlayerPrefs中
        player.GetMagicCoin();
        player.ChangeMagicCoin(0);
        UpdateUI();
    }

    public void UpdateUser(SaveType type, string value)
    {
        switch (type)
        {
            case SaveType.Map:
                data.map = value;
                break;
            case SaveType.None:
                // Snapshots the whole player; value is ignored in this case.
                data.attribute = JsonUtility.ToJson(player);
                break;
        }
    }
    #endregion

    #region 界面
    /// <summary>
    /// 刷新角色信息和怪物的伤害显示
    /// </summary>
    public void UpdateUI()
    {
        Transform role = canvas.Find("PlayScene/Show/RoleInformation");
        // Each row pairs a child name under RoleInformation with its text; the names must match
        // the scene objects exactly as written, or Find returns null and the assignment throws.
        string[,] items =
        {
            { "HP", player.GetHP() },
            { "Attack", player.GetAttack() },
            { "Defence", player.GetDefence() },
            { "MagicDefence", player.GetMagicDefence() },
            { "MP", player.GetMP() },
            { "DoubleHit", player.GetDoubleHit() },
            { "Gold", player.GetGold() },
            { "EXP", player.GetEXP() },
            { "Effect", player.GetEffct() },
            { "YewllowKey", player.GetYellowKey() },
            { "BlueKey", player.GetBlueKey() },
            { "RedKey", player.GetRedKey() },
            { "GreenKey", player.GetGreenKey() },
            { "BlackKey", player.GetBlackKey() },
            { "IronKey", player.GetIronKey() },
            { "Broken", player.GetBroken() },
            { "Title", player.GetTitle() },
            { "Floor", player.GetFloor(true) },
            { "NickName", player.GetNickName() },
            { "Difficulty", player.GetDifficulty() }
        };
        for (int i = 0; i < items.GetLength(0); i++)
        {
            role.Find(items[i, 0]).GetComponentInChildren<TextMeshProUGUI>().text = items[i, 1];
        }
        // Monsters recompute their damage labels from the updated player.
        foreach (Monster monster in monsterlist)
        {
            monster.UpdateDamageUI();
        }
    }

    public void ShowUITip(string text)
    {
        Transform tip = canvas.Find("Tip");
        tip.gameObject.SetActive(true);
        tip.GetComponentInChildren<Text>().text = text;
        // A second call within two seconds replaces the text and restarts the count. The tip uses
        // a legacy Text component, unlike the role panel's TextMeshProUGUI.
        tipTime = Time.realtimeSinceStartup + 2f;
    }

    public void CloseAllMonsterDamageText()
    {
        // Enumerating a Transform visits its direct children only.
        foreach (Transform label in canvas.Find("UIPool"))
        {
            label.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 打开楼层跳跃，需要背包中有跳跃楼层(501)
    /// </summary>
    public void FloorJump()
    {
        // The lock is tested first, so its tip shows even when the bag lacks 501.
        if (closeController)
        {
            ShowUITip("现在不能使用楼层传送");
        }
        else if (!data.bag.Contains("501"))
        {
            ShowUITip("还没有获得跳跃楼层的能力");
        }
        else
        {
            canvas.Find("FloorJump").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 控制杰克时不能使用楼层传送和存档
    /// </summary>
    public void CloseController(bool state)
    {
        closeController = state;
        // Only direct children whose names contain SaveFileItem are switched.
        foreach (Transform item in canvas.Find("SaveFile/Scroll View/Viewport/Content"))
        {
            if (item.name.Contains("SaveFileItem"))
            {
                item.GetComponent<Button>().interactable = !state;
            }
        }
    }

    public void PlayEffect(string name, Transform at)
    {
        // The effect is parented to at, and the prefab must carry an EffectScale or Init throws.
        GameObject effect = Instantiate(GetGameObject(name), at);
        effect.GetComponent<EffectScale>().Init();
    }

    /// <summary>
    /// 音效在主摄像机上播放，音乐在自身上播放
    /// </summary>
    public void PlayAudio(string name, bool loop, bool music)
    {
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        // Music plays on this object's AudioSource and effects on the main camera's; assigning the
        // clip replaces whatever that source was playing.
        AudioSource source = music ? GetComponent<AudioSource>() : Camera.main.GetComponent<AudioSource>();
        source.loop = loop;
        source.clip = Resources.Load<AudioClip>("Audio/" + name);
        source.Play();
    }
    #endregion

    #region 查找
    public Prop GetProp(string x, string y)
    {
        // Coordinates are compared as strings; the first match is returned, or null when none
        // matches.
        return proplist.Find(p => p.identity.x == x && p.identity.y == y);
    }

    public NPC GetNPC(string x, string y)
    {
        return npclist.Find(n => n.identity.x == x && n.identity.y == y);
    }

    public Monster GetMonster(string x, string y)
    {
        return monsterlist.Find(m => m.identity.x == x && m.identity.y == y);
    }
    #endregion

    #region 存档记录
    public void AddBag(string id, bool add)
    {
        // Adding appends id and '*'; removing deletes every occurrence of that text, so with bag
        // "501*12*" removing "12" leaves "501*".
        data.bag = add ? data.bag + id + "*" : data.bag.Replace(id + "*", string.Empty);
    }

    /// <summary>
    /// 机关门的记录，以*分隔
    /// </summary>
    public void AddJson(string key)
    {
        data.organdoor += key + "*";
    }

    public bool EqualJson(string key)
    {
        // Entries are compared whole after splitting on '*', so key "12" does not match an entry
        // "112".
        return Array.IndexOf(data.organdoor.Split('*'), key) >= 0;
    }

    public void AddCheat(string item)
    {
        data.cheat += item + "*";
    }

    /// <summary>
    /// 记录作弊原因，mark为true时标记该设备
    /// </summary>
    public void Cheat(string reason, bool mark)
    {
        AddCheat(reason);
        if (mark)
        {
            // The mark lives in PlayerPrefs, outside any save, so CheckCheat can copy it into
            // saves loaded later.
            PlayerPrefs.SetString("CheatState", reason);
        }
    }

    /// <summary>
    /// 设备被标记过作弊时记入当前存档
    /// </summary>
    public void CheckCheat()
    {
        string state = PlayerPrefs.GetString("CheatState");
        // The Contains test keeps the same reason from being recorded twice in one save.
        if (!string.IsNullOrEmpty(state) && !data.cheat.Contains(state))
        {
            AddCheat(state);
        }
    }
    #endregion

    #region 死亡
    /// <summary>
    /// 主角死亡：停止移动，打开存档界面读档
    /// </summary>
    public void Die(int code)
    {
        die = true;
        // Stops the hero's movement through MoveFuntion's static flag; code is only logged.
        MoveFuntion.isMove = false;
        Debug.Log("死亡:" + code);
        Transform saveFile = canvas.Find("SaveFile");
        saveFile.gameObject.SetActive(true);
        saveFile.GetComponent<SaveData>().Init(false);
    }

    public bool IsDie()
    {
        return die;
    }
    #endregion
}
