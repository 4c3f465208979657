/*
 * Declares the Rodo screen's operations: synchronous reads and writes of the accepted and
 * auto-accept flags, one async city check, and a statistics send that returns nothing.
 */
using Ixrerex.DataSource;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    public interface IInteractorRodo : IInteractorBase
    {
        void SetRodoAccepted(bool accepted);
        bool IsRodoAccepted();
        Task<bool> IsAnyCityNonPredefinedSelected();
        bool IsRodoAutoAccept();
        void SetRodoAutoAccept(bool accepted);
        void SendRodoStatistics(RodoAcceptance rodoAcceptance, string uniqueId);
    }
}
