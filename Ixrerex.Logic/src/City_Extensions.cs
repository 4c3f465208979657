using Ixrerex.DataSource;
using System.Collections.Generic;
using System.Linq;

namespace Ixrerex.Logic
{
    public static class City_Extensions
    {
        private readonly static string[] _cityNameAddCounty = { "Adamów", "Bolesław", "Czarna", "Radzanów", "Rogowo", "Spytkowice", "Świętajno" };

        /// <summary>
        /// The names of the selected towns, e.g. "Gdańsk, Sopot"; empty when none is selected.
        /// </summary>
        public static string GetSelectedCitiesString(this IList<City> cities)
            => string.Join(", ", Selected(cities).Select(c => c.Name));

        /// <summary>
        /// The TERC codes of the selected towns, comma-separated, as the article API takes them.
        /// </summary>
        public static string GetSelectedTercString(this IList<City> cities)
            => string.Join(",", Selected(cities).Select(c => c.Terc).Where(t => !string.IsNullOrEmpty(t)));

        /// <summary>
        /// The SIMC codes of the selected towns, comma-separated; towns without one are left out.
        /// </summary>
        public static string GetSelectedSimcString(this IList<City> cities)
            => string.Join(",", Selected(cities).Select(c => c.Simc).Where(s => !string.IsNullOrEmpty(s)));

        public static bool IsAnyCitySelected(this IList<City> cities)
            => Selected(cities).Any();

        /// <summary>
        /// True when a selected town is one the reader added, not one of the paper's own.
        /// </summary>
        public static bool IsAnyCityNonPredefinedSelected(this IList<City> cities)
            => Selected(cities).Any(c => !c.IsPredefined);

        private static IEnumerable<City> Selected(IList<City> cities)
            => (cities ?? new List<City>()).Where(c => c.IsSelected);

        /// <summary>
        /// Matches the phrase as a prefix of any hyphen-separated slug part. For example, "targ"
        /// matches slug "nowy-targ". A null list gives a new empty list. An empty phrase returns
        /// the same list instance, not a copy.
        /// </summary>
        public static IList<City> GetCitiesBySearchPhrase(this IList<City> cities, string searchPhrase)
        {
            IList<City> result = new List<City>();
            if (cities == null)
                return result;

            if (string.IsNullOrEmpty(searchPhrase))
                return cities;

            for (int i = 0; i < cities.Count; i++)
            {
                var slug = cities[i].Slug;

                if (!string.IsNullOrEmpty(slug))
                {
                    var array = slug.Split('-');

                    foreach (var slugPart in array)
                    {
                        if (slugPart.StartsWith(searchPhrase))
                        {
                            result.Add(cities[i]);
                            // This stops after the first matching part, so a city is added at most
                            // once.
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a text like "miasto, woj. X" or "wieś, gm. Y, woj. X". A missing unit or label is left
        /// empty.
        /// </summary>
        public static string GetCityTercDescription(this City city)
        {
            var typeLabel = city.TypeLabel;
            var commune = "gm. " + city.Commune?.Name;
            var county = "pow. " + city.County?.Name;
            var province = "woj. " + city.Province?.Name;

            // "gmina miejska" is shown as "miasto".
            if (typeLabel == "gmina miejska")
            {
                typeLabel = "miasto";
            }

            // For the listed names, when both the city and its commune carry that name, the county
            // is added before the province. For example: "wieś, gm. Rogowo, pow. Z, woj. X".
            if (_cityNameAddCounty.Contains(city.Name) && _cityNameAddCounty.Contains(city.Commune?.Name))
            {
                province = county + ", " + province;
            }

            if (city.Type == "county")
            {
                return $"{typeLabel}, {province}";
            }
            else if (city.Commune?.Name == city.Name && typeLabel != "wieś")
            {
                return $"{typeLabel}, {province}";
            }
            else
            {
                return $"{typeLabel}, {commune}, {province}";
            }
        }
    }
}
