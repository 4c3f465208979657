/*
 * Marker interface for the app update interactor, adding nothing to IInteractorBase.
 */
namespace Ixrerex.Logic
{
    public interface IInteractorAppUpdate : IInteractorBase
    {
    }
}
