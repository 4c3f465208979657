using Android.Content.Res;
using Android.Util;

namespace Ixrerex.Droid
{
    public class UtilsDimensions
    {

        /**
         * Converts dp into pixels using proper screen density.
         */
        public static int ConvertDpToPixels(Resources resources, int dp)
        {
            return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, resources.DisplayMetrics);
        }
    }
}
