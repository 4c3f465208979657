using System;
using System.Globalization;

namespace Ixrerex.DataSource
{
    public static class DateTime_Extensions
    {
        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static long ToUnixTimestamp(this DateTime dateTime) => new DateTimeOffset(dateTime).ToUnixTimeSeconds();

        /// <summary>
        /// The local time of a timestamp in seconds since 1970-01-01 UTC.
        /// </summary>
        public static DateTime ToDateTime(this long timestamp) => DateTimeOffset.FromUnixTimeSeconds(timestamp).LocalDateTime;

        /// <summary>
        /// The form the article API takes a time in: UTC, "yyyy-MM-ddTHH:mm:ssZ".
        /// </summary>
        public static string ToApiFormatString(this DateTime dateTime) =>
            dateTime.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
    }
}
