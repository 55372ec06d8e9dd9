using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program's scenes through the host, each with a PlayerPrefs file of its own.</summary>
static class Play
{
    public static Session Start(string scene = "Star", bool android = false, string prefs = null)
    {
        return new Session(scene, android, prefs ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json"));
    }

    public static UIManager Game { get { return UIManager.manager; } }

    public static Player Hero { get { return UIManager.manager.player; } }

    public static Identity HeroCell { get { return UIManager.manager.gm.GetComponent<Identity>(); } }

    /// <summary>Goes to the floor by its stairs, then stands the hero on the cell (the test's set-up).</summary>
    public static void Stand(Session s, string floor, int x, int y)
    {
        if (Hero.GetFloor(false) != floor) Map.ToFloor(floor);
        HeroCell.x = x.ToString();
        HeroCell.y = y.ToString();
        Game.gm.transform.position = new Vector3(x * 3, 0, y * 3);
        s.Run("wait 0.1");
    }

    public static string Cell(string floor, int x, int y)
    {
        return Map.GetMap(floor)[x][y];
    }
}
