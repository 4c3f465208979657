/*
 * Request parameters for a city search: the typed phrase plus an array of city types.
 */
namespace Ixrerex.DataSource
{
    public class CityRequestParamsBundle : IBundle
    {
        public CityRequestParamsBundle(string phrase, string[] cityTypes)
        {
            Phrase = phrase;
            CityTypes = cityTypes;
        }

        public string Phrase { get; }

        public string[] CityTypes { get; }
    }
}
