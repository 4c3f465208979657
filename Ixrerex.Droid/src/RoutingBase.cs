using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    /// <summary>
    /// Moves between screens on behalf of the presenter of one view.
    /// </summary>
    public abstract class RoutingBase<TView> : IRoutingBase where TView : IViewBase
    {
        public Android.App.Activity Activity { get; }

        protected RoutingBase(Android.App.Activity activity)
        {
            Activity = activity;
        }
    }
}
