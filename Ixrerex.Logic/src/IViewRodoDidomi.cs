/*
 * Marker interface for the IViewRodoDidomi view, adding no members.
 */
namespace Ixrerex.Logic
{
    public interface IViewRodoDidomi : IViewBase
    {
    }
}
