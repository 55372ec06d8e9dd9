/*
 * Fills a scrolling monster list, with one row per distinct monster id, each row showing stats,
 * damage, traits and sprite. Rows already under the scroll content are reused, and new ones are
 * cloned from a loaded prefab. Leftover rows are hidden, and the content height is resized to fit.
 * Clicking the panel itself closes it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class MonsterManual : MonoBehaviour
{
    //预制件
    GameObject item;
    private void Awake()
    {
        GetComponent<Button>().onClick.AddListener(() => {
            this.gameObject.SetActive(false);
        });
        item = Resources.Load<GameObject>("TestMainItem/MonsterManual");
    }

    private void OnEnable()
    {
        //记录怪物
        List<Monster> monsters = UIManager.manager.monsterlist.ToList();
        List<Monster> monster_single = new List<Monster>();
        // GroupBy keeps groups in first-appearance order, and First takes the earliest monster for
        // each id.
        var group = monsters.GroupBy(t => t.identity.id);
        foreach (var res in group)
        {
            monster_single.Add(res.First());
        }
        monsters = monster_single.OrderBy(t => t.identity.id).ToList();

        //实例化组件并赋值
        GameObject row = null;
        Monster monster;
        Transform trans = transform.Find("Scroll View/Viewport/Content");
        // Counted before cloning, so only rows that existed before this pass can be hidden below.
        int count = trans.childCount;
        string space = "     ";
        for (int i = 0; i < monsters.Count; i++)
        {
            monster = monsters[i];
            if (i >= count)
            {
                row = Instantiate(item, trans);
            }
            else
            {
                row = trans.GetChild(i).gameObject;
            }
            // Reused rows may have been hidden earlier, so every row is re-shown here.
            row.SetActive(true);
            //名字_生命_攻击_防御_\n_伤害
            row.transform.GetChild(0).GetComponent<Text>().text = monster.nickName + space
                + " 生命：" + monster.hp + space
                + " 攻击：" + monster.attack + space
                + " 防御：" + monster.defence + space + "\n"
                + "金币：" + monster.gold + space
                + " 经验：" + monster.exp + space
                + " 伤害：" + monster.GetHit() + space
                + "特性：" + monster.ch;
            // The prefab needs a Text as child 0 and an Image as child 1.
            row.transform.GetChild(1).GetComponent<Image>().sprite = monster.GetComponent<SpriteRenderer>().sprite;
        }
        for (int i = monsters.Count; i < count; i++)
        {
            trans.GetChild(i).gameObject.SetActive(false);
        }
        // 150 units per row plus one extra row of space. Example: 4 distinct monsters give a
        // height of 750.
        trans.GetComponent<RectTransform>().sizeDelta = new Vector2(0, 150 * (monsters.Count + 1));
    }
}
