/*
 * An article record stored by Realm. It holds timestamps, text and image links, read and display
 * flags, and lists of City, Terc and Simc values.
 */
using Realms;
using System.Collections.Generic;

namespace Ixrerex.DataSource
{
    public class ArticleRealm : RealmObject
    {
        /// <summary>
        /// Realm allows only one stored article per Id.
        /// </summary>
        [PrimaryKey]
        public long Id { get; set; }

        public long UpdatedTimestamp { get; set; }

        public long PublishedTimestamp { get; set; }

        public long EditedTimestamp { get; set; }

        public long PhotoCount { get; set; }

        public string VideoUrl { get; set; }


        public string Title { get; set; }

        public string ShortTitle { get; set; }

        public string Lead { get; set; }

        public string Url { get; set; }

        public string ImageUrl { get; set; }

        public string ServiceLogoUrl { get; set; }


        /// <summary>
        /// Realm manages this get-only list, so callers change its contents instead of assigning a
        /// new list.
        /// </summary>
        public IList<string> City { get; }

        public bool IsHomeArticle { get; set; }

        public bool IsMarkedAsDisplayed { get; set; }

        public bool IsMarkedAsReaded { get; set; }


        public IList<string> Terc { get; }

        public IList<string> Simc { get; }
    }
}
