/*
 * Holds Polish user-facing strings: the message shown when the location lookup fails, and the
 * section header and footer titles of the city select and city search screens.
 */
namespace Ixrerex.Logic
{
    public class Constants
    {
        public const string LocalisationErrorMessage = "Wystąpił problem z pobraniem Twojej lokalizacji.";

        public const string CitySelectAdditionalHeaderTitle = "Dodatkowo obserwujesz";
        public const string CitySelectPredefinedFooterTitle = "Zaznacz wszystkie dla serwisu";
        public const string CitySelectPredefinedHeaderTitle = "Gazeta Przykładowa";

        public const string CitySearchCityHeaderTitle = "Miejscowości";
        public const string CitySearchCommuneHeaderTitle = "Gminy";
        public const string CitySearchCountyHeaderTitle = "Powiaty";
    }
}
