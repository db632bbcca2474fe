// DOTween stand-in: a small working replacement of the part of DOTween the game's scripts call.
// Tweens advance only when the host calls DOTween.Update(deltaTime) once a frame.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace DG.Tweening
{
    public class Tween
    {
        internal float Duration;
        internal Action Begin;
        internal Action<float> Apply;
        private float _elapsed;
        private bool _begun;

        // Returns the time left over once the tween has ended, or a negative value while it runs.
        internal virtual float Step(float deltaTime)
        {
            if (!_begun)
            {
                _begun = true;
                Begin?.Invoke();
            }

            _elapsed += deltaTime;
            // Progress here is linear, while real DOTween applies its default OutQuad ease unless
            // another ease is set.
            Apply?.Invoke(Duration > 0 ? Math.Min(_elapsed / Duration, 1) : 1);
            return _elapsed - Duration;
        }
    }

    public class Sequence : Tween
    {
        private readonly List<Tween> _parts = new List<Tween>();
        private int _current;

        public Sequence Append(Tween tween)
        {
            DOTween.Playing.Remove(tween);
            _parts.Add(tween);
            return this;
        }

        public Sequence AppendInterval(float interval) => Append(new Tween { Duration = interval });

        internal override float Step(float deltaTime)
        {
            for (; _current < _parts.Count; _current++)
            {
                deltaTime = _parts[_current].Step(deltaTime);
                if (deltaTime < 0)
                {
                    return deltaTime;
                }
            }

            return deltaTime;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> Playing = new List<Tween>();

        public static Sequence Sequence() => Play(new Sequence());

        public static void Update(float deltaTime) => Playing.RemoveAll(tween => tween.Step(deltaTime) >= 0);

        internal static T Play<T>(T tween) where T : Tween
        {
            Playing.Add(tween);
            return tween;
        }

        public static Tween DOFade(this Text target, float endValue, float duration)
        {
            float start = 0;
            return Play(new Tween
            {
                Duration = duration,
                Begin = () => start = target.color.a,
                Apply = progress => target.color.a = start + (endValue - start) * progress
            });
        }
    }
}
