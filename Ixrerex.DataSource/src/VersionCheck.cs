/*
 * Version check result holding separate details for Android and iOS.
 */
namespace Ixrerex.DataSource
{
    public class VersionCheck : ModelBase
    {
        public VersionCheckDetails Android { get; set; }

        public VersionCheckDetails Ios { get; set; }
    }
}
