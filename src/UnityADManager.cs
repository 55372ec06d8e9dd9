using UnityEngine;
using UnityEngine.Advertisements;

public class UnityADManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Starts the Unity Ads SDK with the game id passed here.
        Advertisement.Initialize(string.Empty);
    }

    public void ShowAD()
    {
        // Does nothing when no ad is ready, so the caller gets no failure signal.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
