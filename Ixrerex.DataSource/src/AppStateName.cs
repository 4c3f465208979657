/*
 * Enumerates the keys that ICache uses to get, set and remove AppState entries.
 */
using Realms;

namespace Ixrerex.DataSource
{
    public enum AppStateName
    {
        Unknown,
        CurrentTabIndex,
        CurrentBrowseCategoryIndex,
    }
}
