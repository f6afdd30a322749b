// Lazily created, process-wide instance of T; OnInstance runs once, right after construction.
public abstract class Singleton<T> : ISingleton where T : Singleton<T>, new()
{
    private static readonly object s_Lock = new object();
    private static T s_Instance;

    public static T Instance
    {
        get
        {
            if (s_Instance == null)
            {
                // Download threads reach some singletons too, so creation is locked and the
                // instance is published only after OnInstance has run.
                lock (s_Lock)
                {
                    if (s_Instance == null)
                    {
                        T instance = new T();
                        instance.OnInstance();
                        s_Instance = instance;
                    }
                }
            }
            return s_Instance;
        }
    }

    public virtual void OnInstance()
    {
    }
}
