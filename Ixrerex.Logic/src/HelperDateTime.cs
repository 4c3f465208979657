/*
 * Turns an item's timestamp into a short Polish relative-time label, returned as a main part and a
 * suffix that is " temu" or empty. Same-day times are shown in seconds, minutes or hours. Earlier
 * days are shown as a calendar-day count, and anything 31 or more days back as a plain date. A
 * conversion failure is reported along with the item's context and yields two empty strings.
 */
using System;
using System.Globalization;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public static class HelperDateTime
    {
        public static (string, string) CreateDateAgo(long timestamp, DateTime dateTimeNow, string itemId, string itemType)
        {
            if (string.IsNullOrEmpty(timestamp.ToString()) || string.IsNullOrEmpty(itemId))
            {
                return (string.Empty, string.Empty);
            }

            DateTime dateTime = dateTimeNow;
            try
            {
                dateTime = timestamp.ToDateTime();
            }
            catch (Exception ex)
            {
                ErrorParams errorParams = new ErrorParams();
                errorParams.AddErrorParams("Date_Extension", "CreateDateAgo");
                errorParams.AddErrorParams("Item_Type", itemType);
                errorParams.AddErrorParams("Item_Id", itemId);
                errorParams.AddErrorParams("Timestamp", timestamp.ToString());
                errorParams.AddErrorParams("DateTimeNow", dateTimeNow.ToString());
                HelperErrorSender.SendError(errorParams, ex);
                return (string.Empty, string.Empty);
            }

            double agoSeconds = (dateTimeNow - dateTime).TotalSeconds;
            double agoMinutes = (dateTimeNow - dateTime).TotalMinutes;
            double agoHours = (dateTimeNow - dateTime).TotalHours;
            // Days are counted between calendar dates, not elapsed time, so 23:50 yesterday
            // against 00:10 today gives 1 and returns "wczoraj".
            double agoDays = (dateTimeNow.Date - dateTime.Date).TotalDays;

            if (dateTime.Date == dateTimeNow.Date)
            {
                // A timestamp up to 60 seconds old, or one later than now on the same day (a
                // negative difference), falls here.
                if (agoSeconds <= 60)
                {
                    return ("przed chwilą", string.Empty);
                }

                if (agoMinutes < 60)
                {
                    var lastDigitMin = (int)agoMinutes % 10;
                    var lastTwoDigitsMin = (int)agoMinutes % 100;

                    if ((lastTwoDigitsMin > 4) && (lastTwoDigitsMin < 22))
                    {
                        return ((int)agoMinutes + " min.", " temu");
                    }

                    if (lastDigitMin > 1)
                    {
                        return ((int)agoMinutes + " min.", " temu");
                    }

                    return ((int)agoMinutes + " min.", " temu");
                }

                // Worked example: now 14:30 and a timestamp of 12:05 the same day give 145
                // minutes, so the minute branch is skipped. agoHours is 2.41, truncated to 2,
                // which returns "2 godz." and " temu".
                var lastDigit = (int)agoHours % 10;
                var lastTwoDigits = (int)agoHours % 100;

                // Exactly one whole hour (60 to 119 minutes) gets the word form instead of a
                // number.
                if ((int)agoHours == 1)
                {
                    return ("godzinę", " temu");
                }

                if ((lastTwoDigits > 4) && (lastTwoDigits < 22))
                {
                    return ((int)agoHours + " godz.", " temu");
                }

                if (lastDigit > 1)
                {
                    return ((int)agoHours + " godz.", " temu");
                }

                return ((int)agoHours + " godz.", " temu");
            }
            else if (agoDays == 1)
            {
                return ("wczoraj", string.Empty);
            }
            else if (agoDays == 2)
            {
                return ("przedwczoraj", string.Empty);
            }
            else if (agoDays < 31)
            {
                return ((int)agoDays + " dni", " temu");
            }
            else
            {
                // Invariant culture keeps the dd.MM.yyyy pattern independent of the device locale.
                return (dateTime.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture), string.Empty);
            }
        }
    }
}
