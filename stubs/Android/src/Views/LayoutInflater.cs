// Stand-in for LayoutInflater: builds the view tree from the app's layout XML (Resources/layout/NAME.xml).
// Element names map to the stand-in's or the app's view classes, android:id to the Resource.Id constant of that
// name; custom views get the element's attributes through IAttributeSet, and OnFinishInflate runs after their children.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        private readonly Context _context;

        private LayoutInflater(Context context)
        {
            _context = context;
        }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        /// <summary>
        /// Android ignores the top element's layout_width and layout_height when root is null; this
        /// stub applies them in every case.
        /// </summary>
        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var name = Platform.ResourceName(resource, "Layout");
            var document = XDocument.Load(Platform.ResourceFile("layout", name));
            var view = Create(document.Root);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        private View Create(XElement element)
        {
            var attributes = new XmlAttributeSet(element);
            var type = ViewType(element.Name.LocalName);
            var withAttributes = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
            var view = withAttributes != null
                ? (View)withAttributes.Invoke(new object[] { _context, attributes })
                : (View)Activator.CreateInstance(type, _context);
            Apply(view, element);
            foreach (var child in element.Elements())
            {
                ((ViewGroup)view).AddView(Create(child));
            }
            view.FinishInflate();
            return view;
        }

        private static Type ViewType(string name)
        {
            if (_types.TryGetValue(name, out var known))
            {
                return known;
            }
            // Class names are matched ignoring case here, unlike Android, where a name in the
            // wrong case fails to inflate.
            var candidates = name.Contains('.') ? new[] { name } : new[] { "Android.Widget." + name, "Android.Views." + name, "Android.Webkit." + name };
            var type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => candidates.Select(c => a.GetType(c, false, true)))
                .FirstOrDefault(t => t != null && typeof(View).IsAssignableFrom(t))
                ?? throw new InflateException($"Error inflating class {name}");
            _types[name] = type;
            return type;
        }

        private static void Apply(View view, XElement element)
        {
            string Attribute(string name) => (string)element.Attribute(AndroidNs + name);
            view.LayoutParameters = new ViewGroup.LayoutParams(Size(view, Attribute("layout_width")), Size(view, Attribute("layout_height")));
            var id = Attribute("id");
            if (id != null)
            {
                view.Id = Platform.ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            }
            switch (Attribute("visibility"))
            {
                case "gone":
                    view.Visibility = ViewStates.Gone;
                    break;
                case "invisible":
                    view.Visibility = ViewStates.Invisible;
                    break;
            }
            var text = Attribute("text");
            if (text != null && view is TextView textView)
            {
                textView.Text = text.StartsWith("@string/") ? view.Resources.GetString(Platform.ResourceId("String", text.Substring(8))) : text;
            }
            if (Attribute("checked") == "true" && view is CompoundButton button)
            {
                button.Checked = true;
            }
            var source = Attribute("src");
            if (source != null && view is ImageView image)
            {
                image.SetImageResource(Platform.ResourceId("Drawable", source.Substring(source.IndexOf('/') + 1)));
            }
            var background = Attribute("background");
            if (background != null && background.StartsWith("@drawable/"))
            {
                view.SetBackgroundResource(Platform.ResourceId("Drawable", background.Substring(10)));
            }
        }

        /// <summary>
        /// match_parent, wrap_content or a size in dp, in pixels.
        /// </summary>
        private static int Size(View view, string value)
        {
            switch (value)
            {
                case null:
                case "wrap_content":
                    return ViewGroup.LayoutParams.WrapContent;
                case "match_parent":
                case "fill_parent":
                    return ViewGroup.LayoutParams.MatchParent;
                default:
                    var number = float.Parse(value.TrimEnd('d', 'p', 'x', 's'), System.Globalization.CultureInfo.InvariantCulture);
                    // Here sp is scaled by Density like dp, whereas Android also applies the
                    // user's font scale to sp.
                    return (int)(value.EndsWith("px") ? number : number * view.Resources.DisplayMetrics.Density);
            }
        }

        private sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
        {
            private readonly XElement _element;

            public XmlAttributeSet(XElement element)
            {
                _element = element;
            }

            public string GetAttributeValue(string namespaceUri, string name) =>
                (string)_element.Attributes().FirstOrDefault(a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri));
        }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message)
        {
        }
    }
}
