/*
 * Declares back and contact handlers and OnRodoAccepted, which passes the new acceptance as a
 * bool.
 */
namespace Ixrerex.Logic
{
    public interface IPresenterRodoAdvanced : IPresenterBase
    {
        void OnBack();
        void OnRodoMasterContactClick();
        void OnRodoAccepted(bool accepted);
    }
}
