/*
 * Destroys the attached object destroyTime seconds after its Start runs.
 */
using UnityEngine;

public class DestroyEffect : MonoBehaviour
{
    public float destroyTime = 5;

    void Start()
    {
        //destroyTime前唯一的参数是摧毁yourGameObject的多少秒后摧毁
        Destroy(gameObject, destroyTime);
    }
}
