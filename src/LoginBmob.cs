/*
 * A button handler that loads the "Star" scene by name when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 处理登录逻辑
/// </summary>
public class LoginBmob : MonoBehaviour
{
    public void Click() {
        Application.LoadLevel("Star");
    }
}
