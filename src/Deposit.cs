using UnityEngine.UI;
using UnityEngine;
using System.Linq;

/// <summary>
/// 处理仗剑天涯相关的脚本
/// </summary>
public class Deposit : MonoBehaviour
{
    /// <summary>
    /// Selected stat for SaveRead: 1 attack, 2 defence, 3 life, and 0 means nothing has been chosen
    /// yet.
    /// </summary>
    int num;
    // Start is called before the first frame update
    void Start()
    {
        // The three stat buttons only choose which stat the next save or read moves.
        transform.Find("attack").GetComponent<Button>().onClick.AddListener(() =>
        {
            num = 1;
        });
        transform.Find("defence").GetComponent<Button>().onClick.AddListener(() =>
        {
            num = 2;
        });
        transform.Find("hp").GetComponent<Button>().onClick.AddListener(() =>
        {
            num = 3;
        });
        transform.Find("save").GetComponent<Button>().onClick.AddListener(() =>
        {
            SaveRead(true);
        });
        transform.Find("read").GetComponent<Button>().onClick.AddListener(() =>
        {
            SaveRead(false);
        });
    }


    /// <summary>
    /// Runs on every enable and is called again after each transfer, so the button states and
    /// banked totals stay current.
    /// </summary>
    private void OnEnable()
    {
        // Item 290 unlocks banking life; item 291 unlocks banking attack and defence together.
        bool str3 = UIManager.manager.data.bag.Contains("290");
        bool str1 = UIManager.manager.data.bag.Contains("291");

        // This only stops new selections; a stat chosen before the panel was disabled stays in
        // num.
        transform.Find("attack").GetComponent<Button>().interactable = str1;
        transform.Find("defence").GetComponent<Button>().interactable = str1;
        transform.Find("hp").GetComponent<Button>().interactable = str3;

        Player player = UIManager.manager.player;
        transform.Find("attackSave/Text").GetComponent<Text>().text = "攻击:" + player.attackSave;
        transform.Find("defenceSave/Text").GetComponent<Text>().text = "防御:" + player.defenceSave;
        transform.Find("hpSave/Text").GetComponent<Text>().text = "生命:" + player.hpSave;
    }

    /// <summary>
    /// Moves the typed amount between the live stat and its bank: save takes it from the stat, read
    /// returns it.
    /// </summary>
    void SaveRead(bool save)
    {
        Player player = UIManager.manager.player;
        // Text that is not a number, or a negative one, leaves the amount at 0, so the transfer
        // changes nothing.
        int num2 = 0;
        string input = transform.Find("SaveInput").GetComponent<InputField>().text;
        int.TryParse(input, out num2);
        if (num2 < 0) num2 = 0;

        // Every branch checks the source before changing anything, so a failed check leaves both
        // values as they were.
        if (num == 1)
        {
            int num3 = int.Parse(player.GetAttack());
            if (save)
            {
                // Equal amounts are allowed. With attack 10 and input 10, all 10 move into the
                // bank and attack becomes 0.
                if (num3 < num2)
                {
                    UIManager.manager.ShowUITip("没有足够的攻击可以存放");
                    return;
                }
                // The bank is credited before the stat is debited. Both use the same amount, so
                // the total never changes.
                player.ChangeSaveAttack(num2);
                player.ChangeAttack(-num2);
            }
            else
            {
                int num4 = int.Parse(player.attackSave);
                if (num4 < num2)
                {
                    UIManager.manager.ShowUITip("没有足够的攻击可以提取");
                    return;
                }
                player.ChangeSaveAttack(-num2);
                player.ChangeAttack(num2);
            }
        }
        else if (num == 2)
        {
            int num5 = int.Parse(player.GetDefence());
            if (save)
            {
                if (num5 < num2)
                {
                    UIManager.manager.ShowUITip("没有足够的防御可以存放");
                    return;
                }
                player.ChangeSaveDefence(num2);
                player.ChangeDefence(-num2);
            }
            else
            {
                int num6 = int.Parse(player.defenceSave);
                if (num6 < num2)
                {
                    UIManager.manager.ShowUITip("没有足够的防御可以提取");
                    return;
                }
                player.ChangeSaveDefence(-num2);
                player.ChangeDefence(num2);
            }
        }
        else if (num == 3)
        {
            int num7 = int.Parse(player.GetHP());
            if (save)
            {
                if (num7 < num2)
                {
                    UIManager.manager.ShowUITip("没有足够的生命可以存放");
                    return;
                }
                player.ChangeHpSave(num2);
                player.ChangeHP(-num2);
            }
            else
            {
                int num8 = int.Parse(player.hpSave);
                if (num8 < num2)
                {
                    UIManager.manager.ShowUITip("没有足够的生命可以提取");
                    return;
                }
                player.ChangeHpSave(-num2);
                player.ChangeHP(num2);
            }
        }
        else
        {
            // With no stat selected it only shows a tip, then falls through to refresh the UI.
            UIManager.manager.ShowUITip("请选择一个提取的类型");
        }
        UIManager.manager.UpdateUI();
        // Refreshes the banked-value labels from the updated player.
        OnEnable();
    }
}
