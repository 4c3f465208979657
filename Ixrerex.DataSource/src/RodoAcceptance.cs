using Newtonsoft.Json;

namespace Ixrerex.DataSource
{
    /// <summary>
    /// The consent choices, sent as the body of the consent request.
    /// </summary>
    public class RodoAcceptance : ModelBase
    {
        public RodoAcceptance(bool pp_an, bool pp_pr)
        {
            Pp_an = pp_an;
            Pp_pr = pp_pr;
        }

        [JsonProperty("pp_an")]
        public bool Pp_an { get; set; }

        [JsonProperty("pp_pr")]
        public bool Pp_pr { get; set; }
    }
}
