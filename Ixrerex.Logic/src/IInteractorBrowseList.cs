/*
 * Declares the article list's data access. It covers paged article fetches filtered by terc, simc,
 * category and timestamp, recording opened articles, updating an article, and text for the current
 * selection.
 */
using Ixrerex.DataSource;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    public interface IInteractorBrowseList : IInteractorBase
    {
        Task<DataResponse<Article>> GetArticlesDataAsync(string terc, string simc, Category category, long timestamp, int page);

        void UpdateOpenArticleHistory(Article article);

        void UpdateArticle(Article article);

        Task<string> GetSelectedCitiesText();

        Task<string> GetSelectedTercText();

        Task<string> GetSelectedSimcText();
    }
}
