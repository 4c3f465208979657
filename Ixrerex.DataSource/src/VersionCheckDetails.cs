/*
 * One platform's version check details, all as strings: texts and an icon for an update screen,
 * the app's identity, the store link, and the version code and name.
 */
namespace Ixrerex.DataSource
{
    public class VersionCheckDetails
    {
        public string Title { get; set; }

        public string AppIconUrl { get; set; }

        public string AppCompany { get; set; }

        public string AppPackage { get; set; }

        public string AppName { get; set; }

        public string Message { get; set; }

        public string StoreUrl { get; set; }

        public string ButtonText { get; set; }

        public string VersionCode { get; set; }

        public string VersionName { get; set; }
    }
}
