// Stand-in for the Android support library's fragments (v4 App): fragments added by transactions or by a
// FragmentStatePagerAdapter get their views created into their container and follow the activity's lifecycle.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        private FragmentManager _childFragmentManager;
        private bool _resumed;

        public Fragment()
        {
        }

        public FragmentActivity Activity { get; private set; }

        public Context Context => Activity;

        public Resources Resources => Activity.Resources;

        public FragmentManager FragmentManager { get; private set; }

        public FragmentManager ChildFragmentManager => _childFragmentManager ?? (_childFragmentManager = new FragmentManager(Activity, this));

        public Fragment ParentFragment { get; private set; }

        public Bundle Arguments { get; set; }

        public bool IsAdded { get; private set; }

        public bool IsHidden { get; private set; }

        public View View { get; private set; }

        internal ViewGroup Container { get; private set; }

        internal IEnumerable<Fragment> AllFragments => _childFragmentManager?.AllFragments ?? Enumerable.Empty<Fragment>();

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState)
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnDestroy()
        {
        }

        internal void PerformAdd(FragmentActivity activity, FragmentManager manager, ViewGroup container)
        {
            Activity = activity;
            FragmentManager = manager;
            ParentFragment = manager.Parent;
            Container = container;
            IsAdded = true;
            // Saved state is always null and there is no attach, start or activity-created step,
            // unlike the support library's lifecycle.
            OnCreate(null);
            View = OnCreateView(LayoutInflater.From(activity), container, null);
            if (View != null)
            {
                // A missing container only skips adding the view here, where the support library
                // throws when no view has the container's id.
                container?.AddView(View);
                OnViewCreated(View, null);
                View.AttachToWindow();
            }
            if (activity.IsResumed)
            {
                PerformResume();
            }
        }

        internal void PerformResume()
        {
            if (_resumed || !IsAdded)
            {
                return;
            }
            _resumed = true;
            OnResume();
            foreach (var child in AllFragments.ToList())
            {
                child.PerformResume();
            }
        }

        internal void PerformPause()
        {
            if (!_resumed)
            {
                return;
            }
            foreach (var child in AllFragments.ToList())
            {
                child.PerformPause();
            }
            _resumed = false;
            OnPause();
        }

        internal void PerformDestroy()
        {
            PerformPause();
            foreach (var child in AllFragments.ToList())
            {
                child.PerformDestroy();
            }
            OnDestroy();
            if (View != null)
            {
                Container?.RemoveView(View);
            }
            IsAdded = false;
        }

        /// <summary>
        /// Only the view's visibility changes; the support library also calls OnHiddenChanged,
        /// which this class lacks.
        /// </summary>
        internal void SetHidden(bool hidden)
        {
            if (IsHidden == hidden)
            {
                return;
            }
            IsHidden = hidden;
            if (View != null)
            {
                View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
            }
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager _supportFragmentManager;

        public FragmentManager SupportFragmentManager => _supportFragmentManager ?? (_supportFragmentManager = new FragmentManager(this));

        internal override IEnumerable<Fragment> AllFragments => _supportFragmentManager?.AllFragments ?? Enumerable.Empty<Fragment>();
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity _activity;
        private readonly List<Fragment> _fragments = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity, Fragment parent = null)
        {
            _activity = activity;
            Parent = parent;
        }

        internal Fragment Parent { get; }

        internal IEnumerable<Fragment> AllFragments => _fragments.SelectMany(f => new[] { f }.Concat(f.AllFragments)).ToList();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        internal void Add(Fragment fragment, ViewGroup container)
        {
            _fragments.Add(fragment);
            fragment.PerformAdd(_activity, this, container);
        }

        internal void Remove(Fragment fragment)
        {
            if (_fragments.Remove(fragment))
            {
                fragment.PerformDestroy();
            }
        }

        internal ViewGroup Container(int containerViewId) => (ViewGroup)_activity.FindViewById(containerViewId);
    }

    /// <summary>
    /// Commit runs the operations on the main looper after the current code, as on a phone.
    /// </summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;
        private readonly List<Action> _operations = new List<Action>();

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            _operations.Add(() => _manager.Add(fragment, _manager.Container(containerViewId)));
            return this;
        }

        public FragmentTransaction Show(Fragment fragment)
        {
            _operations.Add(() => fragment.SetHidden(false));
            return this;
        }

        public FragmentTransaction Hide(Fragment fragment)
        {
            _operations.Add(() => fragment.SetHidden(true));
            return this;
        }

        public int Commit()
        {
            Looper.MainLooper.Post(() => _operations.ForEach(operation => operation()));
            // Always 0, where the support library returns a negative number for a transaction not
            // added to the back stack.
            return 0;
        }
    }

    /// <summary>
    /// Pages are fragments from GetItem, added to the pager through the given fragment manager.
    /// </summary>
    public abstract class FragmentStatePagerAdapter : V4.View.PagerAdapter
    {
        private readonly FragmentManager _manager;

        protected FragmentStatePagerAdapter(FragmentManager fm)
        {
            _manager = fm;
        }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            // Added at once, with no transaction; the support library adds pages in a transaction
            // committed in FinishUpdate and keeps their saved state.
            _manager.Add(fragment, container);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => _manager.Remove((Fragment)@object);

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : V4.App.FragmentActivity
    {
    }
}

namespace Android.Support.V4.Content
{
    /// <summary>Only imported by the app.</summary>
    internal static class Namespace { }
}

namespace Android.Support.V4.Content.Res
{
    /// <summary>Only imported by the app.</summary>
    internal static class Namespace { }
}

namespace Android.Support.V4.Graphics.Drawable
{
    /// <summary>Only imported by the app.</summary>
    internal static class Namespace { }
}

namespace Android.Support.V4.Text
{
    /// <summary>Only imported by the app.</summary>
    internal static class Namespace { }
}

namespace Android.Support.V4.View.Animation
{
    /// <summary>Only imported by the app.</summary>
    internal static class Namespace { }
}

namespace Android.Support.V7.Content
{
    /// <summary>Only imported by the app.</summary>
    internal static class Namespace { }
}
