/*
 * Declares the two members that the presenter interfaces extend: view refresh and page-view
 * statistics.
 */
namespace Ixrerex.Logic
{
    public interface IPresenterBase
    {
        void UpdateView();
        void SendPageViewStats();
    }
}
