// Stand-in for the Java side of Mono.Android as the app calls it: Java.Lang (Object, the boxed Integer,
// ICharSequence, IRunnable, Runnable) and Java.Util.Regex. Java objects here are plain .NET objects.
using System;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject, IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; protected set; }

        public static implicit operator Object(int value) => new Integer(value);

        public static explicit operator int(Object value) => ((Integer)value).IntValue();

        public void Dispose()
        {
        }
    }

    public sealed class Integer : Object
    {
        private readonly int _value;

        public Integer(int value)
        {
            _value = value;
        }

        public int IntValue() => _value;

        public override string ToString() => _value.ToString();
    }

    public interface ICharSequence
    {
        int Length();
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
    /// <summary>Only imported by the app.</summary>
    internal static class Namespace { }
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

        public int Start() => _match.Index;

        public int End() => _match.Index + _match.Length;
    }
}
