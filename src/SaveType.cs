/// <summary>
/// 存储类型：None存储玩家属性，Map存储地图
/// </summary>
public enum SaveType
{
    None,
    Map
}
