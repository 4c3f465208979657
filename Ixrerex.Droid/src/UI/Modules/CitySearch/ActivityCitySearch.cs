/*
 * Runs the city search screen: CreateModule builds the routing, interactor and presenter;
 * SetupComponents looks up the views and wires their handlers; and the IViewCitySearch methods let
 * the presenter push list data, the counter and visibility states back in. Typing sends each
 * phrase both to the presenter and to the adapter for highlighting. Tapping an unselected city
 * starts an overlay animation that flies a copy of the row to the counter; meanwhile
 * _lockUserInteractions blocks the clear, location and item taps and the list layout is frozen,
 * and only ShowListView(false) undoes that lock. The keyboard is shown on setup and resume and
 * hidden on pause and destroy. Most presenter-facing setters post their work with RunOnUiThread,
 * while SetCounter, the localisation methods and SetSearchPhrase touch views directly.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.Content.PM;

using Ixrerex.Logic;
using Ixrerex.DataSource;
using Ixrerex.Droid.UI.Adapters;

using static Ixrerex.DataSource.Constants;
using static Ixrerex.Logic.City_Extensions;
using static Ixrerex.Droid.HelperSoftwareKeyboard;

namespace Ixrerex.Droid.UI.Modules.CitySearch
{
    /// <summary>
    /// Locked to portrait and drawn under a transparent status bar.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/ThemeTransparentStatusBar")]
    public class ActivityCitySearch : ActivityBase<IPresenterCitySearch>, IViewCitySearch
    {
        //----------------------------------------------------------
        // MARK: Variables

        EditText _editTextSearchCity = null;
        /// <summary>
        /// Kept as a field so AnimateSelectedCell can look up the on-screen view of a tapped row.
        /// </summary>
        RecyclerView.LayoutManager _layoutManagerCitySearch = null;
        RecyclerView _recyclerViewCities = null;
        /// <summary>
        /// Stays null until the first SetItemListData, which is why the text handler uses a
        /// null-conditional call.
        /// </summary>
        AdapterCitySearch _adapterCitySearch = null;
        Vibrator _vibrator = null;
        LinearLayout _errorView = null;
        LinearLayout _noConnectionView = null;
        LinearLayout _noSearchCitiesView = null;
        LinearLayout _infoView = null;
        /// <summary>
        /// The cover and the cell are overlays that AnimateSelectedCell places over the tapped row;
        /// the cell is the copy that flies to the counter.
        /// </summary>
        LinearLayout _selectedCityCover = null;
        LinearLayout _selectedCityCell = null;
        ImageView _buttonClearText = null;
        TextView _observedCount = null;
        ImageView _buttonLocation = null;
        Button _buttonRefresh = null;
        ImageButton _buttonBack = null;
        ProgressBar _userLocationLoadingIndicator = null;
        ProgressBar _locationLoadingIndicator = null;

        /// <summary>
        /// True from the start of a selection animation until ShowListView(false); while set, item,
        /// clear and location taps are ignored.
        /// </summary>
        bool _lockUserInteractions = false;

        //----------------------------------------------------------
        // MARK: Protocols

        public override int LayoutId => Resource.Layout.activityCitySearch;

        protected override IPresenterCitySearch CreateModule()
        {
            var routing = new RoutingCitySearch(this);
            // The interactor is created with no presenter, because the presenter needs the
            // interactor in its constructor.
            var interactor = new InteractorCitySearch(null, null, null, null);
            var presenter = new PresenterCitySearch(interactor, routing, this, null, null, true);

            // This closes the cycle: the back-reference is assigned once both objects exist.
            interactor.Presenter = presenter;

            return presenter;
        }

        protected override void SetupComponents()
        {
            _layoutManagerCitySearch = new LinearLayoutManager(this);

            _recyclerViewCities = FindViewById<RecyclerView>(Resource.Id.recyclerViewCities);
            _recyclerViewCities.SetLayoutManager(_layoutManagerCitySearch);

            _observedCount = FindViewById<TextView>(Resource.Id.observedCount);
            _vibrator = (Vibrator)GetSystemService(Context.VibratorService);

            _errorView = FindViewById<LinearLayout>(Resource.Id.errorView);
            _noSearchCitiesView = FindViewById<LinearLayout>(Resource.Id.noSearchCitiesView);
            _noConnectionView = FindViewById<LinearLayout>(Resource.Id.noConnectionView);
            _infoView = FindViewById<LinearLayout>(Resource.Id.infoView);

            _selectedCityCover = FindViewById<LinearLayout>(Resource.Id.selectedCityCover);
            _selectedCityCell = FindViewById<LinearLayout>(Resource.Id.selectedCityCell);

            _userLocationLoadingIndicator = FindViewById<ProgressBar>(Resource.Id.userLocationLoadingIndicator);
            _locationLoadingIndicator = FindViewById<ProgressBar>(Resource.Id.locationLoadingIndicator);

            _buttonClearText = FindViewById<ImageView>(Resource.Id.buttonClearText);
            // Clearing the Text also fires TextChanged, so the presenter gets OnChangeSearchText
            // with an empty phrase before OnClearSearchText.
            _buttonClearText.Click += (sender, e) =>
            {
                if (_lockUserInteractions) return;
                _editTextSearchCity.Text = "";
                Presenter.OnClearSearchText();
            };

            _editTextSearchCity = FindViewById<EditText>(Resource.Id.editTextSearchCity);
            _editTextSearchCity.ShowKeyboard();
            _editTextSearchCity.TextChanged += (sender, e) =>
            {
                string phrase = e.Text.ToString();
                // The clear button is visible only when there is text to clear.
                _buttonClearText.Visibility = phrase != "" ? ViewStates.Visible : ViewStates.Gone;
                Presenter.OnChangeSearchText(phrase);
                // Text typed before the first data arrives has no adapter to reach yet.
                _adapterCitySearch?.ChangeSearchPhrase(phrase);
            };

            _buttonLocation = FindViewById<ImageView>(Resource.Id.buttonLocation);
            _buttonLocation.Click += (sender, e) =>
            {
                if (_lockUserInteractions) return;
                Presenter.OnLocalisationButtonClick();
            };

            _buttonRefresh = FindViewById<Button>(Resource.Id.buttonRefresh);
            // Refresh and back are not gated by _lockUserInteractions, so they work during a
            // selection animation.
            _buttonRefresh.Click += (sender, e) =>
            {
                Presenter.OnRefreshButtonClick();
            };

            _buttonBack = FindViewById<ImageButton>(Resource.Id.buttonBack);
            _buttonBack.Click += (sender, e) =>
            {
                Presenter.OnButtonBackClick();
            };
        }

        protected override void SetupLogic()
        {
            Presenter.SendPageViewStats();
        }

        protected override void OnPause()
        {
            // The keyboard is hidden before the base call and shown again after base.OnResume, so
            // it follows the screen in and out of the foreground.
            _editTextSearchCity.HideKeyboard();
            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
            _editTextSearchCity.ShowKeyboard();
        }

        protected override void OnDestroy()
        {
            _editTextSearchCity.HideKeyboard();
            base.OnDestroy();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Plugin.Permissions needs the results forwarded so that its pending permission
            // requests can complete.
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnBackPressed()
        {
            // The base OnBackPressed is not called, so the presenter alone decides what back does.
            Presenter.OnButtonBackClick();
        }

        //----------------------------------------------------------
        // MARK: IViewCitySearch

        public void SetSectionListData(IList<SectionListData> data)
        {
            // not used
        }

        /// <summary>
        /// Called by the adapter when a checkbox is tapped, with the row's position.
        /// </summary>
        public void OnItemListSelect(ItemListData item, int position = -1)
        {
            if (_lockUserInteractions) return;
            VibrateOnOnClick();

            var city = item.Data as City;
            // IsSelected is read before the presenter is told, so true here means the tap
            // deselects the city: the presenter is told at once, the row is rebound and the
            // counter pulses without the fly-out animation.
            if (city.IsSelected)
            {
                Presenter.OnItemListSelect(item);
                _adapterCitySearch.NotifyItemChanged(position);
                CounterAnimation();
            }
            else
            {
                AnimateSelectedCell(item, position);
            }
        }

        public void SetCounter(int count)
        {
            _observedCount.Text = count.ToString();
        }

        public void SetItemListData(IList<ItemListData> data)
        {
            // The first call creates the adapter and attaches it to the list; later calls swap the
            // data and jump back to the top.
            RunOnUiThread(() =>
            {
                if (_adapterCitySearch is null)
                {
                    _adapterCitySearch = new AdapterCitySearch(data, this);
                    _recyclerViewCities.SetAdapter(_adapterCitySearch);
                }
                else
                {
                    _adapterCitySearch.SetData(data);
                    _recyclerViewCities.ScrollToPosition(0);
                }
            });
        }

        public void SetSearchPhrase(string phrase)
        {
            _editTextSearchCity.Text = phrase;
        }

        public void ShowErrorView(bool visible)
        {
            RunOnUiThread(() =>
            {
                _errorView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            });
        }

        public void ShowInfoView(bool visible)
        {
            RunOnUiThread(() =>
            {
                _infoView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            });
        }

        public void ShowListView(bool visible)
        {
            RunOnUiThread(() =>
            {
                _recyclerViewCities.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
                // Hiding the list while locked hides the cover, unfreezes the layout and clears
                // the lock; no other code in this class resets _lockUserInteractions.
                if (!visible && _lockUserInteractions)
                {
                    _selectedCityCover.Visibility = ViewStates.Gone;
                    _lockUserInteractions = false;
                    _recyclerViewCities.LayoutFrozen = false;
                }
            });
        }

        public void ShowLoading(bool isLoading)
        {
            RunOnUiThread(() =>
            {
                _locationLoadingIndicator.Visibility = isLoading ? ViewStates.Visible : ViewStates.Gone;
            });
        }

        public void ShowLoadingLocalisation(bool isLoading)
        {
            // The location button and its spinner swap places, so exactly one of them is visible.
            _buttonLocation.Visibility = isLoading ? ViewStates.Gone : ViewStates.Visible;
            _userLocationLoadingIndicator.Visibility = isLoading ? ViewStates.Visible : ViewStates.Gone;
        }

        public void ShowLocalisationErrorMessage()
        {
            Toast.MakeText(this, Logic.Constants.LocalisationErrorMessage, ToastLength.Short).Show();
        }

        public void ShowLocalisationStatus(bool status)
        {
            if (status)
            {
                _buttonLocation.SetImageResource(Resource.Drawable.ic_location_on);
                // Enabled status shows the on icon tinted with the same blue used for search
                // highlights; disabled removes the tint.
                _buttonLocation.SetColorFilter(Color.Rgb(18, 135, 255));
            }
            else
            {
                _buttonLocation.SetImageResource(Resource.Drawable.ic_location_off);
                _buttonLocation.ClearColorFilter();
            }
        }

        public void ShowNoConnectionView(bool visible)
        {
            RunOnUiThread(() =>
            {
                _noConnectionView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            });
        }

        public void ShowNoResultsView(bool visible)
        {
            RunOnUiThread(() =>
            {
                _noSearchCitiesView.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            });
        }

        public void OnRefreshButtonClick()
        {
            // not used
        }

        public void OnSearchBarClick()
        {
            // not used
        }

        public void OpenAppLocalisationSettings()
        {
            // not used
        }

        //----------------------------------------------------------
        // MARK: Helpers

        void VibrateOnOnClick()
        {
            // A 50 ms pulse, skipped on devices without a vibrator.
            if (_vibrator.HasVibrator)
            {
                _vibrator.Vibrate(50);
            }
        }

        void AnimateSelectedCell(ItemListData item, int position)
        {
            // The lock and the frozen layout keep the tapped row and its offsets fixed while the
            // overlay copies its position.
            _lockUserInteractions = true;
            _recyclerViewCities.LayoutFrozen = true;
            var city = item.Data as City;
            // The tapped row is looked up by position among the laid-out views, so it must be on
            // screen.
            var originalCell = _layoutManagerCitySearch.FindViewByPosition(position);

            // The overlays sit in the parent's coordinates: list top plus row top; for example, a
            // list at 200 and a row at 150 put them at Y 350.
            _selectedCityCover.SetY(_recyclerViewCities.Top + originalCell.Top);
            var coverLayoutParameters = _selectedCityCover.LayoutParameters;
            coverLayoutParameters.Height = originalCell.Height;
            _selectedCityCover.LayoutParameters = coverLayoutParameters;
            _selectedCityCover.Visibility = ViewStates.Visible;

            _selectedCityCell.SetY(_recyclerViewCities.Top + originalCell.Top);
            var cellLayoutParameters = _selectedCityCell.LayoutParameters;
            cellLayoutParameters.Height = originalCell.Height;
            _selectedCityCell.LayoutParameters = coverLayoutParameters;
            _selectedCityCell.Visibility = ViewStates.Visible;

            // The overlay cell is filled with the tapped city and already shown as checked.
            var itemTitle = _selectedCityCell.FindViewById(Resource.Id.itemTitle) as TextView;
            itemTitle.Text = city.Name;

            var itemSubtitle = _selectedCityCell.FindViewById(Resource.Id.itemSubtitle) as TextView;
            itemSubtitle.Text = city.GetCityTercDescription();

            var itemCheckbox = _selectedCityCell.FindViewById(Resource.Id.itemCheckbox) as CheckBox;
            itemCheckbox.Checked = true;
            itemCheckbox.SetBackgroundResource(Resource.Drawable.ic_city_selected);

            // Because TranslationX/Y replace the offset that SetY set, the shrinking cell ends
            // with its vertical center on the counter's center; for example, counter Top 40 and
            // Height 60 with cell Top 0 and Height 120 gives dy = 40 + 30 - 60 = 10.
            var dx = _observedCount.Left + (_observedCount.Width / 4f) - _selectedCityCell.Width / 2f;
            var dy = _observedCount.Top + (_observedCount.Height / 2f) - (_selectedCityCell.Top + _selectedCityCell.Height / 2f);

            // The presenter is told before the animation starts, so list and counter updates run
            // while it plays.
            Presenter.OnItemListSelect(item);

            // The cell grows 5% in 100 ms, then the counter pulses while the cell shrinks and
            // flies to it in 300 ms; finally it is hidden and reset to scale 1 and no translation,
            // so it is ready for the next selection.
            _selectedCityCell.Animate()
                .ScaleX(1.05f)
                .ScaleY(1.05f)
                .SetDuration(100)
                .WithEndAction(new Java.Lang.Runnable(() =>
                {
                    CounterAnimation();

                    _selectedCityCell.Animate()
                    .ScaleX(0.01f)
                    .ScaleY(0.05f)
                    .TranslationX(dx)
                    .TranslationY(dy)
                    .SetDuration(300)
                    .WithEndAction(new Java.Lang.Runnable(() =>
                    {
                        _selectedCityCell.Visibility = ViewStates.Gone;
                        _selectedCityCell.Animate()
                        .ScaleX(1f)
                        .ScaleY(1f)
                        .TranslationX(0)
                        .TranslationY(0)
                        .SetDuration(0);
                    }));
                }));
        }

        /// <summary>
        /// The counter grows to 1.5 times its size in 250 ms and then returns to normal size in 150
        /// ms.
        /// </summary>
        void CounterAnimation()
        {
            _observedCount.Animate()
                .ScaleX(1.5f)
                .ScaleY(1.5f)
                .SetDuration(250)
                .WithEndAction(new Java.Lang.Runnable(() =>
                {
                    _observedCount.Animate()
                    .ScaleX(1f)
                    .ScaleY(1f)
                    .SetDuration(150);
                }));
        }
    }
}
