// Replacement for the DOTween tween library: DOTween, SetLoops and the hidden updater (own code, not DOTween's).
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static DOTweenUpdater updater;

        /// <summary>Creates an empty sequence and registers it; it plays from the next frame.</summary>
        public static Sequence Sequence()
        {
            Sequence sequence = new Sequence();
            Register(sequence);
            return sequence;
        }

        private static void Register(Tween tween)
        {
            if (updater == null)
            {
                // The updater was never made or was destroyed (an engine reset): its tweens went with it.
                KillAll();
                GameObject go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                Object.DontDestroyOnLoad(go);
                updater = go.AddComponent<DOTweenUpdater>();
            }
            tween.createdFrame = Time.frameCount;
            tweens.Add(tween);
        }

        internal static void UpdaterDestroyed(DOTweenUpdater destroyed)
        {
            if (ReferenceEquals(destroyed, updater))
            {
                KillAll();
            }
        }

        private static void KillAll()
        {
            foreach (Tween tween in tweens)
            {
                tween.Kill();
            }
            tweens.Clear();
        }

        internal static void Update(float deltaTime)
        {
            int frame = Time.frameCount;
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.active && tween.createdFrame < frame)
                {
                    tween.Advance(deltaTime);
                }
            }
            tweens.RemoveAll(t => !t.active);
        }
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>Sets how many times the tween plays; -1 loops forever.</summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops;
            return t;
        }
    }

    // The hidden component that advances every tween by Time.deltaTime each frame.
    internal sealed class DOTweenUpdater : MonoBehaviour
    {
        private void Update()
        {
            DOTween.Update(Time.deltaTime);
        }

        private void OnDestroy()
        {
            DOTween.UpdaterDestroyed(this);
        }
    }
}
