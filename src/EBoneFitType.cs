/// <summary>
/// Bone fit kinds; None is 0, so it is the default.
/// </summary>
public enum EBoneFitType
{
    None            = 0,
    NormalToHeigh   = 1,
    NormalToFemale  = 2,
    HeighToFemale   = 3,
}
