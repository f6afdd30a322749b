/// <summary>
/// Declares a single OnInstance hook for setting up singleton instances.
/// </summary>
public interface ISingleton
{
    void OnInstance();
}
