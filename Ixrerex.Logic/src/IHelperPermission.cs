/*
 * Abstracts runtime permissions: checking one, deciding on a rationale, requesting several at once
 * with a status returned per permission, and opening the app's settings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Ixrerex.Logic
{
    public interface IHelperPermission
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);

        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);

        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);

        void OpenAppSettings();
    }
}
