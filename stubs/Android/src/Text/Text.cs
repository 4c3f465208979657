// Stand-in for Android.Text: HTML turned into plain text, spannable strings keeping their spans (clickable spans
// are what a tap on a link runs), and text change events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Android.Graphics;
using Android.Views;

namespace Android.Text
{
    public enum FromHtmlOptions
    {
        ModeLegacy = 0
    }

    public enum SpanTypes
    {
        ExclusiveExclusive = 33
    }

    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public interface ISpannable : ISpanned
    {
    }

    public class SpannableString : Java.Lang.Object, ISpannable
    {
        private readonly string _text;
        private readonly List<(Java.Lang.Object What, int Start, int End)> _spans = new List<(Java.Lang.Object, int, int)>();

        public SpannableString(string text)
        {
            _text = text;
        }

        /// <summary>
        /// Throws as on a phone when the range is outside the text.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            // The exception is .NET's IndexOutOfRangeException, not the Java
            // IndexOutOfBoundsException that Android throws, and the flags are not kept.
            if (start < 0 || end > _text.Length || start > end)
            {
                throw new IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {_text.Length}");
            }
            _spans.Add((what, start, end));
        }

        public IEnumerable<T> GetSpans<T>() => _spans.Select(s => s.What).OfType<T>();

        public override string ToString() => _text;
    }

    public static class Html
    {
        public static ISpanned FromHtml(string source) => FromHtml(source, FromHtmlOptions.ModeLegacy);

        /// <summary>
        /// Every tag but a line break is dropped and no spans are made, unlike Android, which turns
        /// tags such as links and bold into spans.
        /// </summary>
        public static ISpanned FromHtml(string source, FromHtmlOptions flags) =>
            new SpannableString(WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(source ?? "", "<br ?/?>", "\n"), "<[^>]+>", "")));
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text)
        {
            Text = new CharSequence(text);
        }

        public IEnumerable<char> Text { get; }

        private sealed class CharSequence : IEnumerable<char>
        {
            private readonly string _text;

            public CharSequence(string text)
            {
                _text = text ?? "";
            }

            public IEnumerator<char> GetEnumerator() => _text.GetEnumerator();

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

            public override string ToString() => _text;
        }
    }

    public class TextPaint : Paint
    {
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : Runtime.IJavaObject
    {
    }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
    }
}

namespace Android.Text.Style
{
    public abstract class CharacterStyle : Java.Lang.Object
    {
    }

    public abstract class ClickableSpan : CharacterStyle
    {
        public abstract void OnClick(View widget);

        public virtual void UpdateDrawState(TextPaint ds)
        {
        }
    }

    public class ForegroundColorSpan : CharacterStyle
    {
        public ForegroundColorSpan(Color color)
        {
        }
    }
}
