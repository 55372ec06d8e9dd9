/*
 * Drives the nickname and avatar dialog. Start fills the avatar grid with sprites named from
 * consecutive numbers and wires up the buttons, and each enable shows the player's current avatar.
 * Picking an avatar changes only the preview image. Confirming checks the name, saves the preview
 * sprite's name and the nickname to the player and to PlayerPrefs, then closes the dialog and
 * turns movement back on.
 */
using UnityEngine;
using UnityEngine.UI;

public class RegisterButton : MonoBehaviour
{
    bool first;
    private void OnEnable()
    {
        UIManager.manager.canvas.Find("SelectNickname/Image/Head/Image").GetComponent<Image>().sprite = UIManager.manager.GetSprite(UIManager.manager.player.GetHeadImage());
        if (first) { return; }
        // Movement stays off while the dialog is shown, and ExitSelectNickname turns it back on.
        MoveFuntion.isMove = false;
    }
    void Start()
    {
        first = false;
        UIManager.manager.canvas.Find("SelectNickname").GetComponent<Button>().onClick.AddListener(ExitSelectNickname);
        Transform t = UIManager.manager.canvas.Find("SelectNickname/Image/SelectHeadImage");
        // Sprites are looked up by number in child order: the first avatar gets "510", the second
        // "511", and so on.
        int i = 510;
        foreach (Transform tr in t)
        {
            Image im = tr.GetChild(1).GetComponent<Image>();
            im.sprite = UIManager.manager.GetSprite(i + "");
            i++;
            Button b = tr.GetComponent<Button>();
            // Each lambda captures its own im, so every button previews its own sprite.
            b.onClick.AddListener(() => SelectHeadImage(im));
        }
        UIManager.manager.canvas.Find("SelectNickname/Image/Sure").GetComponent<Button>().onClick.AddListener(Sure);
    }
    void Sure()
    {
        string name = UIManager.manager.canvas.Find("SelectNickname/Image/InputField").GetComponent<InputField>().text;
        // Square brackets are rejected before the length check. After that, a name of 1 to 7
        // characters such as "abc" is accepted, while an empty name or one of 8 or more characters
        // gets the length tip.
        if (name.Contains("[") || name.Contains("]"))
        {
            UIManager.manager.ShowUITip("不能含有特殊符号[]");
            return;
        }
        if (name.Length >= 1 && name.Length <= 7)
        {
            // The avatar saved is the preview sprite's name, so it is whatever was last picked or
            // shown on enable.
            UIManager.manager.player.ChangeHeadImage(UIManager.manager.canvas.Find("SelectNickname/Image/Head/Image").GetComponent<Image>().sprite.name);
            UIManager.manager.player.ChangeNickName(name);
            UIManager.manager.UpdateUser(SaveType.None, null);
            PlayerPrefs.SetString("ChangeNickName", name);
            PlayerPrefs.SetString("ChangeHeadImage", UIManager.manager.canvas.Find("SelectNickname/Image/Head/Image").GetComponent<Image>().sprite.name);
            UIManager.manager.ShowUITip("更换成功");
            ExitSelectNickname();
        }
        else
        {
            UIManager.manager.ShowUITip("昵称可以输入1-7个字符哦");
        }
    }
    void SelectHeadImage(Image image)
    {
        UIManager.manager.canvas.Find("SelectNickname/Image/Head/Image").GetComponent<Image>().sprite = image.sprite;
    }
    void ExitSelectNickname()
    {
        MoveFuntion.isMove = true;
        UIManager.manager.canvas.Find("SelectNickname").gameObject.SetActive(false);
    }
}
