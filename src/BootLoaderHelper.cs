// Boot loader helper kept by NativeCallHelper; nothing reaches into it yet.
public class BootLoaderHelper
{
}
