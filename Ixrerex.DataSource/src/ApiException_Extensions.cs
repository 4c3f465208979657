using System.Net;
using Newtonsoft.Json.Linq;
using Refit;

namespace Ixrerex.DataSource
{
    public static class ApiException_Extensions
    {
        /// <summary>
        /// True when the error answer says there is nothing to return: not found, or a body whose data is empty.
        /// </summary>
        public static bool IsDataEmpty(this ApiException exception)
        {
            if (string.IsNullOrWhiteSpace(exception.Content))
            {
                return exception.StatusCode == HttpStatusCode.NotFound;
            }
            var data = JObject.Parse(exception.Content)["data"];
            return data != null && !data.HasValues;
        }
    }
}
