/*
 * Marker interface for the main screen's routing, adding no members.
 */
namespace Ixrerex.Logic
{
    public interface IRoutingMain : IRoutingBase
    {
    }
}
