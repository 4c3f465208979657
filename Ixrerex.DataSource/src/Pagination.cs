/*
 * Holds the paging block of a JSON response; prev_page, next_page and pages are nullable, so
 * values missing from the JSON stay null rather than zero.
 */
using Newtonsoft.Json;

namespace Ixrerex.DataSource
{
    public struct Pagination
    {
        [JsonProperty("results")]
        public int results;

        [JsonProperty("prev_page")]
        public int? prev_page;

        [JsonProperty("next_page")]
        public int? next_page;

        [JsonProperty("pages")]
        public int? pages;

        [JsonProperty("page")]
        public int page;

        [JsonProperty("limit")]
        public int limit;
    }
}
