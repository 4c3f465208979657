/*
 * Declares one route, opening the app market at a URL passed as a string.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IRoutingAppUpdate : IRoutingBase
    {
        void OpenAppMarket(string appMarketUrl);
    }
}
