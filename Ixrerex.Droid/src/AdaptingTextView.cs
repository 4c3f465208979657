using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace Ixrerex.Droid
{
    /**
     * Auto-adapt TextView content line amount
     */
    public class AdaptingTextView : TextView
    {
        #region Constructors

        public AdaptingTextView(Context context) : base(context)
        {
        }

        public AdaptingTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public AdaptingTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public AdaptingTextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected AdaptingTextView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #endregion
        #region Protected

        /// <summary>
        /// The number of lines is derived from the height it was given. For example, 100 px with a
        /// 24 px line height gives 4 lines.
        /// </summary>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            int lines = h / LineHeight;

            if (lines > 0)
            {
                SetLines(lines);
                this.Visibility = ViewStates.Visible;
            }
            else
            {
                // When not even one line fits, the view is hidden instead of showing clipped text.
                // It keeps its space in the layout and shows again once a line fits.
                this.Visibility = ViewStates.Invisible;
            }
        }

        #endregion
    }
}
