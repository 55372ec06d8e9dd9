/*
 * Keyboard shortcuts for the play canvas: Space advances the dialog, G opens or closes the
 * floor-jump panel, and Escape toggles the monster manual. On Android the component disables
 * itself, so Update stops polling keys.
 */
using UnityEngine.EventSystems;
using UnityEngine;

public class ShortCutKey : MonoBehaviour
{
    Transform canvas;
    // Start is called before the first frame update
    void Start()
    {
        // UIManager.manager must already be set when this Start runs.
        canvas = UIManager.manager.canvas;
        if (Application.platform == RuntimePlatform.Android)
        {
            enabled = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Dialog.manager.ReDialog();
        }

        if (Input.GetKeyDown(KeyCode.G))
        {
            GameObject go = canvas.Find("FloorJump").gameObject;
            if (go.activeSelf)
            {
                // Closing the panel here also resumes movement; opening it goes through
                // UIManager.FloorJump.
                MoveFuntion.isMove = true;
                go.SetActive(false);
            }
            else
            {
                UIManager.manager.FloorJump();
            }
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject monster = canvas.Find("MonsterManual").gameObject;
            monster.SetActive(!monster.activeSelf);
        }
    }
}
