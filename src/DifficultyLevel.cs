/// <summary>
/// 难度，LV0为未选择难度
/// </summary>
public enum DifficultyLevel
{
    LV0,
    LV1,
    LV2,
    LV3,
    LV4
}
