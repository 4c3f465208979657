using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    /// <summary>
    /// Home articles come from the server and are kept locally; the cards are always read from the
    /// local store, so the displayed and read marks stay.
    /// </summary>
    public class ArticleHomeMixRepository : IRepository<Article>
    {
        IRepository<Article> _localRepository = DIProvider.ModuleArticle.ProvideLocalRepository();
        ISpecification _localSpecification = DIProvider.ModuleArticle.ProvideLocalSpecification();
        IRepository<Article> _remoteRepository = DIProvider.ModuleArticle.ProvideHomeRemoteRepository();
        ISpecification _remoteSpecification = DIProvider.ModuleArticle.ProvideHomeRemoteSpecification();
        ISettings _settings = Settings.Instance;

        public ArticleHomeMixRepository() { }

        public async Task AddAsync(IList<Article> items) =>
            await _localRepository.AddAsync(items);

        public async Task UpdateAsync(IList<Article> items) =>
            await _localRepository.UpdateAsync(items);

        public async Task RemoveAsync(IList<Article> items) =>
            await _localRepository.RemoveAsync(items);

        public async Task RemoveAllAsync() =>
            await _localRepository.RemoveAllAsync();

        /// <summary>
        /// The specification argument is ignored. A failed fetch answers with the remote status.
        /// </summary>
        public async Task<DataResponse<Article>> QueryAsync(ISpecification specification, IBundle bundle = null)
        {
            var remoteData = await _remoteRepository.QueryAsync(_remoteSpecification, bundle);
            if (remoteData.Status.Code != DataResponseStatusCode.Success)
            {
                return remoteData;
            }
            if (remoteData.Data != null)
            {
                foreach (var article in remoteData.Data)
                {
                    article.IsHomeArticle = true;
                }
                await _localRepository.AddAsync(remoteData.Data);
            }
            _settings.SetUpdateTimestampForArticlesHome(DateTime.Now.ToUnixTimestamp());
            return await _localRepository.QueryAsync(_localSpecification, bundle);
        }
    }
}
