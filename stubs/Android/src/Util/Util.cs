// Stand-in for Android.Util: display metrics of a 1080x1920 phone, dimension conversion, attribute sets.
using System;

namespace Android.Util
{
    public class AndroidException : Exception
    {
        public AndroidException(string message) : base(message)
        {
        }
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }

        public float Density { get; set; }
    }

    public interface IAttributeSet : Runtime.IJavaObject
    {
        /// <summary>
        /// The attribute's value; a null namespace matches any.
        /// </summary>
        string GetAttributeValue(string namespaceUri, string name);
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) =>
            unit == ComplexUnitType.Px ? value : value * metrics.Density;
    }
}
