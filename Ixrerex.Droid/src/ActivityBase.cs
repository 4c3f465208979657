using Android.OS;
using Android.Support.V7.App;
using Ixrerex.DataSource;
using Ixrerex.Logic;
using Java.Interop;

namespace Ixrerex.Droid
{
    /// <summary>
    /// A screen of one VIPER module: shows its layout, builds the module, sets up its views and logic, then lets
    /// the presenter fill the view.
    /// </summary>
    public abstract class ActivityBase<T> : AppCompatActivity where T : IPresenterBase
    {
        public abstract int LayoutId { get; }

        public T Presenter { get; private set; }

        /// <summary>
        /// Builds the routing, interactor and presenter of the screen.
        /// </summary>
        protected abstract T CreateModule();

        /// <summary>
        /// Finds the views and wires their events; the presenter already exists.
        /// </summary>
        protected abstract void SetupComponents();

        protected abstract void SetupLogic();

        /// <summary>
        /// The UI tests' backdoor: swaps in the sample data sources named by the parameter for the screens that follow.
        /// Every screen has it, the launcher first, so a test reaches it on whichever screen is shown.
        /// </summary>
        [Export("SetBackdoorParam")]
        public void SetBackdoorParam(string param)
        {
            BackdoorManager.SetBackdoorParam(param);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(LayoutId);
            Presenter = CreateModule();
            SetupComponents();
            SetupLogic();
            Presenter.UpdateView();
        }
    }
}
