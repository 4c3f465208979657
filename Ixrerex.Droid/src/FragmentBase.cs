using Android.OS;
using Android.Views;
using Ixrerex.Logic;
using Fragment = Android.Support.V4.App.Fragment;

namespace Ixrerex.Droid
{
    /// <summary>
    /// A part of a screen with its own VIPER module: inflates its layout, builds the module and sets up its views;
    /// the presenter fills the view once it is created.
    /// </summary>
    public abstract class FragmentBase<T> : Fragment where T : IPresenterBase
    {
        public abstract int LayoutId { get; }

        public T Presenter { get; private set; }

        public View FragmentView { get; private set; }

        private bool _pageViewPending;

        protected abstract T CreateModule();

        protected abstract void SetupComponents();

        protected abstract void SetupLogic();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            FragmentView = inflater.Inflate(LayoutId, container, false);
            Presenter = CreateModule();
            SetupComponents();
            SetupLogic();
            return FragmentView;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            Presenter.UpdateView();
            if (_pageViewPending)
            {
                _pageViewPending = false;
                Presenter.SendPageViewStats();
            }
        }

        /// <summary>
        /// The screen shows this fragment as its tab: the presenter reports the page view, or, while the fragment is
        /// not created yet, once it is. A tab already shown reports nothing.
        /// </summary>
        public void OnShownAsTab()
        {
            if (!IsAdded)
            {
                _pageViewPending = true;
            }
            else if (IsHidden)
            {
                Presenter.SendPageViewStats();
            }
        }
    }
}
