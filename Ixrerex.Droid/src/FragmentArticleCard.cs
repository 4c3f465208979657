/*
 * Shows one article as a card: title, lead, a coloured relative time, the article and service
 * images, and indicators for gallery, video and unread state. A touch handler plays press and
 * release animations on the card. A touch that lifts within a set distance of where it went down
 * hides the unread indicator and passes the article to the home view. NewInstance builds the card
 * and supplies a default image loader when none is given. UpdateView refreshes only the unread
 * indicator.
 */
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Square.Picasso;
using Ixrerex.Logic;
using Ixrerex.DataSource;
using Android.OS;
using Android.Graphics;
using System;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Animation;
using Android.Content;
using Android.Text;
using Android.Support.V4.Text;
using Android.Support.V4.Content.Res;
using Java.Text;
using Java.Util;
using Android.Views.Animations;
using Android.Support.V7.Content;

namespace Ixrerex.Droid
{
    public class FragmentArticleCard : Fragment
    {
        /// <summary>
        /// Largest distance in pixels, on either axis, between touch down and touch up that still
        /// counts as a click.
        /// </summary>
        const float CLICK_RANGE_TRESHOLD = 200f;
        IViewHome _viewHome;
        IHelperImageLoader _imageLoader;
        View _view;
        Article _article;
        TextView _newIndicator;
        LinearLayout _newIndicatorWrapper;
        /// <summary>
        /// Position of the last down event, kept until the finger lifts so the two points can be
        /// compared.
        /// </summary>
        float _lastTouchX;
        float _lastTouchY;

        public static FragmentArticleCard NewInstance(Article article, IViewHome viewHome, IHelperImageLoader loader = null)
        {
            // Without a loader argument, each card gets its own new HelperImageLoader.
            return new FragmentArticleCard { _article = article, _viewHome = viewHome, _imageLoader = loader ?? new HelperImageLoader() };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.componentArticle, container, false);

            var imageView = _view.FindViewById(Resource.Id.articleImage) as ImageView;
            var logoImageView = _view.FindViewById(Resource.Id.logoImage) as ImageView;
            var textTitle = _view.FindViewById(Resource.Id.textTitle) as TextView;
            var textLead = _view.FindViewById(Resource.Id.textLead) as TextView;
            var textTime = _view.FindViewById(Resource.Id.textTime) as TextView;
            var videoIndicator = _view.FindViewById<ImageView>(Resource.Id.indicatorVideo);
            var galleryIndicator = _view.FindViewById<ImageView>(Resource.Id.indicatorGallery);

            _newIndicator = _view.FindViewById(Resource.Id.indicatorNews) as TextView;
            _newIndicatorWrapper = _view.FindViewById(Resource.Id.indicatorNewsWrapper) as LinearLayout;

