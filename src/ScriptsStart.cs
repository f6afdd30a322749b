/// <summary>
/// Exposes the app channel from AppVerToolStart, read anew on each access.
/// </summary>
public static class ScriptsStart
{
    //游戏后台渠道
    public static string Channel => AppVerToolStart.GetAppChannel();
}
