// Stand-in for the Java side of Mono.Android as the app and the binding library call it: Java.Lang (Object and the
// boxed values, Enum, Throwable), Java.IO, Java.Net, Java.Util and Java.Util.Regex. Java objects are .NET objects
// whose handles the JNI stand-in (Runtime/Jni.cs) keeps.
using System;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Java.Lang
{
    /// <summary>
    /// A Java object's managed peer: its handle is registered with the JNI stand-in, which answers calls on it.
    /// </summary>
    public class Object : IJavaObject, Java.Interop.IJavaPeerable, IDisposable
    {
        private readonly bool _createdManaged;
        private IntPtr _handle;

        /// <summary>
        /// A Java object made on the managed side: it gets its handle when one is first asked for.
        /// </summary>
        public Object()
        {
            _createdManaged = true;
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                // Made on first use, where Mono.Android creates the Java instance in the
                // constructor.
                if (_handle == IntPtr.Zero && _createdManaged)
                {
                    SetHandle(JNIEnv.NewHandle(), JniHandleOwnership.TransferLocalRef);
                }
                return _handle;
            }
        }

        public virtual Java.Interop.JniPeerMembers JniPeerMembers => null;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = value;
            if (value != IntPtr.Zero)
            {
                JNIEnv.Register(value, this);
            }
        }

        /// <summary>
        /// The peer of a handle: the registered object, or a new peer of T for a handle the Java side made.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            JNIEnv.Peer(handle, typeof(T)) as T;

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T>(handle, transfer);

        public static implicit operator Object(int value) => new Integer(value);

        public static explicit operator int(Object value) => ((Integer)value).IntValue();

        /// <summary>
        /// Empty: the handle stays registered with JNIEnv, unlike Mono.Android, where Dispose
        /// releases the Java reference.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class Integer : Object
    {
        private readonly int _value;

        public Integer(int value)
        {
            _value = value;
        }

        protected Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public int IntValue() => _value;

        public override string ToString() => _value.ToString();
    }

    public class Long : Object
    {
        private readonly long _value;

        public Long(long value)
        {
            _value = value;
        }

        protected Long(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override string ToString() => _value.ToString();
    }

    public class Boolean : Object
    {
        private readonly bool _value;

        public Boolean(bool value)
        {
            _value = value;
        }

        protected Boolean(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override string ToString() => _value ? "true" : "false";
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    /// <summary>
    /// A Java object, as the binding library casts it to one.
    /// </summary>
    public class Throwable : Object
    {
        /// <summary>
        /// Unlike Mono.Android, where Throwable derives from System.Exception, this class cannot be
        /// thrown.
        /// </summary>
        public Throwable()
        {
        }

        protected Throwable(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception()
        {
        }

        protected Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public interface ICloneable : IJavaObject
    {
    }

    public interface ICharSequence
    {
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }

    public class Runnable : Object, IRunnable
    {
        private readonly Action _action;

        public Runnable(Action action)
        {
            _action = action;
        }

        public void Run() => _action();
    }
}

namespace Java.Util
{
    public interface IQueue : IJavaObject
    {
    }
}

namespace Java.IO
{
    public interface ISerializable : IJavaObject
    {
    }
}

namespace Java.Net
{
    public class HttpCookie : Java.Lang.Object
    {
        public HttpCookie(string name, string value)
        {
            Name = name;
            Value = value;
        }

        protected HttpCookie(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public string Name { get; }

        public string Value { get; }

        public override string ToString() => Name + "=" + Value;
    }

    public abstract class HttpURLConnection : Java.Lang.Object
    {
    }
}

namespace Java.Text
{
    /// <summary>Only imported by the app.</summary>
    internal static class Namespace { }
}

namespace Java.Util.Regex
{
    using Regex = System.Text.RegularExpressions.Regex;
    using Match = System.Text.RegularExpressions.Match;

    [Flags]
    public enum RegexOptions
    {
        None = 0,
        CaseInsensitive = 2
    }

    public sealed class Pattern : Java.Lang.Object
    {
        private readonly Regex _regex;

        private Pattern(Regex regex)
        {
            _regex = regex;
        }

        public static Pattern Compile(string regex, RegexOptions flags) =>
            new Pattern(new Regex(regex, (flags & RegexOptions.CaseInsensitive) != 0 ? System.Text.RegularExpressions.RegexOptions.IgnoreCase : System.Text.RegularExpressions.RegexOptions.None));

        /// <summary>
        /// Escapes each special character with Regex.Escape, where Java's Pattern.quote wraps the
        /// text in \Q and \E; patterns follow .NET, not Java, syntax.
        /// </summary>
        public static string Quote(string text) => Regex.Escape(text);

        public Matcher Matcher(string input) => new Matcher(_regex, input);
    }

    public sealed class Matcher : Java.Lang.Object
    {
        private readonly Regex _regex;
        private readonly string _input;
        private Match _match;

        internal Matcher(Regex regex, string input)
        {
            _regex = regex;
            _input = input;
        }

        public bool Find()
        {
            _match = _match == null ? _regex.Match(_input) : _match.NextMatch();
            return _match.Success;
        }

        /// <summary>
        /// After a failed Find, Start and End give 0 from the failed match, and before any Find
        /// they throw NullReferenceException, where Java throws IllegalStateException in both
        /// cases.
        /// </summary>
        public int Start() => _match.Index;

        public int End() => _match.Index + _match.Length;
    }
}
