/*
 * On Android, this gets the current Unity activity through the UnityPlayer Java class and wires
 * six child buttons, AD1 to AD6, to methods that call Java methods of the same name on that
 * activity for banner, native, interstitial and video ads. On any other platform the component
 * disables itself and wires nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdViewDemo : MonoBehaviour
{
    /// <summary>
    /// Both handles are assigned only on the Android branch of Start and stay null elsewhere.
    /// </summary>
    private AndroidJavaClass jc;
    private AndroidJavaObject jo;

    // Use this for initialization
    void Start()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            Button btn_addBannerAd = transform.Find("AD1").GetComponent<Button>();
            Button btn_addNativeAd = transform.Find("AD2").GetComponent<Button>();
            Button btn_requestInstl = transform.Find("AD3").GetComponent<Button>();
            Button btn_showInstl = transform.Find("AD4").GetComponent<Button>();
            Button btn_requestVideo = transform.Find("AD5").GetComponent<Button>();
            Button btn_showVideo = transform.Find("AD6").GetComponent<Button>();

            btn_addBannerAd.onClick.AddListener(addBannerAd);
            btn_addNativeAd.onClick.AddListener(addNativeAd);

            btn_requestInstl.onClick.AddListener(requestInstl);
            btn_showInstl.onClick.AddListener(showInstl);

            btn_requestVideo.onClick.AddListener(requestVideo);
            btn_showVideo.onClick.AddListener(showVideo);
        }
        else
        {
            // On this branch no button gets a listener, so none of the ad methods are reached
            // through this class's buttons.
            enabled = false;
        }
    }


    /// <summary>
    /// Each public method forwards to the activity method of the same name with no arguments
    /// through AndroidJavaObject.Call.
    /// </summary>
    public void addBannerAd()
    {
        jo.Call("addBannerAd");
    }
    public void addNativeAd()
    {
        jo.Call("addNativeAd");
    }

    public void requestInstl()
    {
        jo.Call("requestInstl");
    }
    public void showInstl()
    {
        jo.Call("showInstl");
    }

    public void requestVideo()
    {
        jo.Call("requestVideo");
    }
    public void showVideo()
    {
        jo.Call("showVideo");
    }
}
