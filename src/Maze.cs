/// <summary>
/// 迷宫，width×height个格子
/// </summary>
public class Maze
{
    /// <summary>
    /// Counts of cells across and down; the constructor stores them unchecked.
    /// </summary>
    public int width;
    public int height;

    public Maze(int width, int height)
    {
        this.width = width;
        this.height = height;
    }
}
