/*
 * Checks whether a UI-test agent app is installed and opens deep-link URLs. Both report failure as
 * false instead of throwing, and both return false when the context is null.
 */
using Android.Content;
using Android.Content.PM;
using Android.Net;
using System;
using static Android.Content.PM.PackageManager;

namespace Ixrerex.Droid
{
    public class HelperAppDetector : IHelperAppDetector
    {
        public const string UITestsAgentPackageName = "pl.nordaza.uitests_agent";

        private Context _context;

        public HelperAppDetector(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// A successful package lookup means the app is present. NameNotFoundException is the
        /// package manager's way of saying it is absent, and it becomes false.
        /// </summary>
        public bool IsUITestsAgentInstalled()
        {
            if (_context != null)
            {
                try
                {
                    _context.PackageManager.GetPackageInfo(UITestsAgentPackageName, PackageInfoFlags.Activities);
                    return true;
                }
                catch (NameNotFoundException)
                { }
            }
            return false;
        }

        /// <summary>
        /// The URL is parsed into a view intent. Any exception from StartActivity, such as no
        /// installed app handling the URI, is swallowed and reported as false.
        /// </summary>
        public bool OpenDeeplinkUrl(string url)
        {
            var uri = Android.Net.Uri.Parse(url);
            if (_context != null && uri != null)
            {
                var intent = new Intent(Intent.ActionView, uri);
                if (intent != null)
                {
                    try
                    {
                        _context.StartActivity(intent);
                        return true;
                    }
                    catch (Exception)
                    { }
                }
            }
            return false;
        }
    }
}
