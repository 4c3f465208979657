using System;
using Microsoft.AppCenter.Crashes;

namespace Ixrerex.DataSource
{
    /// <summary>
    /// Reports a handled error with its context to AppCenter Crashes.
    /// </summary>
    public class HelperErrorSender : IHelperErrorSender
    {
        public static void SendError(ErrorParams errorParams, Exception e)
        {
            Crashes.TrackError(e, errorParams.ToDictionary());
        }

        void IHelperErrorSender.SendError(ErrorParams errorParams, Exception e) => SendError(errorParams, e);
    }
}
