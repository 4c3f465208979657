/*
 * Declares the REST calls that Refit turns into HTTP requests: a version check, the category list,
 * a city search, two article queries and a consent post. Each route placeholder is filled from the
 * parameter of the same name or alias, and results come back wrapped in ApiResult.
 */
namespace Ixrerex.DataSource
{
    using System.Net.Http;
    using System.Threading.Tasks;
    using Refit;

    public interface IApi
    {
        /// <summary>
        /// The brand segment is a literal copy of Constants.BrandId and does not follow changes to
        /// it.
        /// </summary>
        [Get("/brand/RalbeVel/version.json")]
        Task<ApiResult<VersionCheck>> GetVersionCheckDataAsync();

        [Get("/category.json")]
        Task<ApiResult<Category>> GetCategoryDataAsync();

        /// <summary>
        /// With CollectionFormat.Multi, each cityTypes element is sent as its own type:in[] pair;
        /// limit defaults to Api.CityPageSize.
        /// </summary>
        [Get("/locations?phrase={phrase}&_limit={limit}")]
        Task<ApiResult<City>> GetCityDataAsync(string phrase, [Query(CollectionFormat.Multi)][AliasAs("type:in[]")] string[] cityTypes, [AliasAs("limit")] int limit = Api.CityPageSize);

        /// <summary>
        /// The category is fixed in the route and timestamp is passed through as text; this
        /// overload has no limit.
        /// </summary>
        [Get("/articles?terc={terc}&simc={simc}&timestamp={timestamp}&_page={page}&category=Wiadomości&ignore_source_id={ignore_source_id}")]
        Task<ApiResult<Article>> GetArticlesDataAsync(string terc, string simc, string timestamp, int page, [AliasAs("ignore_source_id")]string ignoreSourceId = Constants.IgnoreSourceId);

        /// <summary>
        /// Differs from the overload above by a caller-chosen category, a long timestamp sent as
        /// _timestamp:lt, and a limit that defaults to Api.ArticleBrowsePageSize.
        /// </summary>
        [Get("/articles?terc={terc}&simc={simc}&category={category}&_page={page}&_timestamp:lt={timestamp}&_limit={limit}&ignore_source_id={ignore_source_id}")]
        Task<ApiResult<Article>> GetArticlesDataAsync(string terc, string simc, string category, long timestamp, int page, int limit = Api.ArticleBrowsePageSize, [AliasAs("ignore_source_id")] string ignoreSourceId = Constants.IgnoreSourceId);

        /// <summary>
        /// Posts to /rodo.js on the consent host; identifier has no route placeholder, so it goes as a query parameter.
        /// </summary>
        [Post("/rodo.js")]
        [Headers("Content-Type: application/json", "Referer:RalbeVel")]
        Task SendRodoAcceptanceDataAsync([Body]RodoAcceptance acceptance, string identifier);
    }
}
