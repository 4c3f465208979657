/*
 * Reports network connectivity through the Connectivity plugin's CrossConnectivity.Current.
 */
using Plugin.Connectivity;

namespace Ixrerex.DataSource
{
    public class HelperConnection : IHelperConnection
    {
        public bool IsConnected() => CrossConnectivity.Current.IsConnected;
    }
}
