/*
 * Runs the save and load panel. Init labels each SaveFileItem button with its slot's contents and
 * wires it to Save or Read, and Awake wires the close, clear and reset buttons. Clearing,
 * resetting, saving and reading each wait for a second click on the same code; Save and Read skip
 * this when sure is false. Save writes a DataFile JSON under "FileDataTo_" plus the slot code, and
 * Read loads it into UIManager.manager.data before GetFinish hands off to FirstEnterGame(false).
 * MoveFuntion.isMove is cleared while the panel works and is set again only by Close.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveData : MonoBehaviour
{
    Player player;
    /// <summary>
    /// These are confirmation counters: a new code sets a counter to 1 and prompts, and a repeat of
    /// lastOperation decrements it to 0 and acts. Read, clear and reset share readCount.
    /// </summary>
    int saveCount, readCount;
    /// <summary>
    /// This is shared by every action, so clicking another slot or button in between restarts the
    /// confirmation.
    /// </summary>
    string lastOperation;

    void Awake()
    {
        transform.Find("Scroll View/Viewport/Content/CloseSaveFile").GetComponent<Button>().onClick.AddListener(Close);
        transform.Find("Scroll View/Viewport/Content/Clear").GetComponent<Button>().onClick.AddListener(() =>
        {
            DeletaData("Clear");
        });
        transform.Find("Scroll View/Viewport/Content/Reset").GetComponent<Button>().onClick.AddListener(() =>
        {
            ResetData("Reset");
        });
    }

    public void Init(bool load)//初始化
    {
        MoveFuntion.isMove = false;
        Text title = transform.Find("Scroll View/Viewport/Content/Text").GetComponent<Text>();
        if (load)
        {
            // A true load means the panel saves, despite its name, so the buttons call Save below.
            title.text = "存档";
        }
        else
        {
            title.text = "读档";
        }
        player = UIManager.manager.player;
        // Init resets both counters to 2 but keeps lastOperation, so clicking the last-used code
        // after reopening drops the counter to 1 and still prompts.
        saveCount = 2;
        readCount = 2;
        Transform tfSaveFile = transform.Find("Scroll View/Viewport/Content");
        for (int i = 0; i < tfSaveFile.childCount; i++)
        {
            Transform child = tfSaveFile.GetChild(i);
            if (child.name.Contains("SaveFileItem"))
            {
                // "SaveFileItem" is 12 characters long, so a child named "SaveFileItem3" gives the
                // slot index "3".
                string textIndex = child.name.Remove(0, 12);
                // 添加监听;
                child.GetComponent<Button>().onClick.RemoveAllListeners();
                WriteButtonText(child.GetComponentInChildren<Text>(), textIndex);
                if (load)
                {
                    child.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        Save(textIndex);
                    });
                }
                else
                {
                    child.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        Read(textIndex);
                    });
                }
            }
        }
    }

    private void Close()
    {
        MoveFuntion.isMove = true;
        UIManager.manager.canvas.Find("SettingPanel").gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    void DeletaData(string clearCode)
    {
        if (clearCode == lastOperation)
        {
            readCount--;
        }
        else
        {
            readCount = 1;
        }
        lastOperation = clearCode;
        if (readCount == 1)
        {
            UIManager.manager.ShowUITip("再次点击将清空所有数据！");
        }
        else
        {
            UIManager.manager.ShowUITip("已经清空完毕");
            // DeleteAll removes every PlayerPrefs key, including all save slots and the stored
            // magic coin value.
            PlayerPrefs.DeleteAll();
            Close();
        }
    }

    void ResetData(string resetCode)
    {
        MoveFuntion.isMove = false;
        if(resetCode ==lastOperation)
        {
            readCount--;
        }
        else
        {
            readCount = 1;
        }
        lastOperation = resetCode;
        if(readCount==1)
        {
            UIManager.manager.ShowUITip("再次点击游戏将从零开始!");
        }
        else
        {
            // After a confirmed reset, the shared data is reset and the game re-entered through
            // GetFinish, the same path a loaded save takes.
            UIManager.manager.ResetData(null, true);
            GetFinish();
        }
    }

    /// <summary>
    /// 保存游戏数据到本地  
    /// </summary>
    public void Save(string saveCode, bool sure = true)
    {
        if (player == null)
            player = UIManager.manager.player;
        MoveFuntion.isMove = false;
        // Asking for the named form lets the two named floors be rejected by string before the
        // number is parsed.
        string floor = player.GetFloor(false);
        if (floor == "shilaimuzhijia" || floor == "kuloujianyu")
        {
            UIManager.manager.ShowUITip("当前楼层不能保存");
            return;
        }
        int floorNumber = int.Parse(floor);
        // Floor 0, or any floor outside Map's min to max range, cannot be saved.
        if (floorNumber == 0 || floorNumber > Map.maxFloor || floorNumber < Map.minFloor)
        {
            UIManager.manager.ShowUITip("当前楼层不能保存");
            return;
        }
        if (saveCode == lastOperation)
        {
            saveCount--;
        }
        else
        {
            saveCount = 1;
        }
        lastOperation = saveCode;
        // When sure is false, the prompt is skipped and the game saves on the first call.
        if (saveCount == 1 && sure)
        {
            UIManager.manager.ShowUITip("再次点击保存游戏到这个文档中");
        }
        else
        {
            UIManager.manager.ShowUITip("正在保存游戏请稍候...");
            Identity identity = UIManager.manager.gm.GetComponent<Identity>();

            //设置玩家位置
            Map.SetPlayerPosition(player.GetFloor(true), int.Parse(identity.x), int.Parse(identity.y), true);
            // 存储的内容 
            DataFile data = UIManager.manager.data;

            data.map = Map.MakeMapGroup1_30_UN1_UN30();
            
            data.savedate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // GetFloor(true) has just run, so the serialized floor holds the numeric codes, which
            // WriteButtonText compares against.
            data.attribute = JsonUtility.ToJson(player);

            Map.SetPlayerPosition(player.GetFloor(true), int.Parse(identity.x), int.Parse(identity.y), false);
            //依照格式转化成字符串    
            PlayerPrefs.SetString("FileDataTo_" + saveCode, JsonUtility.ToJson(data));
            // This records which slot was written last.
            PlayerPrefs.SetString("PlayerAccountVer1_4", saveCode);
            UIManager.manager.PlayAudio("save", false, false);
            Close();
        }
    }

    /// <summary>
    /// 读取想要的游戏数据进行逻辑更新 
    /// </summary>
    public void Read(string readCode, bool sure = true)
    {
        MoveFuntion.isMove = false;
        if (readCode == lastOperation)
        {
            readCount--;
        }
        else
        {
            readCount = 1;
        }
        lastOperation = readCode;
        if (readCount == 1 && sure)
        {
            UIManager.manager.ShowUITip("再次点击将读取这个存档到游戏中");
        }
        else
        {
            UIManager.manager.ShowUITip("正在读取游戏请稍候...");
            string str = PlayerPrefs.GetString("FileDataTo_" + readCode);
            // An empty slot aborts the load after the loading tip has already been shown, and the
            // current data stays in place.
            if (string.IsNullOrEmpty(str))
            {
                UIManager.manager.ShowUITip("所选存档为空");
                return;
            }
            // The whole DataFile is replaced, and GetFinish then rebuilds the game from it.
            UIManager.manager.data = JsonUtility.FromJson<DataFile>(str);
            GetFinish();
        }
    }

    /// <summary>
    /// 读取存档后的处理
    /// </summary>
    public void GetFinish()
    {
        // Plays the load sound, re-enters the game through FirstEnterGame(false), then closes the
        // panel.
        UIManager.manager.PlayAudio("load", false, false);
        UIManager.manager.FirstEnterGame(false);
        Close();
    }

    private void WriteButtonText(Text text, string textIndex)
    {
        string str = PlayerPrefs.GetString("FileDataTo_" + textIndex);
        if (string.IsNullOrEmpty(str))
        {
            text.text = "空白的存档" + textIndex;
            text.alignment = TextAnchor.MiddleCenter;
        }
        else
        {
            DataFile data = JsonUtility.FromJson<DataFile>(str);
            // attribute holds the Player JSON, so the nickname and floor come from a temporary
            // Player rather than the live one.
            Player saved = JsonUtility.FromJson<Player>(data.attribute);
            string floor = "第 " + saved.GetFloor(true) + " 区";
            if (saved.GetFloor(true) == "1003")
            {
                floor = "史莱姆之家";
            }
            else if (saved.GetFloor(true) == "1013")
            {
                floor = "骷髅监狱";
            }
            // Slot "10" gets a separate label. The run of spaces after the newline pushes the save
            // date toward the right of the button.
            text.text = (textIndex == "10" ? "系统存档" : "存档" + textIndex) + "   " + saved.GetNickName() + floor + "\n                                                  " + data.savedate;
            text.alignment = TextAnchor.MiddleLeft;
        }
    }
}

/// <summary>
/// This is the full save record that JsonUtility writes under a slot key; attribute holds the
/// Player JSON and map holds the string built by Map.
/// </summary>
[System.Serializable]
public class DataFile
{
    public string attribute; //属性
    public string bag; //背包
    public string map; //地图
    public string organdoor;//机关门
    public string cheat;//作弊行为
    public string savedate;
    public string magicCoin;
}
