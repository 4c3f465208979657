/*
 * Paints one article's status as a pill-shaped bar inset 2 dp from each side, in one color when
 * read and another when not read. ArticleHomeIndicator creates one bar per article and calls
 * SetArticleReadStatus to switch colors; this bar uses the same shape as the background bar, so
 * bars of equal width line up.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

using Color = Android.Graphics.Color;

namespace Ixrerex.Droid
{
    /**
     * Simple light gray rounded bar that determines single article status bar.
     * As it acts like a status bar, it can be drawn with different colors.
     */
    public class ArticleHomeIndicatorForeground : View
    {
        private Color _notReadColor = Color.ParseColor("#4c1287ff"); 
        private Color _readColor = Color.ParseColor("#FFefefef"); 
        private Paint _paint;
        private int _margin;

        #region Constructors

        public ArticleHomeIndicatorForeground(Context context) : base(context)
        {
            InitView();
        }

        public ArticleHomeIndicatorForeground(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitView();
        }

        public ArticleHomeIndicatorForeground(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitView();
        }

        public ArticleHomeIndicatorForeground(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            InitView();
        }

        /// <summary>
        /// The JNI constructor also runs InitView, so _paint exists however the view is created.
        /// </summary>
        protected ArticleHomeIndicatorForeground(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            InitView();
        }

        #endregion
        #region Public

        /// <summary>
        /// Only swaps the paint color and requests a redraw; the new color appears on the next
        /// OnDraw.
        /// </summary>
        public void SetArticleReadStatus(bool isRead)
        {
            _paint.Color = isRead ? _readColor : _notReadColor;

            Invalidate();
        }

        #endregion
        #region Utils

        private void InitView()
        {
            SetWillNotDraw(false);
            SetLayerType(LayerType.Hardware, null);

            // The paint gets no color here; SetArticleReadStatus sets it.
            _paint = new Paint();
            _paint.AntiAlias = true;
            _margin = UtilsDimensions.ConvertDpToPixels(Resources, 2);
        }

        #endregion

        #region Events

        protected override void OnDraw(Canvas canvas)
        {
            // The radius is half the height, giving semicircular ends, and the bar is inset by
            // _margin on each side.
            canvas.DrawRoundRect(_margin, 0, canvas.Width - _margin, canvas.Height, canvas.Height / 2, canvas.Height / 2, _paint);
        }

        #endregion
    }
}
