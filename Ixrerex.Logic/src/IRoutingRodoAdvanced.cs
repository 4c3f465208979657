/*
 * Declares closing the screen and opening a mail app with an address and title.
 */
namespace Ixrerex.Logic
{
    public interface IRoutingRodoAdvanced : IRoutingBase
    {
        void CloseScreen();
        void OpenMailApp(string email, string title);
    }
}
