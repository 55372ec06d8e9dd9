/*
 * Starts the play scene: loads asset bundles, puts the app version in the title, then either
 * starts a new game or loads the save whose name is stored in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;

public class Main : MonoBehaviour
{
    private void Start()
    {
        UIManager.manager.LoadAB();
        Transform canvas = transform;
        canvas.Find("PlayScene/Show/RoleInformation/GameName").GetComponentInChildren<TextMeshProUGUI>().text = "全民魔塔" + Application.version;
        string fileName = PlayerPrefs.GetString("PlayerAccountVer1_4");
        // The make flag forces a fresh game even when a save name is stored.
        if (string.IsNullOrEmpty(fileName) || UIManager.manager.make)
        {
            StartGame();
            return;
        }
        // On this path PlayScene is not activated and InitMap is not called here.
        canvas.Find("SaveFile").GetComponent<SaveData>().Read(fileName,false);
    }

    void StartGame()
    {
        transform.Find("PlayScene").gameObject.SetActive(true);
        UIManager.manager.InitMap(true);
    }
}
