/*
 * Holds the views of one article row and turns taps on it into selection callbacks carrying the
 * row's adapter position. Touch handling fades the row out on press and back in on release or
 * cancel. A release counts as a tap only when the finger stayed within CLICK_RANGE_THRESHOLD
 * pixels on both axes, and then the read marker is shown at once.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Java.Util;

namespace Ixrerex.Droid
{
    public class ViewHolderBrowse : RecyclerView.ViewHolder
    {
        /// <summary>
        /// The largest movement, in pixels on each axis, between press and release that still
        /// counts as a tap; a movement of exactly 200 still counts.
        /// </summary>
        private const float CLICK_RANGE_THRESHOLD = 200;

        public ImageView CellImage { get; private set; }
        public ImageView CellSourceLogo { get; private set; }
        public TextView CellTitle { get; private set; }
        public TextView CellDate { get; private set; }
        public LinearLayout CellReadMarker { get; private set; }

        private float _lastTouchX;
        private float _lastTouchY;



        public ViewHolderBrowse(View itemView, Action<int> OnArticleSelect) : base(itemView)
        {
            CellImage = itemView.FindViewById<ImageView>(Resource.Id.browse_list_cell_image_view);
            CellTitle = itemView.FindViewById<TextView>(Resource.Id.browse_list_cell_title);
            CellDate = itemView.FindViewById<TextView>(Resource.Id.browse_list_cell_date);
            CellSourceLogo = itemView.FindViewById<ImageView>(Resource.Id.browse_list_cell_source_logo);
            CellReadMarker = itemView.FindViewById<LinearLayout>(Resource.Id.browse_list_cell_read_marker);

            // Both this Click handler and the Up branch below call OnArticleSelect.
            itemView.Click += (sender, e) => OnArticleSelect(AdapterPosition);
            itemView.Touch += (sender, e) =>
            {
                var fadeIn = AnimationUtils.LoadAnimation(itemView.Context, Resource.Animation.fadein);
                var fadeOut = AnimationUtils.LoadAnimation(itemView.Context, Resource.Animation.fadeout);
                switch (e.Event.Action & MotionEventActions.Mask)
                {
                    case MotionEventActions.Down:
                        _lastTouchX = e.Event.GetX();
                        _lastTouchY = e.Event.GetY();
                        itemView.StartAnimation(fadeOut);
                        break;
                    case MotionEventActions.Up:
                        if (DetectClickRange(_lastTouchX, _lastTouchY, e.Event.GetX(), e.Event.GetY()))
                        {
                            // The marker is shown immediately, so the row looks read before the
                            // adapter binds it again.
                            CellReadMarker.Visibility = ViewStates.Visible;
                            OnArticleSelect(AdapterPosition);
                        }
                        itemView.StartAnimation(fadeIn);
                        break;
                    case MotionEventActions.Cancel:
                        itemView.StartAnimation(fadeIn);
                        break;
                }
            };
        }


        /// <summary>
        /// Example: a press at (100, 100) and a release at (250, 380) move 150 horizontally and 280
        /// vertically. Since 280 exceeds 200, this is not a tap.
        /// </summary>
        private bool DetectClickRange(float startX, float startY, float endX, float endY)
        {
            var horizontal = Math.Abs(startX - endX);
            var vertical = Math.Abs(startY - endY);

            return !(horizontal > CLICK_RANGE_THRESHOLD) && !(vertical > CLICK_RANGE_THRESHOLD);
        }
    }
}
