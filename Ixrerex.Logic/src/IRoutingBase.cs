/*
 * Empty base interface that the routing interfaces extend.
 */
namespace Ixrerex.Logic
{
    public interface IRoutingBase
    {
    }
}
