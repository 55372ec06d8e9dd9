/*
 * Fills the text of seven menu entries under the child "Funtion" and connects each entry's Button
 * to its own handler. Each label is a rich-text string built from coloured segments. Items 1–3 and
 * 7 carry three segments (red, green, yellow), while items 4–6 carry only red and green. Every
 * handler only writes its own name to the log, so a click has no effect beyond logging.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dekaron : MonoBehaviour {
    // Use this for initialization
    void Start() {
        // Paths are relative to this transform, and the Text sits one level below each item. A
        // missing child makes Find return null, so GetComponent throws and Start stops before any
        // of the buttons are wired.
        transform.Find("Funtion/DekaronItem1/Text").GetComponent<Text>().text = "<color=red>海与剑</color>     <color=green>相对难度2/4</color>     <color=yellow>剑王的第一个基地</color>";
        transform.Find("Funtion/DekaronItem2/Text").GetComponent<Text>().text = "<color=red>鬼龙之恋</color>     <color=green>相对难度1/4</color>     <color=yellow>黑夜冰雪中的邂逅</color>";
        transform.Find("Funtion/DekaronItem3/Text").GetComponent<Text>().text = "<color=red>失败神殿</color>     <color=green>相对难度4/4</color>     <color=yellow>诙谐勇士的幻境</color>";
        transform.Find("Funtion/DekaronItem4/Text").GetComponent<Text>().text = "<color=red>神殿深处</color>     <color=green>请从失败神殿中进入</color>";
        transform.Find("Funtion/DekaronItem5/Text").GetComponent<Text>().text = "<color=red>白银之路</color>     <color=green>请从失败神殿中进入</color>";
        transform.Find("Funtion/DekaronItem6/Text").GetComponent<Text>().text = "<color=red>神殿暗区</color>     <color=green>请从失败神殿中进入</color>";
        transform.Find("Funtion/DekaronItem7/Text").GetComponent<Text>().text = "<color=red>淘金区</color>     <color=green>相对难度3/4</color>     <color=yellow>让我们发财吧</color>";
        // The Button is on the item object itself, which is the parent of the Text set above. The
        // seven handlers are registered in order, item N to LVN.
        transform.Find("Funtion/DekaronItem1").GetComponent<Button>().onClick.AddListener(LV1);
        transform.Find("Funtion/DekaronItem2").GetComponent<Button>().onClick.AddListener(LV2);
        transform.Find("Funtion/DekaronItem3").GetComponent<Button>().onClick.AddListener(LV3);
        transform.Find("Funtion/DekaronItem4").GetComponent<Button>().onClick.AddListener(LV4);
        transform.Find("Funtion/DekaronItem5").GetComponent<Button>().onClick.AddListener(LV5);
        transform.Find("Funtion/DekaronItem6").GetComponent<Button>().onClick.AddListener(LV6);
        transform.Find("Funtion/DekaronItem7").GetComponent<Button>().onClick.AddListener(LV7);
    }

    /// <summary>
    /// LV1 through LV7 are identical apart from the string they log.
    /// </summary>
    private void LV1() {
        Debug.Log("LV1");
    }

    private void LV2() {
        Debug.Log("LV2");
    }

    private void LV3() {
        Debug.Log("LV3");
    }

    private void LV4() {
        Debug.Log("LV4");
    }

    private void LV5() {
        Debug.Log("LV5");
    }

    private void LV6() {
        Debug.Log("LV6");
    }

    private void LV7() {
        Debug.Log("LV7");
    }
}
