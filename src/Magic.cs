/*
 * Keeps the Identity passed to Init and registers itself as UIManager.manager.magic.
 */
using UnityEngine;

public class Magic : MonoBehaviour {
    public Identity id;

    public void Init(Identity identity) {
        id = identity;
        UIManager.manager.magic = this;
    }
}
