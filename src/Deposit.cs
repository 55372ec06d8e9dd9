/*
 * A panel that moves points of attack, defence or life between the player's live stats and a
 * separate saved pool. Start wires three buttons that only record the chosen stat in selectedStat,
 * and two buttons that run SaveRead in save or withdraw mode. OnEnable sets which stat buttons can
 * be pressed from the bag contents and refreshes the saved-pool labels. SaveRead reads the amount,
 * checks that the side being drained has enough, moves the points, then refreshes the HUD and
 * re-runs OnEnable so the labels show the new totals.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Linq;

/// <summary>
/// 处理仗剑天涯相关的脚本
/// </summary>
public class Deposit : MonoBehaviour
{
    /// <summary>
    /// Stays 0 until a stat button is pressed; 1 is attack, 2 defence and 3 life, matching the
    /// branches in SaveRead.
    /// </summary>
    int selectedStat;
    // Start is called before the first frame update
    void Start()
    {
        transform.Find("attack").GetComponent<Button>().onClick.AddListener(() =>
        {
            selectedStat = 1;
        });
        transform.Find("defence").GetComponent<Button>().onClick.AddListener(() =>
        {
            selectedStat = 2;
        });
        transform.Find("hp").GetComponent<Button>().onClick.AddListener(() =>
        {
            selectedStat = 3;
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


    private void OnEnable()
    {
        // Item ids are matched as strings against the bag: "290" gates the life button and "291"
        // gates the attack and defence buttons.
        bool hasLifeExtractor = UIManager.manager.data.bag.Contains("290");
        bool hasAttackExtractor = UIManager.manager.data.bag.Contains("291");

        // This only stops new selections; a stat chosen before the panel was disabled stays in
        // selectedStat.
        transform.Find("attack").GetComponent<Button>().interactable = hasAttackExtractor;
        transform.Find("defence").GetComponent<Button>().interactable = hasAttackExtractor;
        transform.Find("hp").GetComponent<Button>().interactable = hasLifeExtractor;

        // SaveRead calls this method again after each transfer, so these three labels always show
        // the current pool.
        Player player = UIManager.manager.player;
        transform.Find("attackSave/Text").GetComponent<Text>().text = "攻击:" + player.attackSave;
        transform.Find("defenceSave/Text").GetComponent<Text>().text = "防御:" + player.defenceSave;
        transform.Find("hpSave/Text").GetComponent<Text>().text = "生命:" + player.hpSave;
    }

    void SaveRead(bool save)
    {
        Player player = UIManager.manager.player;
        // Text that is not a number, or a negative one, leaves the amount at 0, so the transfer
        // changes nothing.
        int amount = 0;
        string input = transform.Find("SaveInput").GetComponent<InputField>().text;
        int.TryParse(input, out amount);
        if (amount < 0) amount = 0;

        // Each branch checks the drained side, then adds to one side and subtracts the same amount
        // from the other, so live plus saved stays constant. Example: attack 100 and save 30
        // passes the check, the pool grows by 30 and attack becomes 70; saving 120 instead stops
        // at the tip and changes nothing.
        if (selectedStat == 1)
        {
            int attack = int.Parse(player.GetAttack());
            if (save)
            {
                if (attack < amount)
                {
                    UIManager.manager.ShowUITip("没有足够的攻击可以存放");
                    // Returning here skips the UpdateUI and label refresh at the end; nothing was
                    // changed, so nothing needs redrawing.
                    return;
                }
                player.ChangeSaveAttack(amount);
                player.ChangeAttack(-amount);
            }
            else
            {
                int attackSaved = int.Parse(player.attackSave);
                if (attackSaved < amount)
                {
                    UIManager.manager.ShowUITip("没有足够的攻击可以提取");
                    return;
                }
                player.ChangeSaveAttack(-amount);
                player.ChangeAttack(amount);
            }
        }
        else if (selectedStat == 2)
        {
            int defence = int.Parse(player.GetDefence());
            if (save)
            {
                if (defence < amount)
                {
                    UIManager.manager.ShowUITip("没有足够的防御可以存放");
                    return;
                }
                player.ChangeSaveDefence(amount);
                player.ChangeDefence(-amount);
            }
            else
            {
                int defenceSaved = int.Parse(player.defenceSave);
                if (defenceSaved < amount)
                {
                    UIManager.manager.ShowUITip("没有足够的防御可以提取");
                    return;
                }
                player.ChangeSaveDefence(-amount);
                player.ChangeDefence(amount);
            }
        }
        else if (selectedStat == 3)
        {
            int life = int.Parse(player.GetHP());
            if (save)
            {
                if (life < amount)
                {
                    UIManager.manager.ShowUITip("没有足够的生命可以存放");
                    return;
                }
                player.ChangeHpSave(amount);
                player.ChangeHP(-amount);
            }
            else
            {
                int lifeSaved = int.Parse(player.hpSave);
                if (lifeSaved < amount)
                {
                    UIManager.manager.ShowUITip("没有足够的生命可以提取");
                    return;
                }
                player.ChangeHpSave(-amount);
                player.ChangeHP(amount);
            }
        }
        else
        {
            // With no stat chosen only the tip appears, and control still falls through to the
            // refresh below.
            UIManager.manager.ShowUITip("请选择一个提取的类型");
        }
        UIManager.manager.UpdateUI();
        OnEnable();
    }
}
