/*
 * Draws one article bar slot as an opaque white fill with a pill-shaped transparent hole cut
 * through it, inset 2 dp from each side, leaving white around the pill's rounded ends and at the
 * sides.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

using Color = Android.Graphics.Color;

namespace Ixrerex.Droid
{
    /**
     * White background with a transparent rounded cut-out for a single article bar.
     */
    public class ArticleHomeIndicatorBackground : View
    {
        private Color _paintColor = Color.ParseColor("#FFFFFFFF");
        private Paint _paint;
        private int _margin;

        #region Constructors

        public ArticleHomeIndicatorBackground(Context context) : base(context)
        {
            InitView();
        }

        public ArticleHomeIndicatorBackground(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitView();
        }

        public ArticleHomeIndicatorBackground(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitView();
        }

        public ArticleHomeIndicatorBackground(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            InitView();
        }

        protected ArticleHomeIndicatorBackground(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #endregion
        #region Utils

        private void InitView()
        {
            // SetWillNotDraw(false) makes the view run OnDraw. The hardware layer lets the Clear
            // transfer mode erase pixels only within this view's own layer rather than through to
            // what lies beneath.
            SetWillNotDraw(false);
            SetLayerType(LayerType.Hardware, null);

            _paint = new Paint();
            // Clear mode makes every pixel the paint covers fully transparent, whatever the
            // paint's color.
            _paint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.Clear));
            _paint.AntiAlias = true;
            _margin = UtilsDimensions.ConvertDpToPixels(Resources, 2);
        }

        #endregion

        #region Events

        protected override void OnDraw(Canvas canvas)
        {
            canvas.DrawColor(_paintColor);
            // The corner radius is half the height, so the ends are semicircles: a 24 px tall bar
            // gets 12 px corners.
            canvas.DrawRoundRect(_margin, 0, canvas.Width - _margin, canvas.Height, canvas.Height / 2, canvas.Height / 2, _paint);
        }

        #endregion
    }
}
