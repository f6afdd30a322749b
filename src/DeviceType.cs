/// <summary>
/// 使用杀人时的剧情类型
/// </summary>
public enum DeviceType
{
    /// <summary>
    /// Numbering starts at 1, so default(DeviceType) matches no member.
    /// </summary>
    Door = 1,
    Emergency = 2,
    Elevator= 3,
    Statue = 4,
    
}
