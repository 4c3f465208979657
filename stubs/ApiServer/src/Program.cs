// Stand-in for the news back end: the static files host (version, categories), the article API (articles,
// locations) and the consent endpoint, served under their four base paths from the JSON files in data/ (the articles
// read at each request, so new ones show without a restart).
// Start: dotnet run --project stubs/ApiServer -- --urls http://127.0.0.1:5080 [--DataFolder DIR]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Ixrerex.ApiServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var app = Build(args);
            app.Start();
            Console.WriteLine("ApiServer listening on " + string.Join(", ", app.Urls));
            app.WaitForShutdown();
        }

        /// <summary>
        /// The server with its routes; the caller starts it (the tests start it on a free port).
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            var data = app.Configuration["DataFolder"] ?? Path.Combine(AppContext.BaseDirectory, "data");
            JsonArray Load(string name) => JsonNode.Parse(File.ReadAllText(Path.Combine(data, name))).AsArray();
            var locations = Load("locations.json");
            var consents = new ConcurrentQueue<JsonObject>();

            app.MapGet("/mobile/mobile_ixrerex/brand/RalbeVel/version.json", () => Results.Text(File.ReadAllText(Path.Combine(data, "version.json")), "application/json"));
            app.MapGet("/mobile/mobile_ixrerex/category.json", () => Results.Text(File.ReadAllText(Path.Combine(data, "category.json")), "application/json"));

            app.MapGet("/article/v2/locations", (HttpRequest request) =>
            {
                var phrase = Fold(request.Query["phrase"].ToString());
                var types = request.Query["type:in[]"].ToArray();
                var found = locations.Where(l => Fold((string)l["name"]).Contains(phrase)
                                                 && (types.Length == 0 || types.Contains((string)l["type"])));
                return Page(found, 1, Int(request, "_limit", 40));
            });

            app.MapGet("/ixrerex/v1/articles", (HttpRequest request) =>
            {
                var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                var tercs = Codes(request, "terc");
                var simcs = Codes(request, "simc");
                var category = request.Query["category"].ToString();
                var ignoredSource = request.Query["ignore_source_id"].ToString();
                long since = request.Query.ContainsKey("timestamp")
                    ? DateTimeOffset.Parse(request.Query["timestamp"], CultureInfo.InvariantCulture).ToUnixTimeSeconds()
                    : 0;
                long before = request.Query.ContainsKey("_timestamp:lt") ? long.Parse(request.Query["_timestamp:lt"]) : long.MaxValue;
                var site = $"{request.Scheme}://{request.Host}";
                var found = Load("articles.json")
                    .Select(a => Dated(a.AsObject(), now, site))
                    .Where(a => ((JsonArray)a["terc"]).Any(t => tercs.Any(c => ((string)t).StartsWith(c)))
                                || ((JsonArray)a["simc"]).Any(s => simcs.Contains((string)s)))
                    .Where(a => category == "" || ((JsonArray)a["categories"]).Any(c => (string)c == category))
                    .Where(a => (string)a["sourceId"] != ignoredSource)
                    .Where(a => (long)a["editedTimestamp"] >= since)
                    .OrderByDescending(a => (long)a["editedTimestamp"]);
                // The pages are counted over the whole list; the cursor (_timestamp:lt, the last article the
                // app has) only drops from the page what the app already has, so _page and the cursor agree.
                return Page(found, Int(request, "_page", 1), Int(request, "_limit", 20), a => (long)a["editedTimestamp"] < before);
            });

            app.MapGet("/artykul/{id:long}", (long id) =>
            {
                var articles = Load("articles.json");
                var article = articles.Select(a => a.AsObject()).FirstOrDefault(a => (long)a["id"] == id);
                return article == null ? Results.NotFound() : Results.Content(ArticlePage(article, articles), "text/html; charset=utf-8");
            });

            app.MapPost("/rodo.js", async (HttpRequest request) =>
            {
                var body = (await JsonNode.ParseAsync(request.Body))?.AsObject() ?? new JsonObject();
                body["identifier"] = request.Query["identifier"].ToString();
                consents.Enqueue(body);
                Console.WriteLine("consent " + body.ToJsonString());
                return Results.Ok();
            });
            app.MapGet("/rodo.js", () => Results.Json(consents.ToArray()));
            return app;
        }

        /// <summary>
        /// The stored article with its ages (minutes) turned into timestamps before now, and its page on this site.
        /// </summary>
        private static JsonObject Dated(JsonObject stored, long now, string site)
        {
            var article = stored.DeepClone().AsObject();
            article["url"] = site + (string)article["url"];
            var published = now - (long)article["age"] * 60;
            article.Remove("age");
            article["publishedTimestamp"] = published;
            article["updatedTimestamp"] = published;
            article["editedTimestamp"] = published;
            return article;
        }

        /// <summary>
        /// The article's web page: its text, the previous and next article of its town, and the newsroom's phone
        /// and SMS numbers.
        /// </summary>
        private static string ArticlePage(JsonObject article, JsonArray articles)
        {
            var town = (string)article["city"][0];
            var ofTown = articles.Select(a => a.AsObject()).Where(a => (string)a["city"][0] == town).ToList();
            var index = ofTown.FindIndex(a => (long)a["id"] == (long)article["id"]);
            string Link(int at, string text) => at >= 0 && at < ofTown.Count ? $"<a href=\"/artykul/{ofTown[at]["id"]}\">{text}</a> " : "";
            return $"<html><head><meta charset=\"utf-8\"><title>{article["title"]}</title></head><body>"
                + $"<h1>{article["title"]}</h1><p>{article["lead"]}</p>"
                + Link(index - 1, "Poprzedni artykuł") + Link(index + 1, "Następny artykuł")
                + "<p><a href=\"tel:+48583000000\">Zadzwoń do redakcji</a> <a href=\"sms:+48600000000\">Wyślij SMS do redakcji</a></p></body></html>";
        }

        private static IResult Page(IEnumerable<JsonNode> items, int page, int limit, Func<JsonNode, bool> keep = null)
        {
            var all = items.ToList();
            var pages = Math.Max(1, (all.Count + limit - 1) / limit);
            var onPage = all.Skip((page - 1) * limit).Take(limit).Where(keep ?? (i => true));
            var data = new JsonArray(onPage.Select(i => i.DeepClone()).ToArray());
            var pagination = new JsonObject
            {
                ["results"] = all.Count,
                ["prev_page"] = page > 1 ? page - 1 : null,
                ["next_page"] = page < pages ? page + 1 : null,
                ["pages"] = pages,
                ["page"] = page,
                ["limit"] = limit
            };
            return Results.Text(new JsonObject { ["data"] = data, ["pagination"] = pagination }.ToJsonString(), "application/json");
        }

        private static string[] Codes(HttpRequest request, string key) =>
            request.Query[key].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

        private static int Int(HttpRequest request, string key, int fallback) =>
            int.TryParse(request.Query[key], out var value) && value > 0 ? value : fallback;

        /// <summary>
        /// Lower case without diacritics, so "Krakow" finds "Kraków".
        /// </summary>
        private static string Fold(string text)
        {
            var decomposed = text.ToLowerInvariant().Replace('ł', 'l').Normalize(NormalizationForm.FormD);
            return new string(decomposed.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray());
        }
    }
}
