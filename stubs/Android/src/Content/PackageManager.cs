// Stand-in for Android.Content.PM and Android.Content.Res: the installed package (from the app's manifest),
// assets, string resources from Resources/values/strings.xml, and styled attributes of inflated views.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Util;

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        SingleTask = 2
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string VersionName { get; set; }

        public int VersionCode { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// Only this app is installed on the device.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Platform.PackageName)
            {
                throw new NameNotFoundException(packageName);
            }
            return new PackageInfo { PackageName = packageName, VersionName = Platform.VersionName, VersionCode = Platform.VersionCode };
        }

        public class NameNotFoundException : AndroidException
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
    }

    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName)
        {
            var path = Path.Combine(Platform.AppFolder, "Assets", fileName);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(fileName);
            }
            return File.OpenRead(path);
        }
    }

    public class Resources : Java.Lang.Object
    {
        private static Dictionary<string, string> _strings;

        /// <summary>
        /// Fixed values, whereas Android reports the real display's metrics.
        /// </summary>
        public virtual DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, Density = 2.625f };

        public virtual string GetString(int id)
        {
            var name = Platform.ResourceName(id, "String");
            if (_strings == null)
            {
                var file = XDocument.Load(Path.Combine(Platform.AppFolder, "Resources", "values", "strings.xml"));
                // Only \' and \" are unescaped; other escapes such as \n stay as written, unlike
                // Android's resource compiler.
                _strings = file.Root.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value.Replace("\\'", "'").Replace("\\\"", "\""));
            }
            return _strings.TryGetValue(name, out var value) ? value : throw new NotFoundException("String resource " + name);
        }

        public class NotFoundException : AndroidException
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }

        public class Theme : Java.Lang.Object
        {
            /// <summary>
            /// The values the attribute set gives for the attributes of a styleable.
            /// </summary>
            public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) =>
                new TypedArray(attrs.Select(a => set?.GetAttributeValue(null, Platform.ResourceName(a, "Attribute"))).ToArray());
        }
    }

    public class TypedArray : Java.Lang.Object
    {
        private readonly string[] _values;

        internal TypedArray(string[] values)
        {
            _values = values;
        }

        /// <summary>
        /// "@id/name" or "@+id/name" gives the id of that name.
        /// </summary>
        public int GetResourceId(int index, int defValue)
        {
            var value = _values[index];
            if (value == null || !value.StartsWith("@"))
            {
                return defValue;
            }
            var parts = value.TrimStart('@', '+').Split('/');
            var kind = parts[0] == "id" ? "Id" : char.ToUpperInvariant(parts[0][0]) + parts[0].Substring(1);
            return Platform.ResourceId(kind, parts[1]);
        }

        public bool GetBoolean(int index, bool defValue) => _values[index] == null ? defValue : bool.Parse(_values[index]);

        /// <summary>
        /// Does nothing; on Android the array must not be read after recycling.
        /// </summary>
        public void Recycle()
        {
        }
    }
}
