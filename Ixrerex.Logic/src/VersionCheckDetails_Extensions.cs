/*
 * Decides whether the installed app must be updated, based on the details of a version check. It
 * also formats those details into one bracketed line for error reports. The version code is
 * compared first, as a whole number, and then the version name, as a System.Version. Any parse
 * failure is reported and counts as no forced update.
 */
using System;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public static class VersionCheckDetails_Extensions
    {
        public static string GetErrorParamsValue(this VersionCheckDetails versionCheckDetails)
        {
            // Null properties format as empty text, so the line always keeps all ten labels.
            return string.Format(
                "[VersionCheckDetails: Title={0}, AppIconUrl={1}, AppCompany={2}, AppPackage={3}, AppName={4}, Message={5}, StoreUrl={6}, ButtonText={7}, VersionCode={8}, VersionName={9}]",
                   versionCheckDetails.Title,
                   versionCheckDetails.AppIconUrl,
                   versionCheckDetails.AppCompany,
                   versionCheckDetails.AppPackage,
                   versionCheckDetails.AppName,
                   versionCheckDetails.Message,
                   versionCheckDetails.StoreUrl,
                   versionCheckDetails.ButtonText,
                   versionCheckDetails.VersionCode,
                   versionCheckDetails.VersionName);
        }

        public static bool ShouldForceAppUpdate(this VersionCheckDetails versionCheckDetails, string appVersionName, string appVersionCode, IHelperErrorSender helperErrorSender = null)
        {
            try
            {
                var appVersionNameParsed = new Version(appVersionName);

                // Example: an app code of "140" against a required "141" returns true here without
                // comparing names.
                var appVersionCodeParsed = long.Parse(appVersionCode);   

                if (appVersionCodeParsed < long.Parse(versionCheckDetails.VersionCode))
                {
                    return true;
                }

                var versionCheckVersionName = new Version(versionCheckDetails.VersionName);
                // With equal or higher codes, the name "1.4.0" against "1.5" still forces the
                // update. System.Version ranks "1.4" below "1.4.0", because a missing part counts
                // as lower.
                if (appVersionNameParsed.CompareTo(versionCheckVersionName) < 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                ErrorParams errorParams = new ErrorParams();
                errorParams.AddErrorParams("HelperVersionCheck", "ShouldOpenAppVersionScreen");
                errorParams.AddErrorParams("AppVersionName", appVersionName);
                errorParams.AddErrorParams("AppVersionCode", appVersionCode);
                errorParams.AddErrorParams("VersionCheckDetails", versionCheckDetails != null ? versionCheckDetails.GetErrorParamsValue() : null);
                IHelperErrorSender helperSender = helperErrorSender ?? new HelperErrorSender();
                helperSender.SendError(errorParams, ex);
                return false;
            }
        }
    }
}
