/*
 * Supplies a view pager with one browse-list page per category, each built from the shared browse
 * presenter and that category. Each page the pager asks for is created anew and recorded by its
 * position. GetFragmentAtIndex returns the latest page made for a position, or null if the pager
 * has not asked for one yet.
 */
using Android.Support.V4.App;
using Android.Views;
using Ixrerex.DataSource;
using Android.Support.V7.Widget;
using System.Collections.Generic;
using Android.OS;
using Linq = System.Linq.Enumerable;
using Ixrerex.Logic;
using Android.Runtime;
using Android.Support.V4.View;

namespace Ixrerex.Droid
{
    public class AdapterBrowse: FragmentStatePagerAdapter
    {
        IList<Category> _data;
        IPresenterBrowse _presenterBrowse;

        Dictionary<int, FragmentBrowseList> _fragments;

        public AdapterBrowse(FragmentManager fm, IList<Category> data, IPresenterBrowse presenterBrowse) : base(fm)
        {
            _data = data;
            _presenterBrowse = presenterBrowse;
            _fragments = new Dictionary<int, FragmentBrowseList>();
        }

        public override int Count => _data.Count;

        public override Fragment GetItem(int position)
        {
            // Replaces any earlier entry, so the map follows the pager's most recent request for
            // this position.
            _fragments[position] = FragmentBrowseList.NewInstance(_presenterBrowse, _data[position]);
            return _fragments[position];
        }

        public FragmentBrowseList GetFragmentAtIndex(int position)
        {
            if (_fragments.ContainsKey(position) && _fragments[position] != null)
            {
                return _fragments[position];
            }

            return null;
        }

        /// <summary>
        /// Count reads the new list from the next call on, while pages already built keep the
        /// category they were made with.
        /// </summary>
        public void SetCategoryData(IList<Category> newCategories)
        {
            _data = newCategories;
        }
    }
}
