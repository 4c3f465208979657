/*
 * Empty base interface that the interactor interfaces extend.
 */
namespace Ixrerex.Logic
{
    public interface IInteractorBase
    {
    }
}
