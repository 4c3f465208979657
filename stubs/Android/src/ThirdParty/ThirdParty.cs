// Stand-ins for the bindings the app uses: the support design library's BottomNavigationView (items from the menu
// resource named by app:menu, each a tappable child), Lottie's animation view (the animation must be in the
// assets; it never draws), Picasso (records the image URL on the target view) and the CircleButton namespace.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public class BottomNavigationView : FrameLayout
    {
        private readonly MenuItems _menu = new MenuItems();

        public BottomNavigationView(Context context) : base(context)
        {
        }

        public BottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var menu = attrs?.GetAttributeValue(null, "menu");
            if (menu == null)
            {
                return;
            }
            var file = XDocument.Load(Platform.ResourceFile("menu", menu.Substring(menu.IndexOf('/') + 1)));
            XNamespace android = "http://schemas.android.com/apk/res/android";
            foreach (var element in file.Root.Elements("item"))
            {
                var id = (string)element.Attribute(android + "id");
                var item = new MenuItem(Platform.ResourceId("Id", id.Substring(id.IndexOf('/') + 1)), (string)element.Attribute(android + "title"));
                _menu.Items.Add(item);
                var button = new TextView(context) { Id = item.ItemId, Text = item.TitleFormatted };
                button.Click += (sender, e) =>
                {
                    if (item.IsEnabled)
                    {
                        // The item is marked selected before the event and whatever the handler
                        // does, where the support library selects it only when the listener
                        // reports the selection handled.
                        SelectedItemId = item.ItemId;
                        NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(item));
                    }
                };
                AddView(button);
            }
        }

        public IMenu Menu => _menu;

        /// <summary>
        /// Setting it only stores the id, unlike the support library, where it selects that item
        /// and calls the selection listener.
        /// </summary>
        public int SelectedItemId { get; set; }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(IMenuItem item)
            {
                Item = item;
            }

            public IMenuItem Item { get; }
        }

        private sealed class MenuItems : Java.Lang.Object, IMenu
        {
            public List<IMenuItem> Items { get; } = new List<IMenuItem>();

            public IMenuItem GetItem(int index) => Items[index];
        }

        private sealed class MenuItem : Java.Lang.Object, IMenuItem
        {
            public MenuItem(int itemId, string title)
            {
                ItemId = itemId;
                TitleFormatted = title;
            }

            public int ItemId { get; }

            public string TitleFormatted { get; }

            public bool IsEnabled { get; private set; } = true;

            public IMenuItem SetEnabled(bool enabled)
            {
                IsEnabled = enabled;
                return this;
            }
        }
    }
}

namespace Com.Airbnb.Lottie
{
    public class LottieAnimationView : ImageView
    {
        public LottieAnimationView(Context context) : base(context)
        {
        }

        public LottieAnimationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int RepeatCount { get; set; }

        public bool IsAnimating { get; private set; }

        public string AnimationName { get; private set; }

        /// <summary>
        /// The animation file is read from the assets; a missing one throws.
        /// </summary>
        public void SetAnimation(string assetName)
        {
            using (Context.Assets.Open(assetName))
            {
                AnimationName = assetName;
            }
        }

        public void PlayAnimation() => IsAnimating = true;

        public void CancelAnimation() => IsAnimating = false;

        public override string ScreenText => IsAnimating ? "playing " + AnimationName : AnimationName;
    }
}

namespace Square.Picasso
{
    public interface ITransformation : Android.Runtime.IJavaObject
    {
        string Key { get; }

        Bitmap Transform(Bitmap source);
    }

    public class Picasso : Java.Lang.Object
    {
        private Picasso()
        {
        }

        /// <summary>
        /// A new instance each call, where Picasso returns one shared instance.
        /// </summary>
        public static Picasso With(Context context) => new Picasso();

        public RequestCreator Load(string path) => new RequestCreator(path);
    }

    /// <summary>
    /// Nothing is downloaded: the target view records the URL it would show.
    /// </summary>
    public class RequestCreator : Java.Lang.Object
    {
        private readonly string _path;

        internal RequestCreator(string path)
        {
            _path = path;
        }

        /// <summary>
        /// The transformation is dropped and never run.
        /// </summary>
        public RequestCreator Transform(ITransformation transformation) => this;

        public void Into(ImageView target) => target.ImageUrl = _path;
    }
}

namespace AT.Markushi.UI
{
    /// <summary>Only imported by the app.</summary>
    internal static class Namespace { }
}
