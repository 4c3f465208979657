/*
 * Counts the articles in a list not yet marked as displayed, and picks the title to show for an
 * article, preferring a non-empty short title. A null list counts as zero.
 */
using System.Collections.Generic;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public static class Article_Extensions
    {
        public static int GetNumberOfNotDisplayedArticles(this IList<Article> data)
        {
            if (data == null) return 0;

            int result = 0;

            for (int i = 0; i < data.Count; i++)
            {
                if (!data[i].IsMarkedAsDisplayed)
                {
                    result++;
                }
            }
            return result;
        }

        public static string GetProperTitle(this Article article)
        {
            // A null Title is replaced with an empty string on the article itself, so the returned
            // title is never null and the change stays on the article.
            if (article.Title == null)
            {
                article.Title = string.Empty;
            }

            if (string.IsNullOrEmpty(article.ShortTitle) == false)
            {
                return article.ShortTitle;
            }

            return article.Title;
        }
    }
}
