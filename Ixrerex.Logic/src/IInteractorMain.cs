/*
 * Marker interface for the main screen's interactor, adding no members.
 */
namespace Ixrerex.Logic
{
    public interface IInteractorMain : IInteractorBase
    {
    }
}
