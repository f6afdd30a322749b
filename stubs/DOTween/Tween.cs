// Replacement for the DOTween tween library: Tween and TweenCallback (own code, not DOTween's).
using System;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// A timed animation that loops <c>loops</c> times (-1 forever). It is advanced by the library's
    /// hidden component every frame, starting with the frame after its creation, and is killed
    /// (no longer active) when it completes.
    /// </summary>
    public abstract class Tween
    {
        // Tolerance for float time sums, so that ten ticks of 0.1 reach a time of 1.
        private const float Epsilon = 1e-5f;

        internal float duration;
        internal int loops = 1;
        internal int createdFrame;
        private int completedLoops;
        private bool complete;

        /// <summary>False once killed, or once completed (completion kills the tween).</summary>
        public bool active { get; private set; } = true;

        /// <summary>True once the tween has had its first update.</summary>
        public bool playedOnce { get; private set; }

        /// <summary>Elapsed time within the current loop (the duration once complete).</summary>
        public float position { get; private set; }

        public bool IsComplete()
        {
            return complete;
        }

        public int CompletedLoops()
        {
            return completedLoops;
        }

        public void Kill()
        {
            active = false;
        }

        // Fires what lies at or before time t within the current loop.
        internal abstract void ReachTime(float t);

        // A new loop starts: nothing of it has fired yet.
        internal abstract void RestartLoop();

        internal void Advance(float deltaTime)
        {
            if (!active)
            {
                return;
            }
            playedOnce = true;
            position += deltaTime;
            ReachTime(position);
            while (active && position >= duration - Epsilon)
            {
                ReachTime(float.MaxValue);
                if (!active)
                {
                    return;
                }
                completedLoops++;
                if (loops >= 0 && completedLoops >= Math.Max(loops, 1))
                {
                    position = duration;
                    complete = true;
                    Kill();
                    return;
                }
                // Within the tolerance the loop ended exactly on its end: the new loop starts at 0.
                position = position - duration > Epsilon ? position - duration : 0f;
                RestartLoop();
                ReachTime(position);
                if (duration <= Epsilon)
                {
                    // A zero-length tween that loops forever plays one loop per frame.
                    return;
                }
            }
        }
    }
}