            // With no article, the inflated layout is returned with its default contents and no
            // touch handler.
            if (_article != null)
            {
                textTitle.Text = _article.GetProperTitle();
                textLead.Text = _article.Lead;

                // From Android N on, FromHtml takes a mode flag and legacy mode is used. Older
                // versions use the one-argument form and turn the result into plain text, which
                // drops the font colour span.
                if (Build.VERSION.SdkInt >= Build.VERSION_CODES.N)
                {
                    textTime.SetText(Android.Text.Html.FromHtml(GetProperPublishTimeFromArticle(_article), FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                } else
                {
                    textTime.Text = Android.Text.Html.FromHtml(GetProperPublishTimeFromArticle(_article)).ToString();
                }

                _imageLoader.LoadImage(imageView, _article.ImageUrl);
                _imageLoader.LoadImage(logoImageView, _article.ServiceLogoUrl);

                galleryIndicator.Visibility = _article.IsGallery() ? ViewStates.Visible : ViewStates.Gone;
                videoIndicator.Visibility = _article.IsVideo() ? ViewStates.Visible : ViewStates.Gone;
                // The unread indicator stays visible until the article is marked as read.
                _newIndicator.Visibility = _article.IsMarkedAsReaded ? ViewStates.Gone : ViewStates.Visible;
                _view.Touch += TouchCellArticle;
            }

            return _view;
        }

        /// <summary>
        /// A null argument keeps the current article. Only the unread indicator is refreshed;
        /// title, lead and time stay as first drawn.
        /// </summary>
        public void UpdateView(Article article)
        {
            if (article != null)
            {
                _article = article;
            }

            // The indicator is null until OnCreateView has run, so a call before that only stores
            // the article.
            if (_newIndicator != null)
            {
                _newIndicator.Visibility = _article.IsMarkedAsReaded ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        void TouchCellArticle(object sender, View.TouchEventArgs touchEventArgs)
        {
            // Both animations are loaded on every touch event, including moves, which match no
            // case below.
            Android.Views.Animations.Animation buttonAnimationDown = AnimationUtils.LoadAnimation(Context, Resource.Animation.animationCellHome);
            Android.Views.Animations.Animation buttonAnimationUp = AnimationUtils.LoadAnimation(Context, Resource.Animation.animationCellHomeRelease);

            // Masking strips the pointer index bits, so the action compares as the plain event
            // type.
            switch (touchEventArgs.Event.Action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                    _lastTouchX = touchEventArgs.Event.GetX();
                    _lastTouchY = touchEventArgs.Event.GetY();
                    // Pressing starts the animationCellHomeRelease animation, and lifting or
                    // cancelling starts animationCellHome.
                    _view.StartAnimation(buttonAnimationUp);
                    break;

                case MotionEventActions.Up:
                    var isEndInClickRange = DetectClickRange(_lastTouchX, _lastTouchY, touchEventArgs.Event.GetX(), touchEventArgs.Event.GetY());
                    if (isEndInClickRange)
                    {
                        // The transition animates the wrapper as the indicator inside it
                        // disappears.
                        var transition = new LayoutTransition();
                        transition.EnableTransitionType(LayoutTransitionType.Disappearing);
                        _newIndicatorWrapper.LayoutTransition = transition;

                        _newIndicator.Visibility = ViewStates.Gone;
                        // A drag longer than the threshold on either axis only plays the animation
                        // and does not open the article.
                        _viewHome.OnArticleSelect(_article);
                    }
                    _view.StartAnimation(buttonAnimationDown);
                    break;

                // A cancel, as when a parent takes over the gesture for a swipe, restores the card
                // without selecting it.
                case MotionEventActions.Cancel:
                    _view.StartAnimation(buttonAnimationDown);
                    break;
            }
        }

        /// <summary>
        /// Example with the 200 threshold: down at (10, 10) and up at (150, 250) gives ranges of
        /// 140 and 240, and since 240 exceeds 200 the result is false. A range of exactly 200 still
        /// counts as a click.
        /// </summary>
        bool DetectClickRange(float startX, float startY, float endX, float endY)
        {
            var rangeX = Math.Abs(startX - endX);
            var rangeY = Math.Abs(startY - endY);
            return rangeX > CLICK_RANGE_TRESHOLD || rangeY > CLICK_RANGE_TRESHOLD ? false : true;
        }

        /// <summary>
        /// Builds an HTML string from a label, the age since the last edit in a coloured font, and
        /// a trailing word. The label depends on whether the edit came more than 60 seconds after
        /// publishing. Example: published 10:00, edited 10:05 and now 12:30 gives "Zaktualizowano"
        /// and an age of 2.42 hours, shown as 2 godz.
        /// </summary>
        string GetProperPublishTimeFromArticle(Article article)
        {
            // The age is counted from the edit time even when the label says the article was only
            // added.
            var differenceTimestamp = System.DateTime.Now - article.EditedTimestamp.ToDateTime();
            var publishedDateTime = article.PublishedTimestamp.ToDateTime();
            var editedDateTime = article.EditedTimestamp.ToDateTime();
            var timeBetweenPublishedAndEdited = (editedDateTime - publishedDateTime).TotalSeconds;
            // A gap of exactly 60 seconds still counts as not updated.
            bool isUpdated = timeBetweenPublishedAndEdited > 60;
            var publishedString = isUpdated ? "Zaktualizowano" : "Dodano";

            var returnString = "";
            // Whole hours are counted over days too, so 26 hours reads "26 godz.".
            // Anything under a minute, including a negative age from a future timestamp, reads "1
            // min.".
            if (differenceTimestamp.TotalHours >= 1)
            {
                returnString = $"{publishedString} <font color=\"#ff0b9d\">{(int)differenceTimestamp.TotalHours} godz.</font> temu";
            }
            else if (differenceTimestamp.Minutes < 1)
            {
                returnString = $"{publishedString} <font color=\"#ff0b9d\">1 min.</font> temu";
            }
            else
            {
                // Reached only for an age from one minute up to under an hour, so Minutes holds
                // the whole minutes, 1 to 59.
                returnString = $"{publishedString} <font color=\"#ff0b9d\">{differenceTimestamp.Minutes} min.</font> temu";
            }

            return returnString;
        }

        /// <summary>
        /// The system recreates fragments through a public no-argument constructor. A card made
        /// this way has no article, home view or loader, so OnCreateView leaves it blank.
        /// </summary>
        public FragmentArticleCard()
        {
        }
    }
}
