/*
 * Declares setting and reading the Rodo text and setting the acceptance flag.
 */
namespace Ixrerex.Logic
{
    public interface IViewRodoAdvanced : IViewBase
    {
        void SetRodoText(string tekst);
        void SetRodoAccepted(bool accepted);
        string GetRodoText();
    }
}
