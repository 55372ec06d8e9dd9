/// <summary>
/// 寻路路径上的一个格子
/// </summary>
public class PathFindingGrid
{
    /// <summary>
    /// Column and row of one cell, as PathFindingMesh.Trace unpacks them.
    /// </summary>
    public int X;
    public int Y;

    public PathFindingGrid(int x, int y)
    {
        X = x;
        Y = y;
    }
}
