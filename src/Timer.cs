using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Delayed calls counted in frame time: After(seconds, action) runs the action once the
/// Time.deltaTime of the frames since the call adds up to seconds.
/// </summary>
public class Timer : MonoBehaviour
{
    // Frame steps are floats, so a sum meant to reach the delay may land a hair short.
    private const double Slack = 1e-5;

    private static Timer s_Global;

    private class Wait
    {
        public double seconds;
        public double elapsed;
        public int frame;
        public Action action;
    }

    private readonly List<Wait> m_Waits = new List<Wait>();

    //全局计时器：首次使用时挂在隐藏物体上，被销毁后重建
    public static Timer Global
    {
        get
        {
            if (s_Global == null)
            {
                GameObject go = new GameObject("Timer");
                go.hideFlags = HideFlags.HideAndDontSave;
                DontDestroyOnLoad(go);
                s_Global = go.AddComponent<Timer>();
            }
            return s_Global;
        }
    }

    public void After(float seconds, Action action)
    {
        if (action == null)
        {
            return;
        }
        // The frame of the call does not count: time starts with the next frame.
        m_Waits.Add(new Wait { seconds = seconds, frame = Time.frameCount, action = action });
    }

    private void Update()
    {
        int frame = Time.frameCount;
        List<Action> due = null;
        for (int i = 0; i < m_Waits.Count;)
        {
            Wait wait = m_Waits[i];
            if (wait.frame != frame)
            {
                wait.elapsed += Time.deltaTime;
                if (wait.elapsed + Slack >= wait.seconds)
                {
                    m_Waits.RemoveAt(i);
                    (due ??= new List<Action>()).Add(wait.action);
                    continue;
                }
            }
            i++;
        }
        if (due == null)
        {
            return;
        }
        foreach (Action action in due)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogError("[Timer] callback error: " + e);
            }
        }
    }
}
