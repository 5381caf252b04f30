// Stand-in for the DOTween library: a tween waits its duration in real time, sets its end value
// at once, then calls its OnComplete callback. No in-between values and no easing.
using System;
using System.Threading.Tasks;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        Linear
    }

    public class Tween
    {
        private Action _onComplete;
        private bool _done;

        internal Tween(float duration, Action setEnd)
        {
            Task.Delay(TimeSpan.FromSeconds(duration)).ContinueWith(_ =>
            {
                setEnd();
                Action onComplete;
                lock (this)
                {
                    _done = true;
                    onComplete = _onComplete;
                }
                onComplete?.Invoke();
            });
        }

        /// <summary>
        /// The ease is ignored here, while DOTween shapes a tween's progress by it.
        /// </summary>
        public Tween SetEase(Ease ease) => this;

        public Tween OnComplete(Action action)
        {
            lock (this)
            {
                if (!_done)
                {
                    _onComplete = action;
                    return this;
                }
            }
            action();
            return this;
        }
    }

    public static class DOTween
    {
        public static Tween To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            // The getter is never read, while DOTween reads it for the start value.
            return new Tween(duration, () => setter(endValue));
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform transform, Vector3 endValue, float duration)
        {
            return new Tween(duration, () => transform.position = endValue);
        }

        public static Tween DORotate(this Transform transform, Vector3 endValue, float duration)
        {
            return new Tween(duration, () => transform.eulerAngles = endValue);
        }
    }
}
