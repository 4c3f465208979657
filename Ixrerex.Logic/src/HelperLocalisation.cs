/*
 * Gets the location permission and the current locality name by combining a permission helper and
 * a geolocation helper. Both default to the platform wrappers when no substitute is passed. Asking
 * for permission and reading the locality are separate steps: the locality lookup only checks the
 * status and never prompts. A caller that wants a prompt must call
 * GetLocalisationPermissionStatusAsync first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Ixrerex.DataSource;
using Plugin.Permissions.Abstractions;

namespace Ixrerex.Logic
{
    public class HelperLocalisation : IHelperLocalisation
    {
        private IHelperPermission _permission;
        private IHelperGeolocation _geolocation;

        public HelperLocalisation(IHelperPermission permission = null, IHelperGeolocation geolocation = null)
        {
            _permission = permission ?? new HelperPermission();
            _geolocation = geolocation ?? new HelperGeolocation();
        }

        public async Task<PermissionStatus> GetLocalisationPermissionStatusAsync()
        {
            var status = await _permission.CheckPermissionStatusAsync(Permission.Location);

            // The user is prompted only when permission is not already granted. If the returned
            // dictionary has no Location entry, the status from the check is returned unchanged.
            if (status != PermissionStatus.Granted)
            {
                var permissions = await _permission.RequestPermissionsAsync(Permission.Location);

                if (permissions.ContainsKey(Permission.Location))
                {
                    status = permissions[Permission.Location];
                }
            }

            return status;
        }

        public async Task<string> GetCurrentLocalityNameAsync()
        {
            string localityName = string.Empty;

            try
            {
                // Any exception from the permission check, the location fix or reverse geocoding
                // is reported and becomes an empty string. A denied permission or a null location
                // also gives an empty string.
                var status = await _permission.CheckPermissionStatusAsync(Permission.Location);

                if (status == PermissionStatus.Granted)
                {
                    var location = await _geolocation.GetLocationAsync();

                    if (location != null)
                    {
                        var placemark = await _geolocation.GetPlacemarksAsync(location.Latitude, location.Longitude);

                        localityName = placemark?.FirstOrDefault().Locality;

                        return localityName;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorParams errorParams = new ErrorParams();
                errorParams.AddErrorParams("Helper_Localisation", "GetCurrentLocalityNameAsync");
                HelperErrorSender.SendError(errorParams, ex);
                return string.Empty;
            }

            return localityName;
        }
    }
}
