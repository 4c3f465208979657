/*
 * Request parameters pairing a RodoAcceptance with a UniqueId string. Both are set once in the
 * constructor and are read-only afterwards.
 */
namespace Ixrerex.DataSource
{
    public class RodoAcceptanceRequestParamsBundle : IBundle
    {
        public RodoAcceptanceRequestParamsBundle(RodoAcceptance rodoAcceptance, string uniqueId)
        {
            RodoAcceptance = rodoAcceptance;
            UniqueId = uniqueId;
        }

        public RodoAcceptance RodoAcceptance { get; }

        public string UniqueId { get; }
    }
}
