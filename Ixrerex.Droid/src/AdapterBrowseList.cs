/*
 * Binds articles to browse-list rows: an image with rounded corners, the source logo, the title, a
 * read marker and a relative publish-time line built as small HTML. Rows come from
 * ViewHolderBrowse, which reports the tapped position to ArticleSelectEvent, and the matching
 * article is handed to IViewBrowseList. SetArticles replaces the whole list and redraws it.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Ixrerex.DataSource;
using Ixrerex.Logic;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Color = Android.Graphics.Color;

namespace Ixrerex.Droid
{
    public class AdapterBrowseList : RecyclerView.Adapter
    {
        IList<Article> _data;
        IViewBrowseList _viewBrowseList;
        IHelperImageLoader _imageLoader;

        public override int ItemCount => _data.Count;



        public AdapterBrowseList(IList<Article> articles, IViewBrowseList viewBrowseList, IHelperImageLoader imageLoader = null)
        {
            _data = articles;
            _viewBrowseList = viewBrowseList;
            // Falls back to a new HelperImageLoader when no loader is injected, so callers may
            // omit it.
            _imageLoader = imageLoader ?? new HelperImageLoader();
        }



        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ViewHolderBrowse viewHolder = holder as ViewHolderBrowse;

            var itemModel = _data[position];
            if (itemModel != null)
            {
                _imageLoader.LoadImage(viewHolder.CellImage, itemModel.ImageUrl, new HelperImageLoader.ImageLoaderTransformationRoundedCorners(viewHolder.CellImage.Context));
                _imageLoader.LoadImage(viewHolder.CellSourceLogo, itemModel.ServiceLogoUrl, null);
                // The FromHtml overload that takes flags exists from Android N on. Older versions
                // use the single-argument overload and set the result as a plain string through
                // ToString.
                if (Build.VERSION.SdkInt >= Build.VERSION_CODES.N)
                {
                    viewHolder.CellDate.SetText(Html.FromHtml(GetProperPublishTimeFromArticle(itemModel), FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
                } 
                else
                {
                    viewHolder.CellDate.Text = Html.FromHtml(GetProperPublishTimeFromArticle(itemModel)).ToString();
                }
                viewHolder.CellTitle.Text = itemModel.GetProperTitle();
                viewHolder.CellReadMarker.Visibility = itemModel.IsMarkedAsOpened ? ViewStates.Visible : ViewStates.Gone;
                // Every row gets 8 dp on the sides, and only the first row gets a 16 dp top gap.
                // Both branches set the padding because a recycled first-row view would otherwise
                // carry its top gap to another position.
                var leftAndRightSidePadding = UtilsDimensions.ConvertDpToPixels(viewHolder.ItemView.Resources, 8);
                var topAndBottomPadding = UtilsDimensions.ConvertDpToPixels(viewHolder.ItemView.Resources, 16);
                if (position == 0)
                {
                    viewHolder.ItemView.SetPadding(leftAndRightSidePadding, topAndBottomPadding, leftAndRightSidePadding, 0);
                } 
                else
                {
                    viewHolder.ItemView.SetPadding(leftAndRightSidePadding, 0, leftAndRightSidePadding, 0);
                }
            }
        }



        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater
                .From(parent.Context)
                .Inflate(Resource.Layout.item_browse_list, parent, false);
            return new ViewHolderBrowse(itemView, ArticleSelectEvent);
        }



        public void SetArticles(IList<Article> data)
        {
            _data = data;
            NotifyDataSetChanged();
        }



        /// <summary>
        /// position is the holder's AdapterPosition and is used directly as an index into the
        /// current list.
        /// </summary>
        private void ArticleSelectEvent(int position)
        {
            _viewBrowseList.OnArticleSelected(_data[position]);
        }



        /// <summary>
        /// Builds the date line. The label is "Zaktualizowano" when the edit came more than 60 s
        /// after publishing, else "Dodano". The age is measured from the edit time, and the
        /// coloured part checks, in order, exactly one day, more days, whole hours, then minutes,
        /// with anything under a minute shown as 1.
        /// </summary>
        private string GetProperPublishTimeFromArticle(Article article)
        {
            var timeSpan = DateTime.Now - article.EditedTimestamp.ToDateTime();
            var timestamp = article.PublishedTimestamp.ToDateTime();
            var editedTimestamp = article.EditedTimestamp.ToDateTime();
            var timeSpanMeaningfulChange = editedTimestamp - timestamp;
            // Example: published at 10:00 and edited at 10:05 gives 300 s, so the update label is
            // used. At 12:30 the age is 2 h 25 min, Days is 0 and Hours is 2, so the line reads
            // "Zaktualizowano" followed by a coloured "2 godz." and "temu".
            var metaAction = timeSpanMeaningfulChange.TotalSeconds > 60 ? "Zaktualizowano" : "Dodano";
            var metaDate = "";
            if (timeSpan.Days == 1)
            {
                metaDate += " <font color=\"#ff0b9d\">wczoraj</font>";
            }
            else if (timeSpan.Days > 1)
            {
                metaDate += " <font color=\"#ff0b9d\">" + timeSpan.Days + " dni</font> temu";
            }
            else if (timeSpan.Hours >= 1)
            {
                metaDate += " <font color=\"#ff0b9d\">" + timeSpan.Hours + " godz.</font> temu";
            }
            else if (timeSpan.Minutes < 1)
            {
                metaDate += " <font color=\"#ff0b9d\">1 min.</font> temu";
            }
            else
            {
                metaDate += " <font color=\"#ff0b9d\">" + timeSpan.Minutes + " min.</font> temu";
            }
            return metaAction + metaDate;
        }
    }
}
