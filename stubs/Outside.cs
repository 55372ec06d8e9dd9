// Stand-ins for outside code the scripts call: TextMeshPro, Unity Ads, scene loading, the Android
// bridge, the Bmob cloud role record (HelloBmob) and the UIWarpContent scroll script. They keep
// and log what they are told and answer from that alone.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour
    {
        string value = string.Empty;

        public string text
        {
            get { return value; }
            set
            {
                this.value = value;
                EngineLoop.TextChanged(this, value);
            }
        }
    }

    /// <summary>Setting value raises onValueChanged only when the value changes.</summary>
    public class TMP_Dropdown : Behaviour
    {
        public class DropdownEvent : UnityEvent<int> { }

        public DropdownEvent onValueChanged = new DropdownEvent();
        public readonly List<string> options = new List<string>();
        int selected;

        public void AddOptions(List<string> labels) { options.AddRange(labels); }

        public int value
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                selected = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName) { return new AsyncOperation(sceneName); }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>The ad service: an ad is ready once the service was initialised; Show logs it.</summary>
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
            Debug.Log("Advertisement.Initialize(" + gameId + ")");
        }

        public static bool IsReady() { return initialized; }

        public static void Show() { Debug.Log("Advertisement.Show()"); }
    }
}

namespace UnityEngine
{
    /// <summary>The Android bridge: logs each call made on the Java object.</summary>
    public class AndroidJavaObject
    {
        protected readonly string javaName;

        public AndroidJavaObject(string javaName) { this.javaName = javaName; }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log(javaName + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
        {
            return (T)new AndroidJavaObject(javaName + "." + fieldName);
        }
    }
}

/// <summary>The Bmob cloud role record: keeps the last update and logs it.</summary>
public class HelloBmob : MonoBehaviour
{
    public int coin;
    public bool boss;
    public string note;

    public void UpdateRole(int coin, bool boss, string note)
    {
        this.coin = coin;
        this.boss = boss;
        this.note = note;
        Debug.Log("HelloBmob.UpdateRole(" + coin + ", " + boss + ", " + note + ")");
    }
}

/// <summary>The scroll list script TestMain declares; nothing of it is called.</summary>
public class UIWarpContent : MonoBehaviour { }
