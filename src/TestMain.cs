/*
 * Supplies text for a scrolling list: given a reused item and a data index, it writes the matching
 * listItem entry into the item's Text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class TestMain : MonoBehaviour
{
    List<string> listItem;

    UIWarpContent warpContent;

    bool open = false;

    void onInitializeItem(GameObject go, int dataIndex)
    {
        go.GetComponentInChildren<Text>().text = listItem[dataIndex];
    }
}
