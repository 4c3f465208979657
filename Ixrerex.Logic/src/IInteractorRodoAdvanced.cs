/*
 * Declares the same flag accessors and statistics send as IInteractorRodo, but its async check
 * asks whether any city is selected, not any non-predefined one.
 */
using System.Threading.Tasks;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IInteractorRodoAdvanced : IInteractorBase
    {
        bool IsRodoAccepted();
        void SetRodoAccepted(bool accepted);
        Task<bool> IsAnyCitySelected();
        void SetRodoAutoAccept(bool accepted);
        bool IsRodoAutoAccept();
        void SendRodoStatistics(RodoAcceptance rodoAcceptance, string uniqueId);
    }
}
