using UnityEngine.EventSystems;

/// <summary>
/// 按钮扩展
/// </summary>
public class LongPressOrClickEventTrigger : UnityEngine.MonoBehaviour
{

}
