/*
 * Formats a version check's Android and Ios values into one bracketed line for error reports.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public static class VersionCheck_Extensions
    {
        public static string GetErrorParamsValue(this VersionCheck versionCheck)
        {
            return string.Format(
                "[VersionCheck: Android={0}, Ios={1}]",
                versionCheck.Android,
                versionCheck.Ios);
        }
    }
}
