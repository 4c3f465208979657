/*
 * Declares one route, to the city select screen, beyond IRoutingBase.
 */
namespace Ixrerex.Logic
{
    public interface IRoutingCitySearch : IRoutingBase
    {
        void GoToCitySelectScreen();
    }
}
