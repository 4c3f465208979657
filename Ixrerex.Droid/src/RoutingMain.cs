using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    /// <summary>
    /// The tabs move inside the screen, so nothing is routed from here.
    /// </summary>
    public class RoutingMain : RoutingBase<IViewMain>, IRoutingMain
    {
        public RoutingMain(Android.App.Activity activity) : base(activity) { }
    }
}
