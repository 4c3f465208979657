/*
 * Declares only a Rodo acceptance read beyond what IInteractorBase supplies.
 */
namespace Ixrerex.Logic
{
    public interface IInteractorWebView : IInteractorBase
    {
        bool IsRodoAccepted();
    }
}
