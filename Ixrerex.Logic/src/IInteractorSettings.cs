/*
 * Marker interface for the settings interactor, adding no members of its own.
 */
namespace Ixrerex.Logic
{
    public interface IInteractorSettings : IInteractorBase
    {
    }
}
