/*
 * Article model as listed by the app. It holds ids, timestamps, texts, image and video links, and
 * the City, Terc and Simc lists, plus flags for whether the reader has displayed, read or opened
 * it.
 */
using System.Collections.Generic;

namespace Ixrerex.DataSource
{
    public class Article : ModelBase
    {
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

        public IList<string> City { get; set; }

        public IList<string> Terc { get; set; }

        public IList<string> Simc { get; set; }

        public bool IsHomeArticle { get; set; }

        public bool IsMarkedAsDisplayed { get; set; }

        public bool IsMarkedAsReaded { get; set; }

        /// <summary>
        /// Set from the open history when a list is shown; not stored with the article.
        /// </summary>
        public bool IsMarkedAsOpened { get; set; }

        /// <summary>
        /// An article counts as a gallery when it has at least one photo. Zero or a negative count
        /// means no gallery.
        /// </summary>
        public bool IsGallery() => PhotoCount > 0;

        /// <summary>
        /// A null VideoUrl and an empty one both mean no video.
        /// </summary>
        public bool IsVideo() => !string.IsNullOrEmpty(VideoUrl);
    }
}
