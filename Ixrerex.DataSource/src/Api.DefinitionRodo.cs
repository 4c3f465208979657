/*
 * Sends a RodoAcceptance through a client built fresh on every call, which carries the caller's
 * identifier as a pp_sess cookie for the sso host.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace Ixrerex.DataSource
{
    public partial class Api
    {
        public Task SendRodoAcceptanceDataAsync([Body] RodoAcceptance acceptance, string identifier)
        {
            // Each call overwrites _apiRodo, so the field only holds the client of the latest
            // send.
            _apiRodo = CreateClientForAcceptanceRodo(identifier);

            return _apiRodo.SendRodoAcceptanceDataAsync(acceptance, identifier);
        }

        private IApi CreateClientForAcceptanceRodo(string identifier)
        {
            var cookieContainer = new CookieContainer();
            var url = ApiUri("https://sso.news-api.example");
            var ppSessId = new Cookie("pp_sess", identifier, "/", url.Host) { Secure = true };
            var httpHandler = new HttpLoggingHandler();
            httpHandler.CookieContainer = cookieContainer;

            var httpClient = new HttpClient(httpHandler) { BaseAddress = url, Timeout = new TimeSpan(0, 0, TimeoutInSec) };
            // The handler holds this container, so a cookie added after the client is built is
            // still sent; its domain is the host ApiUri returned, so it follows any
            // IXREREX_API_URL override.
            cookieContainer.Add(url, ppSessId);

            return RestService.For<IApi>(httpClient, RefitSettings);
        }
    }
}
