/*
 * Shows a floor-jump panel that pauses movement while open and lists one button per reachable
 * floor. Buttons come from the panel's existing children first, with extra copies made from a
 * loaded prefab when needed. A negative maximum floor flips every label and target to negative.
 * Choosing a floor, or clicking the panel itself, travels or closes and turns movement back on.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class FloorJump : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned when the panel has fewer child buttons than floors.
    /// </summary>
    GameObject item;
    private void Awake()
    {
        GetComponent<Button>().onClick.AddListener(() => {
            MoveFuntion.isMove = true;
            this.gameObject.SetActive(false);
        });
        item = Resources.Load<GameObject>("TestMainItem/Floor");
    }

    private void OnEnable()
    {
        // Movement stays off until a floor is chosen or the panel is clicked.
        MoveFuntion.isMove = false;
        //选项数量
        int num = int.Parse(UIManager.manager.player.GetMaxFloor());
        Transform trans = UIManager.manager.canvas.Find("FloorJump/Function");
        // Child count is taken before any cloning, so the reuse and hide checks only cover buttons
        // that already existed.
        int count = trans.childCount;
        int doorNum = 1;
        //是否有负数去的选项，有负数则正负颠倒
        bool isNegative = false;
        if (num < 0)
        {
            isNegative = true;
            // Example: a maximum of "-3" makes num 3, so the buttons read -1, -2 and -3.
            num *= -1;
        }
        for (int i = 1; i <= num; i++)
        {
            GameObject slot = null;
            if (i > count)
            {
                slot = Instantiate(item, trans);
            }
            else
            {
                slot = trans.GetChild(i - 1).gameObject;
                slot.SetActive(true);
            }
            Button button = slot.GetComponent<Button>();
            // Reused buttons still carry old handlers, and clearing them stops one click jumping
            // twice.
            button.onClick.RemoveAllListeners();
            // A fresh copy on each pass gives every closure its own floor number.
            int id = doorNum;
            if (isNegative)
            {
                id *= -1;
            }
            button.onClick.AddListener(() => { ToFloor(id.ToString());  });
            slot.GetComponentInChildren<Text>().text = id.ToString();
            doorNum++;
        }
        // With num 0 and existing buttons, this loop hides all of them.
        if (count > num)
        {
            for (int i = 0; i < count; i++)
            {
                bool isActive = true;
                if (i >= num)
                    isActive = false;
                trans.GetChild(i).gameObject.SetActive(isActive);
            }
        }
    }

    void ToFloor(string floor)
    {
        Map.ToFloor(floor);
        MoveFuntion.isMove = true;
        gameObject.SetActive(false);
    }
}
