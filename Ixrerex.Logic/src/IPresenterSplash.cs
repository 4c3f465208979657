/*
 * Splash presenter interface, adding nothing to IPresenterBase.
 */
namespace Ixrerex.Logic
{
    public interface IPresenterSplash : IPresenterBase
    {
    }
}
