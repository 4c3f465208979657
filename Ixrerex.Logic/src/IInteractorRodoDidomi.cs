/*
 * Marker interface for the IInteractorRodoDidomi interactor, with no members.
 */
namespace Ixrerex.Logic
{
    public interface IInteractorRodoDidomi : IInteractorBase
    {
    }
}
