/*
 * Shows the child Image and sets the Animator "Start" flag once real time passes timer. It hides
 * them after 15 seconds or when CloseAD is called, then schedules the next showing 300 seconds
 * later.
 */
using UnityEngine;

public class ADAnimation:MonoBehaviour
{
    float timer = 300f;
    void PlayAD()
    {
        this.transform.Find("Image").gameObject.SetActive(true);
        GetComponent<Animator>().SetBool("Start", true);
        StartCoroutine(WaitLoop());
    }
    void Update()
    {
        // realtimeSinceStartup ignores Time.timeScale, so the countdown keeps running while the
        // game is paused.
        if(Time.realtimeSinceStartup >timer)
        {
            timer = float.PositiveInfinity;//让广告不会再次弹出
            PlayAD();
        }
    }
    System.Collections.IEnumerator WaitLoop()
    {
        yield return new WaitForSeconds(15f);//播放15s，让玩家有时间点击广告
        CloseAD();
    }
    public void CloseAD()
    {
        GetComponent<Animator>().SetBool("Start", false);
        transform.Find("Image").gameObject.SetActive(false);
        timer = Time.realtimeSinceStartup+300f;//关闭广告之后让玩家继续游戏5分钟再播放
    }
}
