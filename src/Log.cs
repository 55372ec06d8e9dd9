/*
 * A static shorthand that forwards any object to Unity's Debug.Log.
 */
using UnityEngine;

public class Log : MonoBehaviour
{
    public static void log(object str) {
        Debug.Log(str);
    }
}
