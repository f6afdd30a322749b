/// <summary>
/// Four range states, with Null as the default value 0.
/// </summary>
public enum DataRangeState
{
    Null,
    InShow,
    InUp,
    InDown,
}
