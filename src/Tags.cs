/// <summary>
/// Holds eight string constants, each naming a GameObject tag.
/// </summary>
public class Tags {
    public const string enemy = "Enemy";
    public const string player = "Player";
    public const string floor = "Floor";
    public const string wall = "Wall";
    public const string prop = "Prop";
    public const string npc = "Npc";
    public const string boss = "Boss";
    public const string plane = "Plane";
}
