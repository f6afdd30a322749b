/// <summary>
/// Holds the string AppUpdateUI puts in place of spaces in Chinese text.
/// </summary>
public class GameDefineStart
{
    //定义特殊空格
    public static readonly string no_breaking_space = "　";
}
