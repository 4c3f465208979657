// Stand-in for Android.Graphics and Android.Animation: colours, paints and canvases that draw nothing, and
// animators that end at once.
using System;
using System.Globalization;
using Android.Views;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a = 255)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }

        public static Color Rgb(int red, int green, int blue) => new Color(red, green, blue);

        /// <summary>
        /// "#RRGGBB" or "#AARRGGBB".
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            // Android also accepts colour names such as "red"; here they throw a FormatException
            // instead of Android's IllegalArgumentException.
            var value = uint.Parse(colorString.TrimStart('#'), NumberStyles.HexNumber);
            var alpha = colorString.Length > 7 ? (int)(value >> 24) : 255;
            return new Color((int)(value >> 16) & 255, (int)(value >> 8) & 255, (int)value & 255, alpha);
        }

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public class Bitmap : Java.Lang.Object
    {
    }

    public class Canvas : Java.Lang.Object
    {
        /// <summary>
        /// Fixed size, whereas Android gives the size of the bitmap or view being drawn.
        /// </summary>
        public virtual int Width => 1080;

        public virtual int Height => 1920;

        public void DrawColor(Color color)
        {
        }

        public void DrawRoundRect(float left, float top, float right, float bottom, float rx, float ry, Paint paint)
        {
        }
    }

    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; }

        public bool AntiAlias { get; set; }

        public bool UnderlineText { get; set; }

        /// <summary>
        /// The mode is not stored; only the return value matches Android's, which returns the
        /// argument.
        /// </summary>
        public Xfermode SetXfermode(Xfermode xfermode) => xfermode;
    }

    public class Xfermode : Java.Lang.Object
    {
    }

    public class PorterDuff : Java.Lang.Object
    {
        public sealed class Mode : Java.Lang.Object
        {
            public static Mode Clear { get; } = new Mode();
        }
    }

    public class PorterDuffXfermode : Xfermode
    {
        public PorterDuffXfermode(PorterDuff.Mode mode)
        {
        }
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>Only imported by the app.</summary>
    internal static class Namespace { }
}

namespace Android.Graphics.Drawables.Shapes
{
    /// <summary>Only imported by the app.</summary>
    internal static class Namespace { }
}

namespace Android.Animation
{
    public enum LayoutTransitionType
    {
        Disappearing = 3
    }

    public class LayoutTransition : Java.Lang.Object
    {
        public void EnableTransitionType(LayoutTransitionType transitionType)
        {
        }
    }

    public class Animator : Java.Lang.Object
    {
        private IAnimatorListener _listener;

        /// <summary>
        /// Each call replaces the earlier listener, where Android keeps them all and notifies each
        /// one.
        /// </summary>
        public void AddListener(IAnimatorListener listener) => _listener = listener;

        /// <summary>
        /// Ends at once: the listener hears start, then end.
        /// </summary>
        public virtual void Start()
        {
            _listener?.OnAnimationStart(this);
            OnEnd();
            _listener?.OnAnimationEnd(this);
        }

        protected virtual void OnEnd()
        {
        }

        public interface IAnimatorListener : Runtime.IJavaObject
        {
            void OnAnimationCancel(Animator animation);

            void OnAnimationEnd(Animator animation);

            void OnAnimationRepeat(Animator animation);

            void OnAnimationStart(Animator animation);
        }
    }

    public class ValueAnimator : Animator
    {
        public const int Infinite = -1;
    }

    /// <summary>
    /// Sets the target's int property to the last value when it ends.
    /// </summary>
    public sealed class ObjectAnimator : ValueAnimator
    {
        private readonly object _target;
        private readonly string _property;
        private readonly int[] _values;

        private ObjectAnimator(object target, string property, int[] values)
        {
            _target = target;
            _property = property;
            _values = values;
        }

        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values) =>
            new ObjectAnimator(target, propertyName, values);

        protected override void OnEnd()
        {
            var property = _target.GetType().GetProperty(char.ToUpperInvariant(_property[0]) + _property.Substring(1));
            property?.SetValue(_target, _values[_values.Length - 1]);
        }
    }
}
