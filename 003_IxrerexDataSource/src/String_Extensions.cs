using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Ixrerex.DataSource
{
    public static class String_Extensions
    {
        /// <summary>
        /// "Zielona Góra" becomes "zielona-gora".
        /// </summary>
        public static string ConvertToSlug(this string text)
        {
            var slug = text.RemoveDiacritics().ToLowerInvariant();
            slug = Regex.Replace(slug, @"[^a-z0-9\s-]", "");
            return Regex.Replace(slug.Trim(), @"[\s-]+", "-");
        }

        public static string RemoveSpaces(this string text) => text.Replace(" ", "");

        public static string RemoveDiacritics(this string text)
        {
            var decomposed = text.Replace('ł', 'l').Replace('Ł', 'L').Normalize(NormalizationForm.FormD);
            var letters = decomposed.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark);
            return new string(letters.ToArray()).Normalize(NormalizationForm.FormC);
        }
    }
}
