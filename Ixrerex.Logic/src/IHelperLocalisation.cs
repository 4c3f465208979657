/*
 * Abstracts the location permission check and the lookup of the current locality's name.
 */
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Ixrerex.Logic
{
    public interface IHelperLocalisation
    {
        Task<PermissionStatus> GetLocalisationPermissionStatusAsync();

        Task<string> GetCurrentLocalityNameAsync();
    }
}
