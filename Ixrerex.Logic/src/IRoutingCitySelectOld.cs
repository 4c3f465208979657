/*
 * Declares a single route, to the main screen, beyond IRoutingBase.
 */
namespace Ixrerex.Logic
{
    public interface IRoutingCitySelectOld : IRoutingBase
    {
        void GoToMainScreen();
    }
}
