using System;
using System.Collections.Concurrent;
using UnityEngine;

/// <summary>
/// Boot component: holds the edition flags, the top tip layer and the queue of callbacks that
/// other threads hand to the main thread.
/// </summary>
public class Startup : MonoBehaviour
{
    public static bool isWorld = true;
    public static bool isChina = false;
    public static bool isDuck = false;
    public static bool isPC = false;

    public static Startup Instance { get; private set; }

    //系统提示层（更新提示等挂在这里）
    public Transform TopSystemTip;

    private readonly ConcurrentQueue<Action> m_MainThreadCallbacks = new ConcurrentQueue<Action>();

    private void Awake()
    {
        Instance = this;
        if (TopSystemTip == null)
        {
            GameObject tip = new GameObject("TopSystemTip", typeof(RectTransform));
            tip.transform.SetParent(transform, false);
            TopSystemTip = tip.transform;
        }
    }

    /// <summary>
    /// Safe from any thread; the callback runs in a later Update on the main thread.
    /// </summary>
    public void AddMainThreadCallback(Action callback)
    {
        if (callback != null)
        {
            m_MainThreadCallbacks.Enqueue(callback);
        }
    }

    private void Update()
    {
        // Runs what is queued when Update starts; callbacks queued meanwhile wait for the next frame.
        int count = m_MainThreadCallbacks.Count;
        while (count-- > 0 && m_MainThreadCallbacks.TryDequeue(out Action callback))
        {
            try
            {
                callback();
            }
            catch (Exception e)
            {
                Debug.LogError("[Startup] main thread callback error: " + e);
            }
        }
    }
}
