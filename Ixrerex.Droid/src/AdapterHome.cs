/*
 * Supplies the home view pager with a lead card at position 0 and then one card per article, so
 * article i sits at position i + 1. Cards are cached by position and reused on later requests.
 * SetArticleData swaps the article list and notifies the pager. When the title differs, it also
 * pushes the new title into the cached lead card instead of rebuilding it.
 */
using Android.Support.V4.App;
using Android.Views;
using Ixrerex.DataSource;
using Android.Support.V7.Widget;
using System.Collections.Generic;
using Android.OS;
using Linq = System.Linq.Enumerable;
using Ixrerex.Logic;
using System;
using Android.Runtime;
using Android.Support.V4.View;

namespace Ixrerex.Droid
{
    public class AdapterHome : FragmentStatePagerAdapter
    {
        IList<Article> _data;
        string _title;
        IViewHome _viewHome;

        Dictionary<int, Fragment> _fragments;

        public AdapterHome(FragmentManager fm, IList<Article> data, string title, IViewHome viewHome) : base(fm)
        {
            _data = data;
            _title = title;
            _viewHome = viewHome;

            _fragments = new Dictionary<int, Fragment>();
        }

        /// <summary>
        /// The extra page is the lead card, so an empty article list still gives one page.
        /// </summary>
        public override int Count => _data.Count + 1;

        public override Fragment GetItem(int position)
        {
            if (position == 0)
            {
                if (!_fragments.ContainsKey(position) || _fragments[position] == null)
                {
                    _fragments[0] = FragmentLeadArticleCard.NewInstance(_title, _viewHome);
                }
                return _fragments[0];
            }

            // Example: position 3 maps to index 2 and shows _data[2].
            var index = position - 1;

            if (index >= 0)
            {
                // The cache is keyed by position and not by article, so a cached card keeps the
                // article it was made with until it is dropped.
                if (!_fragments.ContainsKey(position) || _fragments[position] == null)
                {
                    _fragments[position] = FragmentArticleCard.NewInstance(_data[index], _viewHome);
                }
            }

            return _fragments[position];
        }

        /// <summary>
        /// Builds a missing article card the same way GetItem does, so a caller can reach a card
        /// the pager has not requested yet.
        /// </summary>
        public Fragment GetFragmentAtPosition(int position)
        {
            var index = position - 1;

            if (index >= 0)
            {
                if (!_fragments.ContainsKey(position) || _fragments[position] == null)
                {
                    _fragments[position] = FragmentArticleCard.NewInstance(_data[index], _viewHome);
                }
            }

            return _fragments[position];
        }

        public void SetArticleData(IList<Article> newArticles, string title)
        {
            _data = newArticles;
            NotifyDataSetChanged();

            // An unchanged title leaves the lead card untouched; a changed one is set in place,
            // and only if a lead card has been made.
            if (!_title.Equals(title))
            {
                _title = title;
                if (_fragments.ContainsKey(0) && _fragments[0] != null)
                {
                    ((FragmentLeadArticleCard)_fragments[0]).SetTitle(_title);
                }
            }
        }
    }
}
