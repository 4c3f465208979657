/*
 * Interactor for the app update screen; it adds no members to InteractorBase. The presenter can be
 * given at construction or set later.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public sealed class InteractorAppUpdate : InteractorBase<IPresenterAppUpdate>, IInteractorAppUpdate
    {
        public InteractorAppUpdate(IHelperConnection helperConnection = null)
        {

        }

        public InteractorAppUpdate(IPresenterAppUpdate presenter, IHelperConnection helperConnection = null) : base(presenter)
        {

        }
    }
}
