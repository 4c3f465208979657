/*
 * Enumerates kinds of list items, with Unknown as the zero default.
 */
namespace Ixrerex.DataSource
{
    public enum ItemListDataType
    {
        Unknown,
        CitySelectGeolocation,
        CitySelect,
        HeaderWithInfo,
        Header,
        Footer,
    }
}
