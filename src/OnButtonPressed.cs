/*
 * Turns a held on-screen direction button into repeated moves. A press moves once immediately,
 * Update repeats the move about every 0.2 s while the button is held, and releasing it or sliding
 * off stops the repeats.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 检测按钮是否在持续按下的组件
/// </summary>
public class OnButtonPressed : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
    private bool isDown = false;
    float delay = 0.2f;
    /// <summary>
    /// Time of the last move. Each repeat needs strictly more than delay since then, so a 0.5 s
    /// hold gives the press move plus about two more.
    /// </summary>
    float lastIsDownTime;
    MoveFuntion move = null;

    /// <summary>
    /// 方向标识
    /// </summary>
    public int dir;

    private void Update()
    {
        if (isDown && Time.time - lastIsDownTime > delay)
        {
            move.dirnum = dir;
            move.MoveDir();
            lastIsDownTime = Time.time;
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isDown = true;
        lastIsDownTime = Time.time;
        if (move == null)
        {
            // Looked up on the first press; Update cannot reach it earlier because isDown is false
            // until then.
            move = UIManager.manager.gm.GetComponent<MoveFuntion>();
        }
        move.dirnum = dir;
        move.MoveDir();
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isDown = false;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        isDown = false;
    }
}
