using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Ixrerex.DataSource;
using Newtonsoft.Json;

namespace Ixrerex.Logic
{
    /// <summary>
    /// The paper's own configuration, shipped with the app.
    /// </summary>
    public static class HelperConfiguration
    {
        /// <summary>
        /// The towns the paper covers, from predefined_cities.json; each call gives new objects.
        /// </summary>
        public static async Task<IList<City>> GetPredefinedCities()
        {
            using (var stream = typeof(HelperConfiguration).Assembly.GetManifestResourceStream("predefined_cities.json"))
            using (var reader = new StreamReader(stream))
            {
                return JsonConvert.DeserializeObject<List<City>>(await reader.ReadToEndAsync());
            }
        }
    }
}
