/*
 * Coroutine yield instructions that wait on a DOTween tween. Unity polls keepWaiting each frame
 * and resumes the coroutine once it returns false. Every condition also requires t.active, so
 * killing the tween ends any of these waits at once.
 */
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Allows to create custom yield instructions.
    /// Example:
    /// 			yield return new DOTweenCYInstruction.WaitForCompletion( myTween );
    /// </summary>
    public static class DOTweenCYInstruction
    {
        public class WaitForCompletion : CustomYieldInstruction
        {
            private readonly Tween t;

            public override bool keepWaiting
            {
                get { return t.active && !t.IsComplete(); }
            }

            public WaitForCompletion(Tween tween)
            {
                t = tween;
            }
        }

        public class WaitForRewind : CustomYieldInstruction
        {
            private readonly Tween t;

            public override bool keepWaiting
            {
                // Waits until the tween has played at least once and position * (completed loops +
                // 1) is 0 or less, which means its position is back at zero.
                get { return t.active && (!t.playedOnce || t.position * (t.CompletedLoops() + 1) > 0); }
            }

            public WaitForRewind(Tween tween)
            {
                t = tween;
            }
        }

        public class WaitForKill : CustomYieldInstruction
        {
            private readonly Tween t;

            public override bool keepWaiting
            {
                get { return t.active; }
            }

            public WaitForKill(Tween tween)
            {
                t = tween;
            }
        }

        public class WaitForElapsedLoops : CustomYieldInstruction
        {
            private readonly Tween t;
            private readonly int elapsedLoops;

            public override bool keepWaiting
            {
                // Example: with elapsedLoops 2, waiting ends when CompletedLoops reaches 2.
                get { return t.active && t.CompletedLoops() < elapsedLoops; }
            }

            public WaitForElapsedLoops(Tween tween, int elapsedLoops)
            {
                t = tween;
                this.elapsedLoops = elapsedLoops;
            }
        }

        public class WaitForPosition : CustomYieldInstruction
        {
            private readonly Tween t;
            private readonly float position;

            public override bool keepWaiting
            {
                // Example: position 0.5 after one completed loop gives 0.5 * 2 = 1.0, which is
                // compared against the target.
                get { return t.active && t.position * (t.CompletedLoops() + 1) < position; }
            }

            public WaitForPosition(Tween tween, float position)
            {
                t = tween;
                this.position = position;
            }
        }

        public class WaitForStart : CustomYieldInstruction
        {
            private readonly Tween t;

            public override bool keepWaiting
            {
                // Ends once playedOnce becomes true.
                get { return t.active && !t.playedOnce; }
            }

            public WaitForStart(Tween tween)
            {
                t = tween;
            }
        }
    }
}
