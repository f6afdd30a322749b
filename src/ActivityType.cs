/// <summary>
/// Activity kinds with explicit values: None is 0, Halloween 6, Christmas 7.
/// </summary>
public enum ActivityType
{
    None,
    Halloween = 6,
    Christmas = 7,
}
