/*
 * Abstracts how the platform supplies a device identifier string to logic code.
 */
namespace Ixrerex.Logic
{
    public interface IHelperDeviceId
    {
        string GetDeviceId();
    }
}
