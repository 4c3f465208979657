/*
 * Screen where the user picks cities from a list and confirms the choice. CreateModule wires
 * routing, interactor and presenter, and every button, back press and list tap is passed on to the
 * presenter. The presenter pushes state back through SetItemListData, ShowListView and
 * ShowSubmitButton. Leaving by submit or back needs the presenter to report at least one selected
 * city. Otherwise submit does nothing and back shows a warning dialog.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using Ixrerex.DataSource;
using Ixrerex.Logic;
using System.Collections.Generic;
using Ixrerex.Droid.UI.Adapters;

namespace Ixrerex.Droid
{
    [Activity(Theme = "@style/ThemeTransparentStatusBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ActivityCitySelect : ActivityBase<IPresenterCitySelect>, IViewCitySelect
    {
        private RecyclerView _recyclerViewCities;
        private AdapterCitySelect _adapterCitySelect;
        private RecyclerView.LayoutManager _layoutManagerCities;
        private Vibrator _vibrator;
        private LinearLayout _buttonSubmit;
        private TextView _buttonAdd;

        public override int LayoutId => Resource.Layout.layout_activity_city_select;

        /// <summary>
        /// Presenter and interactor refer to each other, so the presenter is built with the
        /// interactor and then assigned back into it. This must happen before the interactor
        /// reports anything.
        /// </summary>
        protected override IPresenterCitySelect CreateModule()
        {
            var routing = new RoutingCitySelect(this);
            var interactor = new InteractorCitySelect(null, null, null, null, null);
            var presenter = new PresenterCitySelect(interactor, routing, this, true);
            interactor.Presenter = presenter;
            return presenter;
        }

        protected override void SetupComponents()
        {
            _layoutManagerCities = new LinearLayoutManager(this);
            _recyclerViewCities = FindViewById<RecyclerView>(Resource.Id.activity_city_select_list);
            _recyclerViewCities.SetLayoutManager(_layoutManagerCities);
            // Fetched once here; VibrateOnOnClick uses it for tap feedback on list items.
            _vibrator = (Vibrator)GetSystemService(VibratorService);
            _buttonSubmit = FindViewById<LinearLayout>(Resource.Id.activity_city_select_button_submit);

            // With no city selected the tap is ignored silently, unlike the back button, which
            // shows a dialog.
            _buttonSubmit.Click += (sender, e) =>
            {
                if (Presenter.IsAnyCitySelected())
                {
                    Presenter.OnSubmitButtonClick();
                }
            };



            _buttonAdd = FindViewById<TextView>(Resource.Id.activity_city_select_button_add);
            _buttonAdd.Click += (sender, e) =>
            {
                Presenter.OnAddButtonClick();
            };
        }

        protected override void SetupLogic()
        {
            Presenter.SendPageViewStats();
        }



        /// <summary>
        /// The base implementation is never called, so back never finishes the activity directly;
        /// leaving goes only through the presenter's submit path.
        /// </summary>
        public override void OnBackPressed()
		{
            if (Presenter.IsAnyCitySelected())
            {
                Presenter.OnSubmitButtonClick();
            }
            else   //if not ask the user
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                AlertDialog alert = builder.Create();
                alert.SetTitle($"Uwaga!");
                alert.SetMessage("Nie wybrałeś żadnej miejscowości.");
                // The OK handler is empty, so the button only closes the dialog and the user stays
                // on this screen.
                alert.SetButton("OK", (c, ev) => {});
                alert.Show();
            }
        }

        public void OnItemListSelect(ItemListData item)
        {
            VibrateOnOnClick();
            Presenter.OnItemListSelect(item);
        }

        public void OnResetButtonClick()
        {
            Presenter.OnResetButtonClick();
        }

        public void SetSectionListData(IList<SectionListData> data)
        {
        }

        /// <summary>
        /// The adapter is created on the first data push and attached to the list; later pushes
        /// hand the new list to the same adapter instead of replacing it.
        /// </summary>
        public void SetItemListData(IList<ItemListData> data)
        {
            if (_adapterCitySelect == null)
            {
                _adapterCitySelect = new AdapterCitySelect(data, this);
                _recyclerViewCities.SetAdapter(_adapterCitySelect);
            }
            else
            {
                _adapterCitySelect.SetData(data);
            }
        }

        public void ShowListView(bool visible)
        {
            _recyclerViewCities.Visibility = visible ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
        }

        public void ShowSubmitButton(bool visible)
        {
            _buttonSubmit.Visibility = visible ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
        }

        private void VibrateOnOnClick()
        {
            if (_vibrator.HasVibrator)
            {
                // A 50 ms pulse, skipped on devices that report no vibrator hardware.
                _vibrator.Vibrate(50);
            }
        }
    }
}
