// Stand-in for Xamarin.Essentials Geolocation and Geocoding: the location is the device's (`geo LAT LON`), and
// reverse geocoding names the nearest locality of data/localities.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public enum GeolocationAccuracy
    {
        Medium
    }

    public class GeolocationRequest
    {
        /// <summary>
        /// The accuracy is dropped here, whereas Xamarin.Essentials keeps it as the request's
        /// DesiredAccuracy.
        /// </summary>
        public GeolocationRequest(GeolocationAccuracy accuracy)
        {
        }
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class Placemark
    {
        public Location Location { get; set; }

        public string Locality { get; set; }
    }

    /// <summary>
    /// No permission is checked here, unlike Xamarin.Essentials, which throws PermissionException
    /// when location permission is denied.
    /// </summary>
    public static class Geolocation
    {
        /// <summary>
        /// Null while the device has no location.
        /// </summary>
        public static Task<Location> GetLocationAsync(GeolocationRequest request) =>
            Task.FromResult(DeviceState.Latitude.HasValue && DeviceState.Longitude.HasValue
                ? new Location(DeviceState.Latitude.Value, DeviceState.Longitude.Value)
                : null);
    }

    public static class Geocoding
    {
        private static readonly Lazy<List<Placemark>> _localities = new Lazy<List<Placemark>>(() =>
            JsonConvert.DeserializeObject<List<Placemark>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "localities.json"))));

        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude)
        {
            var nearest = _localities.Value
                .OrderBy(p => Math.Pow(p.Location.Latitude - latitude, 2) + Math.Pow((p.Location.Longitude - longitude) * Math.Cos(latitude * Math.PI / 180), 2))
                .Take(1);
            return Task.FromResult(nearest);
        }
    }
}
