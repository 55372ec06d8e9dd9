/*
 * Loads a named scene in the background and moves a slider and a percentage label toward the load
 * progress by one point per frame. The scene is held back from activating until the player clicks
 * the panel button, which the coroutine reveals when the count hits 100.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{

    AsyncOperation async;

    public Slider slider;
    public Text percent;

    public string loadName = "Star";

    // loading scene API
    void Start()
    {
        StartCoroutine(StartLoading());
    }

    IEnumerator StartLoading()
    {
        float i = 0;
        async = SceneManager.LoadSceneAsync(loadName);
        async.allowSceneActivation = false;

        while (i < 100)
        {
            // The counter climbs at most one per frame, and only while it is behind the real
            // progress. Unity holds progress at 0.9 while activation is disallowed, so the second
            // branch lets the count go on from 90 to 100.
            if (i < (async.progress * 100))
            {
                i++;
            }
            else if (async.progress >= 0.9f)
            {
                i++;
            }
            slider.value = i / 100;
            percent.text = i.ToString() + "%";          
            yield return new WaitForEndOfFrame();
        }

        transform.Find("Panel/Slider").gameObject.SetActive(false);
        transform.Find("Panel/TextItem").gameObject.SetActive(true);
        transform.Find("Panel").GetComponent<Button>().onClick.AddListener(EnterScene);
        transform.Find("Panel").GetComponent<Button>().interactable = true;
    }

    public void EnterScene()
    {
        async.allowSceneActivation = true;
    }
}
