// Replacement for the DOTween tween library: Sequence (own code, not DOTween's).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// A timeline of intervals and callbacks. Its duration is the sum of the intervals; each callback
    /// sits at the time reached when it was appended and fires once per loop, in order, when the
    /// sequence reaches that time (one appended last fires at the end of each loop).
    /// </summary>
    public sealed class Sequence : Tween
    {
        private readonly List<KeyValuePair<float, TweenCallback>> callbacks = new List<KeyValuePair<float, TweenCallback>>();
        private int nextCallback;

        internal Sequence()
        {
        }

        public Sequence AppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            callbacks.Add(new KeyValuePair<float, TweenCallback>(duration, callback));
            return this;
        }

        internal override void ReachTime(float t)
        {
            while (active && nextCallback < callbacks.Count && callbacks[nextCallback].Key <= t + 1e-5f)
            {
                TweenCallback callback = callbacks[nextCallback++].Value;
                try
                {
                    callback?.Invoke();
                }
                catch (Exception e)
                {
                    // As DOTween does, an error in a callback is logged and the sequence goes on.
                    Debug.LogError(e.ToString());
                }
            }
        }

        internal override void RestartLoop()
        {
            nextCallback = 0;
        }
    }
}
