/*
 * Abstracts platform geolocation: fetching the current location and reverse-geocoding a latitude
 * and longitude into placemarks.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Ixrerex.Logic
{
    public interface IHelperGeolocation
    {
        Task<Location> GetLocationAsync();

        Task<IEnumerable<Placemark>> GetPlacemarksAsync(double lat, double lon);
    }
}
