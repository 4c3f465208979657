// Stand-in for Android.Widget: text views keep their text (and raise TextChanged), compound buttons their checked
// state (a tap toggles), image views the resource or URL they show, layouts their children; toasts are recorded.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = "";

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get => _text;
            set
            {
                var changed = _text != (value ?? "");
                _text = value ?? "";
                TextFormattedValue = null;
                if (changed)
                {
                    TextChanged?.Invoke(this, new TextChangedEventArgs(_text));
                }
            }
        }

        private Java.Lang.ICharSequence TextFormattedValue { get; set; }

        public Java.Lang.ICharSequence TextFormatted
        {
            // Null after Text is set, whereas Android's getText never returns null and gives the
            // current text.
            get => TextFormattedValue;
            set
            {
                Text = value?.ToString();
                TextFormattedValue = value;
            }
        }

        public IMovementMethod MovementMethod { get; set; }

        /// <summary>
        /// A fixed 48 pixels; Android derives the line height from the font and text size.
        /// </summary>
        public int LineHeight => 48;

        public virtual void SetLines(int lines)
        {
        }

        public void SetText(Java.Lang.ICharSequence text, BufferType type) => TextFormatted = text;

        public void SetTextColor(Color color)
        {
        }

        /// <summary>
        /// With links made clickable (LinkMovementMethod), a tap on the text runs its clickable span.
        /// </summary>
        public override bool PerformClick()
        {
            var link = (TextFormattedValue as SpannableString)?.GetSpans<ClickableSpan>().FirstOrDefault();
            if (!HasOnClickListeners && link != null && MovementMethod is LinkMovementMethod)
            {
                link.OnClick(this);
                return true;
            }
            return base.PerformClick();
        }

        public override bool IsClickable => base.IsClickable
            || MovementMethod is LinkMovementMethod && (TextFormattedValue as SpannableString)?.GetSpans<ClickableSpan>().Any() == true;

        public override string ScreenText => $"\"{Text}\"";

        public sealed class BufferType : Java.Lang.Object
        {
            public static BufferType Spannable { get; } = new BufferType();
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CompoundButton : Button
    {
        private bool _checked;

        public CompoundButton(Context context) : base(context)
        {
        }

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => _checked;
            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    CheckedChange?.Invoke(this, new CheckedChangeEventArgs());
                }
            }
        }

        /// <summary>
        /// A tap toggles the button, then its click listeners run.
        /// </summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }

        public override bool IsClickable => true;

        public override string ScreenText => (Checked ? "[x] " : "[ ] ") + base.ScreenText;

        public class CheckedChangeEventArgs : EventArgs
        {
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }

        public Switch(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// The drawable shown, by name.
        /// </summary>
        public string ImageResourceName { get; private set; }

        /// <summary>
        /// The image loaded into the view from the web.
        /// </summary>
        public string ImageUrl { get; set; }

        public virtual void SetImageResource(int resId)
        {
            var name = Platform.ResourceName(resId, "Drawable");
            Platform.ResourceFile("drawable", name);
            ImageResourceName = name;
            ImageUrl = null;
        }

        public void SetColorFilter(Color color)
        {
        }

        public void ClearColorFilter()
        {
        }

        public override string ScreenText => ImageUrl ?? ImageResourceName;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// No range is kept, while Android clamps progress to between 0 and Max.
        /// </summary>
        public virtual int Progress { get; set; }

        public override string ScreenText => Progress.ToString();
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context)
        {
        }

        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public HorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public HorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected HorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public bool FillViewport { get; set; }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        private readonly string _text;

        private Toast(string text)
        {
            _text = text;
        }

        /// <summary>
        /// The duration is ignored; Android shows the toast for a short or long time according to
        /// it.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public virtual void Show() => Platform.ShowToast(_text);
    }
}
