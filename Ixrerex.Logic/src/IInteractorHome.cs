/*
 * Declares the home screen's data operations on top of IInteractorBase: async fetches wrapped in
 * DataResponse, article updates and removal, open-article history, selected city texts, and
 * synchronous timestamp reads and writes.
 */
using Ixrerex.DataSource;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    public interface IInteractorHome : IInteractorBase
    {
        Task<DataResponse<VersionCheck>> GetVersionCheckDataAsync();
        Task<DataResponse<Article>> GetArticleDataAsync(string terc, string simc, string requestTimestamp, long displayTimestamp);
        Task<DataResponse<Article>> GetArticleDataForCleanupAsync(long cleanupTimestamp);
        long GetArticleDataTimestamp();
        long GetArticlesHomeLivetime();
        Task UpdateArticleAsync(Article article);
        Task RemoveArticleAsync(Article article);
        void UpdateOpenArticleHistory(Article article);
        Task<string> GetSelectedCitiesText();
        Task<string> GetSelectedTercText();
        Task<string> GetSelectedSimcText();
        /// <summary>
        /// The timestamp is a long, the same type that GetArticleDataTimestamp and
        /// GetArticleDataForCleanupAsync use.
        /// </summary>
        void SaveGoToBackgroundModeTimestamp(long timestamp);
        long GetGoToBackgroundModeTimestamp();
        bool IsRodoAccepted();
    }
}
