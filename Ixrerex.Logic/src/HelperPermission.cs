/*
 * Forwards permission checks, rationale queries, permission requests and opening the app settings
 * to the Permissions plugin's current instance. This gives code such as HelperLocalisation an
 * IHelperPermission it can replace with a substitute.
 */
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System.Threading.Tasks;

namespace Ixrerex.Logic
{
    public class HelperPermission : IHelperPermission
    {
        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            return CrossPermissions.Current.CheckPermissionStatusAsync(permission);
        }

        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            return CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(permission);
        }

        /// <summary>
        /// Returns the resulting status for each requested permission, keyed by permission.
        /// </summary>
        public Task<System.Collections.Generic.Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            return CrossPermissions.Current.RequestPermissionsAsync(permissions);
        }

        public void OpenAppSettings()
        {
            CrossPermissions.Current.OpenAppSettings();
        }
    }
}
