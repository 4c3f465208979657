/*
 * Wraps Xamarin.Essentials geolocation and reverse geocoding behind IHelperGeolocation, so callers
 * such as HelperLocalisation can take a substitute. Location requests use medium accuracy.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    public class HelperGeolocation : IHelperGeolocation
    {
        public Task<Xamarin.Essentials.Location> GetLocationAsync()
        {
            return Xamarin.Essentials.Geolocation.GetLocationAsync(new Xamarin.Essentials.GeolocationRequest(Xamarin.Essentials.GeolocationAccuracy.Medium));
        }

        public Task<IEnumerable<Xamarin.Essentials.Placemark>> GetPlacemarksAsync(double lat, double lon)
        {
            return Xamarin.Essentials.Geocoding.GetPlacemarksAsync(lat, lon);
        }
    }
}
