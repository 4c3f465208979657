/*
 * Enum listing the app's two main tabs: Home and Browse.
 */
namespace Ixrerex.Logic
{
    public enum MainTabs
    {
        Home,
        Browse
    }
}
