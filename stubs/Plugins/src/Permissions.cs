// Stand-in for Plugin.Permissions (3.x): a request is answered as the device is told (`grant` / `deny`),
// and what was granted stays granted for the run.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Unknown,
        Location
    }

    public enum PermissionStatus
    {
        Denied,
        Disabled,
        Granted,
        Restricted,
        Unknown
    }
}

namespace Plugin.Permissions
{
    using Plugin.Permissions.Abstractions;

    public static class CrossPermissions
    {
        public static PermissionsImplementation Current => PermissionsImplementation.Current;
    }

    public class PermissionsImplementation
    {
        private readonly Dictionary<Permission, PermissionStatus> _statuses = new Dictionary<Permission, PermissionStatus>();

        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            lock (_statuses)
            {
                return Task.FromResult(_statuses.TryGetValue(permission, out var status) && status == PermissionStatus.Granted
                    ? PermissionStatus.Granted
                    : PermissionStatus.Denied);
            }
        }

        /// <summary>
        /// True after the reader has refused once.
        /// </summary>
        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            lock (_statuses)
            {
                return Task.FromResult(_statuses.TryGetValue(permission, out var status) && status == PermissionStatus.Denied);
            }
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var answer = DeviceState.GrantPermissions ? PermissionStatus.Granted : PermissionStatus.Denied;
            lock (_statuses)
            {
                foreach (var permission in permissions)
                {
                    _statuses[permission] = answer;
                    DeviceState.Log($"permission {permission} {answer}");
                }
                return Task.FromResult(permissions.ToDictionary(p => p, p => answer));
            }
        }

        /// <summary>
        /// The activity hands on the system's answer; requests here are answered at once, so there is nothing
        /// left to complete.
        /// </summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }

        public bool OpenAppSettings()
        {
            DeviceState.SendOutgoingIntent("APPLICATION_DETAILS_SETTINGS");
            return true;
        }
    }
}
