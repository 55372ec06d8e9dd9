/*
 * Runs a shop panel that sells stat boosts, a key and two bag items, priced in either gold or
 * magic coins depending on how it was opened. OpenShop records the currency and relabels the
 * buttons. BuyProp looks up the price and amount, checks the balance, applies the item and charges
 * the player, then runs consistency checks that report to UIManager's Cheat handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour
{
    /// <summary>
    /// Set by OpenShop and read by BuyProp, so a purchase uses the currency of the most recent
    /// opening.
    /// </summary>
    bool ad;

    private void Start()
    {
        transform.Find("ShopItem/Viewport/Content/attack").GetComponent<Button>().onClick.AddListener(() => BuyProp("攻击+"));
        transform.Find("ShopItem/Viewport/Content/defence").GetComponent<Button>().onClick.AddListener(() => BuyProp("防御+"));
        transform.Find("ShopItem/Viewport/Content/hp").GetComponent<Button>().onClick.AddListener(() => BuyProp("生命+"));
        transform.Find("ShopItem/Viewport/Content/yellowkey").GetComponent<Button>().onClick.AddListener(() => BuyProp("黄钥匙+"));
        transform.Find("ShopItem/Viewport/Content/HPFix").GetComponent<Button>().onClick.AddListener(() => BuyProp("生命提取器+"));
        transform.Find("ShopItem/Viewport/Content/AttFix").GetComponent<Button>().onClick.AddListener(() => BuyProp("攻防提取器+"));
    }
    public void OpenShop(bool state, bool isAD)
    {
        ad = isAD;
        this.gameObject.SetActive(state);
        if (state)
        {
            // Each label shows the same price as the matching case in BuyProp, with the currency
            // word chosen by ad.
            transform.Find("ShopItem/Viewport/Content/attack/Text").GetComponent<Text>().text = "3攻(100" + (ad ? "魔币)" : "金币)");
            transform.Find("ShopItem/Viewport/Content/defence/Text").GetComponent<Text>().text = "6防(100" + (ad ? "魔币)" : "金币)");
            transform.Find("ShopItem/Viewport/Content/hp/Text").GetComponent<Text>().text = "1000血(100" + (ad ? "魔币)" : "金币)");
            transform.Find("ShopItem/Viewport/Content/yellowkey/Text").GetComponent<Text>().text = "一把黄钥匙(150" + (ad ? "魔币)" : "金币)");
            transform.Find("ShopItem/Viewport/Content/HPFix/Text").GetComponent<Text>().text = "生命提取器(1000" + (ad ? "魔币)" : "金币)");
            transform.Find("ShopItem/Viewport/Content/AttFix/Text").GetComponent<Text>().text = "攻防提取器(1000" + (ad ? "魔币)" : "金币)");
        }
    }
    public void BuyProp(string prop)
    {
        // The method goes on with the purchase after this Cheat call.
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("CheatState")))
        {
            //作弊处理
            UIManager.manager.Cheat("该设备有作弊行为", false);
        }
        //金额
        int price = 99999;
        //数值
        int amount = 9999999;
        // An unrecognised name keeps the 99999 default. No balance that passes the 3000 check can
        // cover it, so it ends in the not-enough tip.
        switch (prop)
        {
            case "攻击+":
                price = 100;
                amount = 3;
                break;
            case "防御+":
                price = 100;
                amount = 6;
                break;
            case "生命+":
                price = 100;
                amount = 1000;
                break;
            case "黄钥匙+":
                price = 150;
                amount = 1;
                break;
            case "生命提取器+":
                price = 1000;
                amount = 1;
                break;
            case "攻防提取器+":
                price = 1000;
                amount = 1;
                break;
        }
        int balance;
        if (ad)
        {
            balance = int.Parse(UIManager.manager.player.GetMagicCoin());
        }
        else
        {
            balance = int.Parse(UIManager.manager.player.GetGold());
        }
        // A balance above 3000 aborts before anything is bought. None of the prices set in the
        // switch is below 100.
        if (price < 100 || balance > 3000)
        {
            UIManager.manager.Cheat("修改商店", true);
            return;
        }
        // Example: with 250 gold, buying defence for 100 adds 6 defence and should leave 150.
        if (balance >= price)
        {
            switch (prop)
            {
                case "攻击+":
                    UIManager.manager.player.ChangeAttack(amount);
                    break;
                case "防御+":
                    UIManager.manager.player.ChangeDefence(amount);
                    break;
                case "生命+":
                    UIManager.manager.player.ChangeHP(amount);
                    break;
                case "黄钥匙+":
                    UIManager.manager.player.ChangeYellowKey(amount);
                    break;
                case "生命提取器+":
                    UIManager.manager.AddBag("290", true);
                    break;
                case "攻防提取器+":
                    UIManager.manager.AddBag("291", true);
                    break;
            }
            if (ad)
            {
                UIManager.manager.player.ChangeMagicCoin(-price, false);
            }
            else
            {
                UIManager.manager.player.ChangeGold(-price);
            }
            UIManager.manager.UpdateUI();
            UIManager.manager.ShowUITip(prop + amount);
            int balanceAfter = (ad ? int.Parse(UIManager.manager.player.GetMagicCoin()) : int.Parse(UIManager.manager.player.GetGold()));
            // The balance is read again after charging. If it did not drop by exactly the price
            // (250 to 150 in the example), Cheat is called.
            if (balance - balanceAfter != price)
            {
                UIManager.manager.Cheat("修改商店", true);
            }
            // The integer before ':' in each '*'-separated entry is summed, and empty entries are
            // skipped. For example, "6:a*3:b*" gives 9.
            string[] iDs = UIManager.manager.player.buyPrice.Split('*');
            int count = 0;
            for (int i = 0; i < iDs.Length; i++)
            {
                if (!string.IsNullOrEmpty(iDs[i]))
                {
                    count += int.Parse(iDs[i].Substring(0, iDs[i].IndexOf(":")));
                }
            }
            // The stored magicCoin preference is decrypted and compared with that sum, and holding
            // more than it is flagged. A null decrypt result makes int.Parse throw.
            if (int.Parse(PassCode.DecryptDES(PlayerPrefs.GetString("magicCoin"), "magicCoi")) > (count))
            {
                UIManager.manager.Cheat("游戏币异常", true);
            }
        }
        else
        {
            UIManager.manager.ShowUITip((ad ? "魔币" : "金币") + "不够啊");
        }
    }
}
