/*
 * Fills the TMP_Dropdown on this object with 30 labelled options and logs the chosen index, and
 * clears all PlayerPrefs whenever Space is pressed.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class CameraFly : MonoBehaviour {

    AudioClip[] ac;
    public GameObject[] games;
    public Transform parent;
    public int num;
    public TMP_Dropdown td;
    public List<string> list = new List<string>();

    // Use this for initialization
    void Start() {
        num = 0;
        td = GetComponent<TMP_Dropdown>();
        // Produces labels "TD:0" to "TD:29". AddOptions appends them after any options the
        // dropdown already holds.
        for (int i = 0; i < 30; i++) {
            list.Add("TD:" + i);
        }
        td.AddOptions(list);
        td.onValueChanged.AddListener(Click);
    }

    // Update is called once per frame
    void Update() {
        // DeleteAll removes every saved PlayerPrefs key for the application, not only keys used by
        // this script.
        if (Input.GetKeyDown(KeyCode.Space)) {
            PlayerPrefs.DeleteAll();
        }
        if (Input.GetMouseButtonDown(0)) {
        }
    }

    private void Click(int state) {
        Debug.Log(state);
    }
}
