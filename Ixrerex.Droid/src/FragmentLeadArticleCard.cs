/*
 * Shows the lead card of the home pager. The card has a title, a settings button that reports to
 * the home view, and a hint animation on a small notice circle. SetTitle replaces the title
 * without rebuilding the card. The home view comes from NewInstance, or after recreation, from the
 * parent fragment.
 */
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using System;
using Ixrerex.Logic;
using Android.Views.Animations;
using Android.Content;

namespace Ixrerex.Droid
{
    public class FragmentLeadArticleCard : Fragment
    {
        /// <summary>
        /// Stored as the root view's tag, marking the view as the lead card.
        /// </summary>
        public const int LeadCardViewId = 123455511;
        View _view;
        IViewHome _viewHome;

        string _title;
        TextView _textTitle;
        LinearLayout _buttonSettings;

        public static FragmentLeadArticleCard NewInstance(string title, IViewHome viewHome)
        {
            return new FragmentLeadArticleCard { _title = title, _viewHome = viewHome };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // Inflates through the container's context rather than the inflater passed in.
            _view = LayoutInflater.From(container.Context).Inflate(Resource.Layout.componentLeadHomeArticle, container, false);
            _view.Tag = LeadCardViewId;

            _textTitle = _view.FindViewById(Resource.Id.textTitle) as TextView;
            _textTitle.Text = _title;

            _buttonSettings = _view.FindViewById(Resource.Id.imageSettingsSetup) as LinearLayout;
            // A card the system recreated has no home view from NewInstance: it is the home
            // fragment whose pager holds the card.
            _viewHome = _viewHome ?? ParentFragment as IViewHome;
            // The listener check stops the handler from being added twice when the view is created
            // again.
            if (!_buttonSettings.HasOnClickListeners)
            {
                _buttonSettings.Click += OnButtonSettingsClick;
            }

            var newNoticeCircle = _view.FindViewById<ImageView>(Resource.Id.newNoticeCircle);
            newNoticeCircle.StartAnimation(AnimationUtils.LoadAnimation(Context, Resource.Animation.animationSmallJumpHint));

            return _view;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Removes the same handler method that was added, so no other click listener is
            // touched.
            if (_buttonSettings.HasOnClickListeners)
            {
                _buttonSettings.Click -= OnButtonSettingsClick;
            }
        }

        /// <summary>
        /// Depends on OnCreateView having run, since that is where _textTitle is found. AdapterHome
        /// calls this for its cached lead card.
        /// </summary>
        public void SetTitle(string title)
        {
            _title = title;
            _textTitle.Text = _title;
        }

        void OnButtonSettingsClick(object sender, EventArgs e)
        {
            // Fails if neither NewInstance nor the parent supplied a home view.
            _viewHome.OnSettingsButtonClick();
        }
    }
}
