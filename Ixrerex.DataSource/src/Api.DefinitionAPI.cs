/*
 * Exposes the app's read requests as public methods on Api, each forwarding to one of the Refit
 * clients built in the constructor, picked by which server holds that data: version check and
 * categories go to the static host, city search to the article host, article lists to the mobile
 * article host. ApiResult<T> and the classes below are the Json.NET shapes those responses are
 * read into.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Refit;

namespace Ixrerex.DataSource
{
    public partial class Api
    {
        public Task<ApiResult<VersionCheck>> GetVersionCheckDataAsync() => _apiStatic.GetVersionCheckDataAsync();

        public Task<ApiResult<Category>> GetCategoryDataAsync() => _apiStatic.GetCategoryDataAsync();

        /// <summary>
        /// cityTypes is sent with the Multi collection format, so each entry becomes its own
        /// type:in[] query pair; limit defaults to CityPageSize, 40.
        /// </summary>
        public Task<ApiResult<City>> GetCityDataAsync([AliasAs("phrase")] string phrase, [AliasAs("type:in[]"), Query(CollectionFormat.Multi)] string[] cityTypes, [AliasAs("limit")] int limit = CityPageSize) => _apiArticle.GetCityDataAsync(phrase, cityTypes, limit);

        public Task<ApiResult<Article>> GetArticlesDataAsync([AliasAs("terc")] string terc, [AliasAs("simc")] string simc, [AliasAs("timestamp")] string timestamp, [AliasAs("page")] int page, [AliasAs("ignore_source_id")] string ignoreSourceId = Constants.IgnoreSourceId) =>
            _apiMobileArticle.GetArticlesDataAsync(terc, simc, timestamp, page, ignoreSourceId);

        /// <summary>
        /// Unlike the overload above, this one takes the timestamp as a number, adds a category
        /// filter, and has a limit that defaults to ArticleBrowsePageSize, 20.
        /// </summary>
        public Task<ApiResult<Article>> GetArticlesDataAsync([AliasAs("terc")] string terc, [AliasAs("simc")] string simc, [AliasAs("category")] string category, [AliasAs("timestamp")] long timestamp, [AliasAs("page")] int page, [AliasAs("limit")] int limit = ArticleBrowsePageSize, [AliasAs("ignore_source_id")] string ignoreSourceId = Constants.IgnoreSourceId) =>
            _apiMobileArticle.GetArticlesDataAsync(terc, simc, category, timestamp, page, limit, ignoreSourceId);
    }

    public sealed class ApiResult<T>
    {
        /// <summary>
        /// With no JsonProperty, Json.NET matches this field to the response key by its name,
        /// case-insensitively.
        /// </summary>
        public Refs Refs;
        [JsonProperty(PropertyName = "pagination")]
        public Pagination Pagination;
        [JsonProperty(PropertyName = "data")]
        public IList<T> Data { get; set; }
    }

    public class MainImage
    {
        [JsonProperty("frame_urls")]
        public FrameUrl FrameUrls;

        [JsonProperty("author")]
        public string Author;

        [JsonProperty("description")]
        public string Description;

        public class FrameUrl
        {
            [JsonProperty("mini")]
            public string Mini;
            [JsonProperty("full")]
            public string Full;
        }
    }

    public class Refs
    {
        [JsonProperty("main_images")]
        public Dictionary<string, MainImage> MainImages { get; set; }
    }
}
