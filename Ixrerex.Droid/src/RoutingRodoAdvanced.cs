/*
 * Provides routes for the advanced screen: closing it, and opening a mail app with a prefilled
 * address and subject and a body listing the device maker, model, OS release and app version.
 */
using System.Text;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Ixrerex.Logic;

namespace Ixrerex.Droid
{
    public class RoutingRodoAdvanced : RoutingBase<IViewRodoAdvanced>, IRoutingRodoAdvanced
    {
        public RoutingRodoAdvanced(Android.App.Activity activity) : base(activity) { }

        public void CloseScreen()
        {
            Activity.Finish();
        }

        public void OpenMailApp(string email, string title)
        {
            var manager = Activity.PackageManager;
            // Flag 0 requests only basic package info, which already includes the version name.
            PackageInfo info = manager.GetPackageInfo(Activity.PackageName, 0);
            string versionName = info.VersionName;

            StringBuilder body = new StringBuilder();
            body.AppendLine("Informacje o urządzeniu");
            body.AppendLine("Producent: " + Android.OS.Build.Manufacturer);
            body.AppendLine("Model: " + Android.OS.Build.Model);
            body.AppendLine("Wersja OS: " + Android.OS.Build.VERSION.Release);
            body.AppendLine("Wersja Aplikacji: " + versionName);

            // SENDTO with a bare mailto: URI limits the choice to mail apps. The address is passed
            // as an array, as ExtraEmail expects.
            Intent intent = new Intent(Intent.ActionSendto);
            intent.SetData(Uri.Parse("mailto:"));
            intent.PutExtra(Intent.ExtraEmail, new string[] { email });
            intent.PutExtra(Intent.ExtraSubject, title);
            intent.PutExtra(Intent.ExtraText, body.ToString());

            // When no app can handle the intent, nothing is started and the method returns without
            // error.
            if (intent.ResolveActivity(Activity.PackageManager) != null)
            {
                Activity.StartActivity(intent);
            }
        }
    }
}
