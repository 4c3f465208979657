/*
 * Declares setting, reading and showing or hiding the Rodo text.
 */
namespace Ixrerex.Logic
{
    public interface IViewRodo : IViewBase
    {
        void SetRodoText(string text);
        string GetRodoText();
        void ShowRodoText(bool visible);
    }
}
