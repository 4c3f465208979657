/*
 * Declares one route, closing the web view, beyond IRoutingBase.
 */
namespace Ixrerex.Logic
{
    public interface IRoutingWebView : IRoutingBase
    {
        void CloseWebView();
    }
}
