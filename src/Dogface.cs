/// <summary>
/// Holds one monster's stats as strings, built and round-tripped through JSON by Enemy.
/// </summary>
public class Dogface
{
    public string id;
    public string nickName;       // 昵称
    public string attack;
    public string defence;
    public string hp;
    public string gold;
    public string exp;
    public string boss;
    public string attribute;
    public string doubleHit;
    public string life;
}
