/// <summary>
/// 移动方向
/// </summary>
public enum MOVE
{
    UP,
    DOWN,
    LEFT,
    RIGHT
}
