// Stand-in for the NetEase anti-cheat SDK's result type (a plain stand-in, not the maker's code).
namespace NetEase
{
    public class AntiCheatResult
    {
    }
}
