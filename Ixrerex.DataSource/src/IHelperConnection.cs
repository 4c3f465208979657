/*
 * Abstracts a yes/no connectivity check that network specifications receive.
 */
namespace Ixrerex.DataSource
{
    public interface IHelperConnection
    {
        bool IsConnected();
    }
}
