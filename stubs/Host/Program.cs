// The host's start: builds the scene, runs frames and reads one command a line from standard input.
// dotnet run --project stubs/Host [-- SCENE] [--android]   (SCENE: Star, Loading, Login, Test)
using System;
using System.IO;
using System.Linq;
using System.Text;

public static class Program
{
    public static void Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        Console.InputEncoding = Encoding.UTF8;
        string scene = args.FirstOrDefault(a => !a.StartsWith("--")) ?? "Star";
        bool android = args.Contains("--android");
        var session = new Session(scene, android, Path.Combine(Environment.CurrentDirectory, "PlayerPrefs.json"));
        Console.Write(session.TakeOutput());
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Console.Write(session.Run(line));
        }
    }
}
