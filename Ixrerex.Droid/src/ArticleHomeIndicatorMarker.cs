/*
 * Draws the current-page marker as a pill that slides across the bar row as the pager scrolls. It
 * is a LinearLayout whose children are the background bars. It takes the left and right edges of
 * the child at the stored position and, during a swipe, blends them with the next child's edges by
 * the swipe fraction. ArticleHomeIndicator's pager listener feeds it the position and fraction
 * through OnViewPagerPageChanged.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

using Color = Android.Graphics.Color;

namespace Ixrerex.Droid
{
    /**
     * A blue marker that shows the position of the currently displayed article.
     */
    public class ArticleHomeIndicatorMarker : LinearLayout
    {
        private Color _paintColor = Color.ParseColor("#1287ff");
        private Paint _paintIndicator;

        private int _position;
        private float _positionOffset;
        private int _margin;

        #region Constructors

        public ArticleHomeIndicatorMarker(Context context) : base(context)
        {
            InitView();
        }

        public ArticleHomeIndicatorMarker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitView();
        }

        public ArticleHomeIndicatorMarker(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitView();
        }

        public ArticleHomeIndicatorMarker(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            InitView();
        }

        protected ArticleHomeIndicatorMarker(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #endregion
        #region Public

        /// <summary>
        /// OnDraw reads the child at this index, so callers check the range before calling.
        /// </summary>
        public void OnViewPagerPageChanged(int position, float positionOffset)
        {
            _position = position;
            _positionOffset = positionOffset;
            Invalidate();
        }

        #endregion
        #region Utils

        private void InitView()
        {
            // Needed because a LinearLayout skips OnDraw by default.
            SetWillNotDraw(false);

            _paintIndicator = new Paint();
            _paintIndicator.Color = _paintColor;
            _paintIndicator.AntiAlias = true;
            _margin = UtilsDimensions.ConvertDpToPixels(Resources, 2);
        }

        #endregion
        #region Events

        protected override void OnDraw(Canvas canvas)
        {
            if (ChildCount > 0)
            {
                View currentIndicator = GetChildAt(_position);
                int left = currentIndicator.Left;
                int right = currentIndicator.Right;

                // Linear blend toward the next bar. E.g. the current bar spans 100..132, the next
                // 132..164, and the fraction is 0.25: left = 0.25*132 + 0.75*100 = 108 and right =
                // 0.25*164 + 0.75*132 = 140. On the last bar there is no next one, so the marker
                // stays on it.
                if (_positionOffset > 0 && (_position < ChildCount - 1))
                {
                    View nextIndicator = GetChildAt(_position + 1);
                    left = (int)(_positionOffset * nextIndicator.Left + (1 - _positionOffset) * left);
                    right = (int)(_positionOffset * nextIndicator.Right + (1 - _positionOffset) * right);
                }

                // Inset by 2 dp on each side with a half-height radius, matching the bars beneath.
                canvas.DrawRoundRect(left + _margin, 0, right - _margin, Height, Height / 2, Height / 2, _paintIndicator);
            }
        }

        #endregion
    }
}
