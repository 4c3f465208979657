using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Ixrerex.DataSource
{
    /// <summary>
    /// Writes each request and the status of its answer to the debug output.
    /// </summary>
    public class HttpLoggingHandler : HttpClientHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Debug.WriteLine($"HTTP {request.Method} {request.RequestUri}");
            var response = await base.SendAsync(request, cancellationToken);
            Debug.WriteLine($"HTTP {(int)response.StatusCode} {request.RequestUri}");
            return response;
        }
    }
}
