// Stand-in for the Java class android.os.Build$VERSION (a plain stand-in, not the maker's code).
namespace android.os
{
    public class Build
    {
        public class VERSION
        {
            public static string RELEASE = "13";
        }
    }
}
