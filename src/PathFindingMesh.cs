/*
 * Finds a shortest path across a width-by-height grid with A*, moving one cell up, down, left or
 * right per step. A caller sizes the mesh, marks blocked cells with SetBlock, sets the start and
 * target, then calls GetPath, which reads that shared state and returns the cells from start to
 * target, or null. Each cell is packed into one int as x*height+y for the open list and the from
 * table, and Score and Trace unpack it the same way.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A*寻路网格：每步上下左右走一格，障碍格不可走
/// </summary>
public class PathFindingMesh
{
    private int width;
    private int height;
    /// <summary>
    /// True marks a cell that GetPath never steps into; a new mesh has every cell open.
    /// </summary>
    private bool[,] block;
    /// <summary>
    /// Both default to (0, 0) until SetStart and SetTarget are called; neither setter checks
    /// bounds, GetPath does.
    /// </summary>
    private int startX, startY;
    private int targetX, targetY;

    public PathFindingMesh(int width, int height)
    {
        this.width = width;
        this.height = height;
        block = new bool[width, height];
    }

    public void SetBlock(int x, int y, bool state)
    {
        block[x, y] = state;
    }

    public void SetStart(int x, int y)
    {
        startX = x;
        startY = y;
    }

    public void SetTarget(int x, int y)
    {
        targetX = x;
        targetY = y;
    }

    /// <summary>
    /// 从起点（下标0）到终点的最短路径，两端都包含；到不了终点时返回null
    /// </summary>
    public List<PathFindingGrid> GetPath()
    {
        // With a zero width or height Inside rejects every cell, so this returns null before any
        // division by height.
        if (!Inside(targetX, targetY) || block[targetX, targetY] || !Inside(startX, startY))
        {
            return null;
        }
        int[,] cost = new int[width, height];
        // Packed index of the cell each cell was best reached from; -1 ends the walk in Trace, and
        // only the start keeps it once the search reaches other cells.
        int[,] from = new int[width, height];
        bool[,] closed = new bool[width, height];
        for (int x = 0; x < width; x++)
        {
            for (int y = 0; y < height; y++)
            {
                cost[x, y] = int.MaxValue;
                from[x, y] = -1;
            }
        }
        // Holds cells that have a cost but have not been expanded yet; each cell is listed at most
        // once.
        List<int> open = new List<int> { startX * height + startY };
        cost[startX, startY] = 0;
        int[] dx = { -1, 1, 0, 0 };
        int[] dy = { 0, 0, -1, 1 };
        while (open.Count > 0)
        {
            //取估价最小的格子：已走步数 + 到终点的曼哈顿距离
            int best = 0;
            for (int i = 1; i < open.Count; i++)
            {
                // Strict less-than keeps the earliest entry when scores tie.
                if (Score(open[i], cost) < Score(open[best], cost))
                {
                    best = i;
                }
            }
            int node = open[best];
            open.RemoveAt(best);
            // For height 5, cell (2, 3) was packed as 13, and 13 / 5 = 2, 13 % 5 = 3 unpack it.
            int cx = node / height, cy = node % height;
            // Manhattan distance never overestimates four-way unit steps, so the first time the
            // target is taken out its cost is the shortest.
            if (cx == targetX && cy == targetY)
            {
                return Trace(from, node);
            }
            closed[cx, cy] = true;
            for (int d = 0; d < 4; d++)
            {
                int nx = cx + dx[d], ny = cy + dy[d];
                // A neighbour is skipped unless this route is strictly cheaper; an unreached
                // cell's int.MaxValue loses to any finite cost plus one.
                if (!Inside(nx, ny) || block[nx, ny] || closed[nx, ny] || cost[cx, cy] + 1 >= cost[nx, ny])
                {
                    continue;
                }
                // A cell that already had a cost is already in the open list, so only its cost and
                // parent change here.
                if (cost[nx, ny] == int.MaxValue)
                {
                    open.Add(nx * height + ny);
                }
                cost[nx, ny] = cost[cx, cy] + 1;
                from[nx, ny] = node;
            }
        }
        return null;
    }

    private bool Inside(int x, int y)
    {
        return x >= 0 && y >= 0 && x < width && y < height;
    }

    private int Score(int node, int[,] cost)
    {
        int x = node / height, y = node % height;
        // Cost 4 at (1, 1) with the target at (3, 4) scores 4 + 2 + 3 = 9.
        return cost[x, y] + Math.Abs(x - targetX) + Math.Abs(y - targetY);
    }

    private List<PathFindingGrid> Trace(int[,] from, int node)
    {
        List<PathFindingGrid> path = new List<PathFindingGrid>();
        while (node != -1)
        {
            int x = node / height, y = node % height;
            // Inserting at the front turns the target-to-start walk into start-first order; when
            // start equals target the list holds that one cell.
            path.Insert(0, new PathFindingGrid(x, y));
            node = from[x, y];
        }
        return path;
    }
}
