/*
 * Runs the difficulty-selection screen that precedes the first entry into the game. Start waits
 * three seconds, then finds the selection panel, preselects level 1, labels four level buttons and
 * wires them with the confirm button and this object's own button. Choosing a level stores its
 * number and shows a description. Confirming writes the matching DifficultyLevel name to
 * UIManager.manager.dl, shows the chapter panel and, three seconds later, enters the game.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class OpeningAnimation : MonoBehaviour {

    private Transform sd;
    private int level = 1;
    private ColorBlock lastCb;
    private Text tip;

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine. Nothing is looked up or wired until the 3 s
    /// wait ends, so clicks before then do nothing.
    /// </summary>
    IEnumerator Start() {
        yield return new WaitForSeconds(3f);
        sd = UIManager.manager.canvas.Find("Star/SelectionDifficulty");
        tip = sd.Find("Tip").GetComponentInChildren<Text>();
        // The colour block is captured from LV1 before LV1() runs, so level 1 and its description
        // are selected by default.
        lastCb = sd.Find("LV1").GetComponent<Button>().colors;
        LV1();
        sd.Find("LV1/Text").GetComponent<Text>().text = "简单";
        sd.Find("LV2/Text").GetComponent<Text>().text = "普通";
        sd.Find("LV3/Text").GetComponent<Text>().text = "困难";
        sd.Find("LV4/Text").GetComponent<Text>().text = "地狱";
        sd.Find("LV1").GetComponent<Button>().onClick.AddListener(LV1);
        sd.Find("LV2").GetComponent<Button>().onClick.AddListener(LV2);
        sd.Find("LV3").GetComponent<Button>().onClick.AddListener(LV3);
        sd.Find("LV4").GetComponent<Button>().onClick.AddListener(LV4);
        sd.Find("Sure").GetComponent<Button>().onClick.AddListener(Sure);
        GetComponent<Button>().onClick.AddListener(SelectionDifficulty);
    }

    private void SelectionDifficulty() {
        sd.gameObject.SetActive(true);
    }

    private void LV1() {
        level = 1;
        ChangeColor("LV1");
        tip.text = "新手请玩这个难度\n不然被坑死别怪作者\n---本难度效果---\n初始攻防：13\n怪物属性：降低\n额外道具：黄钥匙×1";
    }

    private void LV2() {
        level = 2;
        ChangeColor("LV2");
        tip.text = "新手的进阶模式\n勇士的属性正常\n---本难度效果---\n初始攻防：10\n怪物属性：降低\n额外道具：无";
    }

    private void LV3() {
        level = 3;
        ChangeColor("LV3");
        tip.text = "游戏初始的设定\n被坑指数很高\n---本难度效果---\n初始攻防：10\n怪物属性：正常\n额外道具：无";
    }

    private void LV4() {
        level = 4;
        ChangeColor("LV4");
        tip.text = "比初始设定难度高\n挑战要做好心理准备\n---本难度效果---\n初始攻防：10\n怪物属性：提高\n额外道具：无";
    }

    /// <summary>
    /// Copies the ColorBlock held in lastCb, first read from LV1, onto the chosen button.
    /// ColorBlock is a struct, so lastCb keeps the same values afterwards.
    /// </summary>
    private void ChangeColor(string buttonName) {
        Button clv = sd.Find(buttonName).GetComponent<Button>();
        clv.colors = lastCb;
        lastCb = clv.colors;
    }

    /// <summary>
    /// Without any level click, level stays 1 from its field initialiser. str is used only in the
    /// log line.
    /// </summary>
    private void Sure() {
        string str = "简单";
        switch (level) {
            case 1:
                str = "简单";
                UIManager.manager.dl = DifficultyLevel.LV1.ToString();
                break;
            case 2:
                str = "普通";
                UIManager.manager.dl = DifficultyLevel.LV2.ToString();
                break;
            case 3:
                str = "困难";
                UIManager.manager.dl = DifficultyLevel.LV3.ToString();
                break;
            case 4:
                str = "地狱";
                UIManager.manager.dl = DifficultyLevel.LV4.ToString();
                break;
        }
        Debug.Log("当前的难度为："+ str+level);
        StartCoroutine(ShowChapter());
    }

    /// <summary>
    /// Shows the first-chapter panel, waits 3 s, then calls FirstEnterGame(true).
    /// </summary>
    IEnumerator ShowChapter() {
        UIManager.manager.canvas.Find("Star/FirstChapter").gameObject.SetActive(true);
        yield return new WaitForSeconds(3f);
        Debug.Log("进入游戏");
        UIManager.manager.FirstEnterGame(true);
    }
}
