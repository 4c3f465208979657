using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Ixrerex.DataSource
{
    public static class String_Extensions
    {
        /// <summary>
        /// "Zielona Góra" becomes "zielona-gora"; underscores stay, so "pv_ekran_glowny" is its own slug.
        /// </summary>
        public static string ConvertToSlug(this string text)
        {
            var slug = text.RemoveDiacritics().ToLowerInvariant();
            slug = Regex.Replace(slug, @"[^a-z0-9\s_-]", "");
            return Regex.Replace(slug.Trim(), @"[\s-]+", "-");
        }

        public static string RemoveSpaces(this string text) => text.Replace(" ", "");

        /// <summary>
        /// Sets the query parameter on the URL, adding it when it is not there yet.
        /// </summary>
        public static string AddQueryParameter(this string url, string key, string value)
        {
            var parameter = Uri.EscapeDataString(key) + "=" + Uri.EscapeDataString(value);
            var existing = new Regex("([?&])" + Regex.Escape(Uri.EscapeDataString(key)) + "=[^&#]*");
            if (existing.IsMatch(url))
            {
                return existing.Replace(url, "$1" + parameter, 1);
            }
            var fragment = url.IndexOf('#');
            var path = fragment < 0 ? url : url.Substring(0, fragment);
            var rest = fragment < 0 ? "" : url.Substring(fragment);
            return path + (path.Contains("?") ? "&" : "?") + parameter + rest;
        }

        /// <summary>
        /// "Gdańsk, Gdynia, Sopot, Rumia" becomes "Trójmiasto, Rumia": the three towns of the Tricity are named
        /// together when all of them are chosen.
        /// </summary>
        public static string ReplaceTricity(this string cities)
        {
            var names = cities.Split(new[] { ", " }, StringSplitOptions.None).ToList();
            var tricity = new[] { "Gdańsk", "Gdynia", "Sopot" };
            if (!tricity.All(names.Contains))
            {
                return cities;
            }
            var first = names.FindIndex(tricity.Contains);
            names.RemoveAll(tricity.Contains);
            names.Insert(first, "Trójmiasto");
            return string.Join(", ", names);
        }

        /// <summary>
        /// Keeps the length, so positions found in the result hold for the original text.
        /// </summary>
        public static string RemoveDiacritics(this string text)
        {
            var decomposed = text.Replace('ł', 'l').Replace('Ł', 'L').Normalize(NormalizationForm.FormD);
            var letters = decomposed.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark);
            return new string(letters.ToArray()).Normalize(NormalizationForm.FormC);
        }
    }
}
