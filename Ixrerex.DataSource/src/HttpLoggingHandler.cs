using System.Net.Http;

namespace Ixrerex.DataSource
{
    /// <summary>
    /// The HTTP handler the API clients are built on.
    /// </summary>
    public class HttpLoggingHandler : HttpClientHandler
    {
    }
}
