/*
 * Declares the consent screen interactor, adding no members beyond its base.
 */
namespace Ixrerex.Logic
{
    public class InteractorRodoDidomi : InteractorBase<IPresenterRodoDidomi>, IInteractorRodoDidomi
    {
        public InteractorRodoDidomi()
        {
        }        
    }
}
