// Replaces DOTween (not served by any registry here): the shortcut tweens on Transform, UI and Material.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static readonly System.Random shake = new System.Random();

        static Tweener To<T>(object target, Func<T> get, Action<T> set, T to, float d, Func<T, T, float, T> lerp)
        {
            return DOTween.Add(new Tw<T> { target = target, get = get, set = set, to = to, duration = d, lerp = lerp });
        }

        static Tweener ToVector3(Transform t, Func<Vector3> get, Action<Vector3> set, Vector3 to, float d)
        {
            return To(t, get, set, to, d, (a, b, p) => a + (b - a) * p);
        }

        static Tweener ToFloat(object target, Func<float> get, Action<float> set, float to, float d)
        {
            return To(target, get, set, to, d, (a, b, p) => a + (b - a) * p);
        }

        static Tweener ToQuaternion(Transform t, Func<Quaternion> get, Action<Quaternion> set, Quaternion to, float d)
        {
            return To(t, get, set, to, d, Quaternion.Slerp);
        }

        /// <summary>A tween of progress 0..1: start runs when the tween starts, step gets the eased progress.</summary>
        static Tweener By(object target, float d, Action start, Action<float> step)
        {
            return To(target, () => { start(); return 0f; }, step, 1f, d, (a, b, p) => p);
        }

        /// <summary>The quaternion shortcuts move the four numbers straight to the target, with no turn to the shorter way.</summary>
        static Quaternion Straight(Quaternion a, Quaternion b, float p)
        {
            return new Quaternion(a.x + (b.x - a.x) * p, a.y + (b.y - a.y) * p, a.z + (b.z - a.z) * p, a.w + (b.w - a.w) * p).normalized;
        }

        static Quaternion ScaledEuler(Vector3 v, float k)
        {
            return Quaternion.Euler(v.x * k, v.y * k, v.z * k);
        }

        /// <summary>The turn from progress last to progress p of a rotation by the euler angles by.</summary>
        static Quaternion Turn(Vector3 by, float p, float last)
        {
            Quaternion q = ScaledEuler(by, last);
            return ScaledEuler(by, p) * new Quaternion(-q.x, -q.y, -q.z, q.w);
        }

        public static Tweener DOMove(this Transform t, Vector3 to, float d, bool snapping = false)
        {
            return ToVector3(t, () => t.position, v => t.position = v, to, d);
        }

        public static Tweener DOLocalMove(this Transform t, Vector3 to, float d)
        {
            return ToVector3(t, () => t.localPosition, v => t.localPosition = v, to, d);
        }

        public static Tweener DOLocalMoveY(this Transform t, float to, float d)
        {
            return ToFloat(t, () => t.localPosition.y, v => { Vector3 p = t.localPosition; t.localPosition = new Vector3(p.x, v, p.z); }, to, d);
        }

        public static Tweener DOLocalMoveZ(this Transform t, float to, float d)
        {
            return ToFloat(t, () => t.localPosition.z, v => { Vector3 p = t.localPosition; t.localPosition = new Vector3(p.x, p.y, v); }, to, d);
        }

        public static Tweener DOScale(this Transform t, Vector3 to, float d)
        {
            return ToVector3(t, () => t.localScale, v => t.localScale = v, to, d);
        }

        public static Tweener DOScale(this Transform t, float to, float d)
        {
            return t.DOScale(new Vector3(to, to, to), d);
        }

        public static Tweener DORotate(this Transform t, Vector3 to, float d)
        {
            return ToQuaternion(t, () => t.rotation, v => t.rotation = v, ScaledEuler(to, 1), d);
        }

        public static Tweener DOLocalRotate(this Transform t, Vector3 to, float d)
        {
            return ToQuaternion(t, () => t.localRotation, v => t.localRotation = v, ScaledEuler(to, 1), d);
        }

        public static Tweener DORotateQuaternion(this Transform t, Quaternion to, float d)
        {
            return To(t, () => t.rotation, v => t.rotation = v, to, d, Straight);
        }

        public static Tweener DOLocalRotateQuaternion(this Transform t, Quaternion to, float d)
        {
            return To(t, () => t.localRotation, v => t.localRotation = v, to, d, Straight);
        }

        /// <summary>Turns the transform to look at the world point towards (the end rotation is taken at the start).</summary>
        public static Tweener DOLookAt(this Transform t, Vector3 towards, float d)
        {
            Quaternion a = t.rotation, b = a;
            return By(t, d, () => { a = t.rotation; t.LookAt(towards); b = t.rotation; t.rotation = a; }, p => t.rotation = Quaternion.Slerp(a, b, p));
        }

        /// <summary>Moves by the offset, adding each frame's step so it combines with other moves.</summary>
        public static Tweener DOBlendableMoveBy(this Transform t, Vector3 by, float d)
        {
            float last = 0;
            return By(t, d, () => { }, p => { t.position += by * (p - last); last = p; });
        }

        public static Tweener DOBlendableRotateBy(this Transform t, Vector3 by, float d)
        {
            float last = 0;
            return By(t, d, () => { }, p => { t.rotation = Turn(by, p, last) * t.rotation; last = p; });
        }

        public static Tweener DOBlendableLocalRotateBy(this Transform t, Vector3 by, float d)
        {
            float last = 0;
            return By(t, d, () => { }, p => { t.localRotation = Turn(by, p, last) * t.localRotation; last = p; });
        }

        /// <summary>Shakes the local position by up to strength on each axis, fading out, and ends where it started.</summary>
        public static Tweener DOShakePosition(this Transform t, float d, Vector3 strength, int vibrato = 10)
        {
            Vector3 a = t.localPosition;
            return By(t, d, () => a = t.localPosition, p =>
            {
                float k = 1 - p;
                t.localPosition = a + new Vector3(Jitter() * strength.x * k, Jitter() * strength.y * k, Jitter() * strength.z * k);
            });
        }

        static float Jitter()
        {
            return (float)shake.NextDouble() * 2 - 1;
        }

        /// <summary>Swings the scale out by punch and back vibrato times, dying away, and ends where it started.</summary>
        public static Tweener DOPunchScale(this Transform t, Vector3 punch, float d, int vibrato = 10, float elasticity = 1)
        {
            Vector3 a = t.localScale;
            return By(t, d, () => a = t.localScale, p => t.localScale = a + punch * ((float)Math.Sin(Math.PI * p * vibrato) * (1 - p + p / vibrato)));
        }

        /// <summary>Pauses the running tweens of this target; returns how many.</summary>
        public static int DOPause(this Component target)
        {
            return DOTween.Pause(target);
        }

        /// <summary>Kills the running tweens of this target; returns how many.</summary>
        public static int DOKill(this Component target)
        {
            return DOTween.Kill(target);
        }

        public static Tweener DOColor(this Image i, Color to, float d)
        {
            return To(i, () => i.color, v => i.color = v, to, d, (a, b, p) => new Color(a.r + (b.r - a.r) * p, a.g + (b.g - a.g) * p, a.b + (b.b - a.b) * p, a.a + (b.a - a.a) * p));
        }

        public static Tweener DOFade(this CanvasGroup g, float to, float d)
        {
            return ToFloat(g, () => g.alpha, v => g.alpha = v, to, d);
        }

        public static Tweener DOFade(this Material m, float to, float d)
        {
            return ToFloat(m, () => m.color.a, v => { Color c = m.color; m.color = new Color(c.r, c.g, c.b, v); }, to, d);
        }

        /// <summary>Types the text out: shows the first round(p * length) characters of it.</summary>
        public static Tweener DOText(this Text x, string to, float d)
        {
            return To(x, () => x.text, v => x.text = v, to, d, (a, b, p) => b.Substring(0, (int)Math.Round(b.Length * p)));
        }
    }
}
