using UnityEngine;

/// <summary>
/// Holds animator controllers and objects assigned in the Inspector; it has no runtime logic.
/// </summary>
public class Blog : MonoBehaviour
{
    public RuntimeAnimatorController[] run;
    public GameObject[] games;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
