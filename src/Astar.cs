/*
 * On start, this builds a 13 by 13 grid of numeric code strings, sizes a PathFindingMesh to it and
 * marks cells with codes 100 to 118 as blocked. Each left click on a Floor-tagged collider sets
 * the start to cell (1,1) and the target to the clicked floor's cell, then drops a cube there. It
 * then starts a coroutine that asks the mesh for a path and spawns one point prefab per path cell
 * under a fresh "Point" parent, which replaces the previous one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Astar : MonoBehaviour
{
    /// <summary>
    /// cube marks each clicked target, and point marks each cell of a found path.
    /// </summary>
    public GameObject cube, point, floor;
    /// <summary>
    /// Any values set in the Inspector are overwritten in Start from the map's size.
    /// </summary>
    public int height, width;
    private PathFindingMesh pm;
    /// <summary>
    /// end holds the clicked cell only within one Update and is reset to zero once the target is
    /// set.
    /// </summary>
    public Vector2 start, end;

    void Start()
    {
        //修改地图数据
        List<List<string>> map = new List<List<string>>
        {
            new List<string> {  "101", "101", "101", "101", "101", "101", "101", "101", "101", "101", "101", "101", "101" },
            new List<string> {  "101", "232", "121", "200", "201", "101", "101", "101", "101", "121", "121", "206", "101" },
            new List<string> {  "101", "321", "101", "262", "204", "121", "262", "700", "262", "701", "121", "206", "101" },
            new List<string> {  "101", "232", "101", "101", "101", "121", "200", "121", "101", "121", "121", "206", "101" },
            new List<string> {  "101", "268", "101", "200", "700", "121", "200", "233", "101", "121", "207", "206", "101" },
            new List<string> {  "101", "701", "101", "121", "121", "121", "200", "222", "101", "263", "222", "222", "101" },
            new List<string> {  "101", "101", "101", "101", "101", "121", "200", "121", "101", "701", "121", "232", "101" },
            new List<string> {  "101", "331", "700", "121", "200", "121", "200", "121", "101", "121", "321", "232", "101" },
            new List<string> {  "101", "232", "121", "702", "200", "121", "200", "701", "101", "101", "200", "101", "101" },
            new List<string> {  "101", "206", "101", "321", "200", "121", "200", "121", "121", "262", "702", "207", "101" },
            new List<string> {  "101", "222", "101", "101", "200", "121", "200", "321", "700", "222", "121", "101", "101" },
            new List<string> {  "101", "200", "203", "121", "121", "121", "200", "101", "331", "222", "331", "321", "101" },
            new List<string> {  "101", "101", "101", "101", "101", "101", "101", "101", "101", "101", "101", "101", "101" },
        };
        // height is the row count and width is the first row's length, and every row here has 13
        // entries.
        height = map.Count;
        width = map[0].Count;
        pm = new PathFindingMesh(width, height);

        Maze m1 = new Maze(width, height);
        int state;
        for (int i = 0; i < width; i++)
        {
            for (int j = 0; j < height; j++)
            {
                // int.Parse throws on any non-numeric cell. map[i] is a row and j runs along it;
                // the map is 13 by 13.
                state = int.Parse(map[i][j]);
                // Only codes from 100 to 118 block: for example, 101 becomes a wall, while 121,
                // 200 or 700 stay walkable.
                if (state >= 100 && state < 119)
                {
                    pm.SetBlock(i, j, true);
                }
            }
        }
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            // The ray must hit something tagged Floor, so clicks on other colliders or on empty
            // space do nothing.
            if (Physics.Raycast(ray, out hit)&&hit.collider.CompareTag("Floor"))
            {
                // The start is fixed at (1,1) on every click, so each path begins there rather
                // than at the previous target.
                pm.SetStart(1, 1);
                // end is filled only while end.x is 0, and is cleared once the target is set, so each
                // click sets its own target.
                if (end.x == 0 )
                {
                    // The cast truncates toward zero, so a floor at x 3.7 gives column 3, and the
                    // world z becomes end.y.
                    end.x = (int)hit.transform.position.x;
                    end.y = (int)hit.transform.position.z;
                }
                // Cubes from earlier clicks are not removed, so one stays at every target clicked
                // so far.
                Instantiate(cube, new Vector3(end.x, 0, end.y), Quaternion.identity);
                pm.SetTarget((int)end.x, (int)end.y);
                end = new Vector2();
                StartCoroutine(FindPath());
            }
        }
    }
    IEnumerator FindPath()
    {
        // The whole path is computed at once when the coroutine starts, and only the marker
        // spawning is spread over frames.
        List<PathFindingGrid> path = pm.GetPath();
        GameObject parent = GameObject.Find("Point");
        if(parent!=null)
        {
            // Earlier markers are children of this object, so destroying it clears the last path's
            // display.
            Destroy(parent);
        }
        parent = new GameObject();
        parent.name = "Point";
        foreach (PathFindingGrid g in path)
        {
            // Each marker appears 0.05 s after the previous one, so a 20-cell path takes one
            // second to draw.
            yield return new WaitForSeconds(0.05f);
            // Grid X maps to world x and grid Y to world z, matching how the click was converted
            // to a cell.
            Instantiate(point, new Vector3(g.X, 0, g.Y), Quaternion.identity, parent.transform);
        }
    }
}
