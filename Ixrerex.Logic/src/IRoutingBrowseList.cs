/*
 * Marker interface for the browse list routing, adding no members.
 */
namespace Ixrerex.Logic
{
    public interface IRoutingBrowseList : IRoutingBase
    {
    }
}
