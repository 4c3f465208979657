/*
 * Declares routes from city select to the main screen or to city search.
 */
namespace Ixrerex.Logic
{
    public interface IRoutingCitySelect : IRoutingBase
    {
        void GoToMainScreen();

        void GoToCitySearchScreen();
    }
}
