using UnityEngine;

/// <summary>
/// Component with empty lifecycle hooks; it holds no state and does nothing each frame.
/// </summary>
public class MonsterSkill : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
