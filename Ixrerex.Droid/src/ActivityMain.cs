/*
 * Main screen holding two tab fragments in one container. Both are added once at setup and then
 * only shown or hidden, so each keeps its state across switches. Both fragments get the same
 * presenter. Tab taps go to that presenter, and ShowHomeView and ShowBrowseView are the view side
 * that switches the visible fragment. The activity also shows the new-articles badge and stores
 * the current tab as an int in the default shared preferences.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Preferences;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Ixrerex.DataSource;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    /// <summary>
    /// Hosts the Home ("Najnowsze") and Browse ("Przeglądaj") tabs; the tab in use is kept in the shared
    /// preferences while the reader changes towns.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/ThemeTransparentStatusBar")]
    public class ActivityMain : ActivityBase<IPresenterMain>, IViewMain
    {
        public override int LayoutId => Resource.Layout.activity_main;

        /// <summary>
        /// FragmentHome disables the Home item while its loader shows.
        /// </summary>
        internal BottomNavigationView _navigationView;

        private TextView _newArticlesCount;
        private FragmentHome _fragmentHome;
        private FragmentBrowse _fragmentBrowse;
        private ISharedPreferences _sharedPreferences;

        protected override IPresenterMain CreateModule()
        {
            var routing = new RoutingMain(this);
            var interactor = new InteractorMain();
            var presenter = new PresenterMain(interactor, routing, this);
            interactor.Presenter = presenter;
            // The preferences are only fetched here, so the tab state methods below rely on
            // CreateModule having run.
            _sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(this);
            return presenter;
        }

        protected override void SetupComponents()
        {
            _newArticlesCount = FindViewById<TextView>(Resource.Id.main_new_articles_count);
            _navigationView = FindViewById<BottomNavigationView>(Resource.Id.main_navigation);
            _navigationView.NavigationItemSelected += (sender, e) =>
            {
                // Any item other than Home is treated as the Browse tab.
                if (e.Item.ItemId == Resource.Id.navigation_home)
                {
                    Presenter.OnHomeTabButtonClick();
                }
                else
                {
                    Presenter.OnBrowseTabButtonClick();
                }
            };

            _fragmentHome = FragmentHome.NewInstance(Presenter);
            _fragmentBrowse = FragmentBrowse.NewInstance(Presenter);
            // Both fragments share the container with Browse hidden, so Home is the first tab
            // seen. Later switches only toggle visibility.
            SupportFragmentManager.BeginTransaction()
                .Add(Resource.Id.main_container, _fragmentHome)
                .Add(Resource.Id.main_container, _fragmentBrowse)
                .Hide(_fragmentBrowse)
                .Commit();
        }

        protected override void SetupLogic()
        {
            Presenter.SendPageViewStats();
        }

        public void ShowHomeView()
        {
            // Keeps the bottom bar in step when the switch is started from code rather than by a
            // tap.
            _navigationView.SelectedItemId = Resource.Id.navigation_home;
            SupportFragmentManager.BeginTransaction().Show(_fragmentHome).Hide(_fragmentBrowse).Commit();
            // Commit is only queued at this point. This call tells the fragment that it is now the
            // visible tab.
            _fragmentHome.OnShownAsTab();
        }

        public void ShowBrowseView()
        {
            _navigationView.SelectedItemId = Resource.Id.navigation_browse;
            SupportFragmentManager.BeginTransaction().Show(_fragmentBrowse).Hide(_fragmentHome).Commit();
            _fragmentBrowse.OnShownAsTab();
        }

        public void SetNewArticlesCount(int newArticleCount)
        {
            _newArticlesCount.Text = newArticleCount.ToString();
            // The badge hides at zero or below. For example, 3 shows "3" and 0 hides it.
            _newArticlesCount.Visibility = newArticleCount > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetAppStateCurrentTab(AppStateName key, int value)
        {
            // The key is the enum member's name as text. Commit writes synchronously.
            _sharedPreferences.Edit().PutInt(key.ToString(), value).Commit();
        }

        public int GetAppStateCurrentTab(AppStateName key)
        {
            // Returns 0 when nothing is stored, the same value seen after
            // DeleteAppStateCurrentTab.
            return _sharedPreferences.GetInt(key.ToString(), 0);
        }

        public void DeleteAppStateCurrentTab(AppStateName key)
        {
            _sharedPreferences.Edit().Remove(key.ToString()).Commit();
        }
    }
}
