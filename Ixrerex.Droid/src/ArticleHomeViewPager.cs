/*
 * A ViewPager that lets neighbouring pages peek in at the sides, with more padding on the right
 * than the left, and acts as its own page transformer. Each page gets fixed side padding, and
 * shrinks and fades toward 0.9 as it moves away from a focus point just right of the pager's left
 * edge. A page whose tag matches the lead card id gets no left padding.
 */
using Android.Graphics;
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace Ixrerex.Droid
{
    public class ArticleHomeViewPager : ViewPager, ViewPager.IPageTransformer
    { 
        public const float MinScale = 0.9f;
        public const int PageMarginMultiplier = 3;
        private int _pageMargin;
        private float _maxScale;
        private bool _isAnimationEnabled = true;

        protected ArticleHomeViewPager(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ArticleHomeViewPager(Context context) : base(context)
        {
            InitComponent(context);
        }

        public ArticleHomeViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitComponent(context);
        }

        private void InitComponent(Context context)
        {
            this.SetClipToPadding(false);
            this.OverScrollMode = OverScrollMode.Never;
            SetPageTransformer(false, this);
            // Keeps one page on each side of the current one alive.
            OffscreenPageLimit = 1;
            _pageMargin = UtilsDimensions.ConvertDpToPixels(context.Resources, 32);
            this.SetPadding(
                UtilsDimensions.ConvertDpToPixels(this.Resources, 16), 
                UtilsDimensions.ConvertDpToPixels(this.Resources, 12), 
                UtilsDimensions.ConvertDpToPixels(this.Resources, 56), 
                UtilsDimensions.ConvertDpToPixels(this.Resources, 16)
            );
            // A negative page margin makes neighbouring pages overlap by 2 dp.
            PageMargin = -UtilsDimensions.ConvertDpToPixels(context.Resources, 2);
        }

        public void TransformPage(View page, float position)
        {
            // Focus point as a fraction of page width: a 1000 px wide pager with a 96 px margin
            // (32 dp at 3x) gives 96 / (1000 - 192) ≈ 0.119.
            float singleShownItemThreshold = (float)_pageMargin / (Width - 2 * _pageMargin);

            if (_pageMargin <= 0 || !_isAnimationEnabled)
            {
                return;
            }

            // Pages without margin/3 padding on both sides are reset to it; a tagged page is reset
            // only when its right padding differs, so a different left padding survives.
            if (PageMarginMultiplier != 0 && (page.PaddingRight != (_pageMargin / PageMarginMultiplier) || (page.PaddingLeft != (_pageMargin / PageMarginMultiplier) && page.Tag == null)))
            {
                page.SetPadding(_pageMargin / PageMarginMultiplier, 0, _pageMargin / PageMarginMultiplier, 0);
            }                

            if (_maxScale == 0f && position > 0f && position < 1f)
            {
                _maxScale = position;
            }

            // Scale and alpha fall linearly from 1 at the focus point to 0.9 one page away: at
            // distance 0.5 both are 0.95, and from 1 onward they stay at 0.9.
            var scaleProcess = Math.Abs(position - singleShownItemThreshold);
            if (scaleProcess >= 1)
            {
                page.ScaleY = MinScale;
                page.ScaleX = MinScale;
                page.Alpha = MinScale;
            }
            else
            {
                page.ScaleY = (MinScale - 1) * scaleProcess + 1;
                page.ScaleX = (MinScale - 1) * scaleProcess + 1;
                page.Alpha = (MinScale - 1) * scaleProcess + 1;
            }

            // The page tagged with the lead card id gets zero left padding, applied after the
            // general padding step above.
            if (page.Tag != null && FragmentLeadArticleCard.LeadCardViewId == (int)page.Tag && page.PaddingLeft != 0)
            {
                page.SetPadding(0, 0, _pageMargin / PageMarginMultiplier, 0);
            }
        }
    }
}
