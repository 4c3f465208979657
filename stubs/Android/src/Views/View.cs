// Stand-in for Android.Views.View and ViewGroup: views keep their state (id, text in subclasses, visibility,
// listeners, children, tags, padding, a fixed geometry) and never draw or measure. Taps come from the device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum LayerType
    {
        None = 0,
        Software = 1,
        Hardware = 2
    }

    public enum OverScrollMode
    {
        Always = 0,
        IfContentScrolls = 1,
        Never = 2
    }

    public class View : Java.Lang.Object
    {
        private EventHandler _click;
        private IOnClickListener _clickListener;
        /// <summary>
        /// A view is 1080 by 1920 until its layout params give it a positive size, whereas in
        /// Android a view that has not been laid out is 0 by 0.
        /// </summary>
        private int _width = 1080;
        private int _height = 1920;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context)
        {
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; private set; }

        public Resources Resources => Context?.Resources ?? new Resources();

        public int Id { get; set; } = -1;

        public ViewGroup Parent { get; internal set; }

        public Java.Lang.Object Tag { get; set; }

        public virtual ViewStates Visibility { get; set; }

        public event EventHandler Click
        {
            add => _click += value;
            remove => _click -= value;
        }

        public event EventHandler<TouchEventArgs> Touch;

        public bool HasOnClickListeners => _click != null || _clickListener != null;

        /// <summary>
        /// Whether a tap on the view does something; else it goes to the view's parent.
        /// </summary>
        public virtual bool IsClickable => HasOnClickListeners || Touch != null;

        public void SetOnClickListener(IOnClickListener listener)
        {
            _clickListener = listener;
            if (listener == null)
            {
                _click = null;
            }
        }

        /// <summary>
        /// A finger tap. A view with a Touch handler gets the down and up events and, as in Xamarin, the
        /// handled events consume the tap; otherwise the click listeners run.
        /// </summary>
        public virtual bool PerformClick()
        {
            if (Touch != null)
            {
                var down = new TouchEventArgs(true, new MotionEvent(MotionEventActions.Down, 10, 10));
                Touch(this, down);
                var up = new TouchEventArgs(true, new MotionEvent(MotionEventActions.Up, 10, 10));
                Touch(this, up);
                if (up.Handled)
                {
                    return true;
                }
            }
            _click?.Invoke(this, EventArgs.Empty);
            _clickListener?.OnClick(this);
            return HasOnClickListeners;
        }

        #region Geometry (fixed; nothing is measured)

        public int Left { get; internal set; }

        public int Top { get; internal set; }

        public int Width
        {
            get => LayoutParameters?.Width > 0 ? LayoutParameters.Width : _width;
            internal set => _width = value;
        }

        public int Height
        {
            get => LayoutParameters?.Height > 0 ? LayoutParameters.Height : _height;
            internal set => _height = value;
        }

        public int Right => Left + Width;

        public int Bottom => Top + Height;

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public float Alpha { get; set; } = 1;

        public float ScaleX { get; set; } = 1;

        public float ScaleY { get; set; } = 1;

        public float TranslationX { get; set; }

        public float TranslationY { get; set; }

        public OverScrollMode OverScrollMode { get; set; }

        public bool HorizontalScrollBarEnabled { get; set; }

        public bool SaveFromParentEnabled { get; set; } = true;

        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

        public IBinder WindowToken { get; } = new Binder();

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public void SetY(float y) => Top = (int)y;

        public void GetLocationOnScreen(int[] location)
        {
            // Android also counts translations, scrolling and the window's place on the screen;
            // here only the Left and Top of the view and its parents add up.
            location[0] = Left + (Parent == null ? 0 : LocationOf(Parent, 0));
            location[1] = Top + (Parent == null ? 0 : LocationOf(Parent, 1));
        }

        private static int LocationOf(View view, int axis)
        {
            var location = new int[2];
            view.GetLocationOnScreen(location);
            return location[axis];
        }

        /// <summary>
        /// Android moves the content and updates ScrollX and ScrollY; this stub keeps no scroll
        /// position.
        /// </summary>
        public virtual void ScrollTo(int x, int y)
        {
        }

        #endregion

        /// <summary>
        /// Always reports success, while Android returns false for a view that cannot take focus.
        /// </summary>
        public bool RequestFocus() => true;

        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        public void StartAnimation(Animations.Animation animation)
        {
        }

        public void Invalidate()
        {
        }

        public void PostInvalidate()
        {
        }

        public virtual void RequestLayout()
        {
        }

        public virtual void SetBackgroundColor(Color color)
        {
        }

        /// <summary>
        /// The drawable's file is looked up but no background is kept, unlike Android, which sets
        /// it as the view's background.
        /// </summary>
        public virtual void SetBackgroundResource(int resid)
        {
            Platform.ResourceFile("drawable", Platform.ResourceName(resid, "Drawable"));
        }

        public virtual void SetLayerType(LayerType layerType, Paint paint)
        {
        }

        public void SetWillNotDraw(bool willNotDraw)
        {
        }

        /// <summary>
        /// Android's default returns true for a clickable view and runs its click on the up event;
        /// this stub always returns false.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e) => false;

        protected virtual void OnAttachedToWindow()
        {
        }

        protected virtual void OnFinishInflate()
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        public virtual void ComputeScroll()
        {
        }

        internal void FinishInflate() => OnFinishInflate();

        internal void AttachToWindow()
        {
            OnAttachedToWindow();
            OnSizeChanged(Width, Height, 0, 0);
            foreach (var child in (this as ViewGroup)?.Children ?? Enumerable.Empty<View>())
            {
                child.AttachToWindow();
            }
        }

        public View FindViewById(int id) => Find(v => v.Id == id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        internal virtual View Find(Func<View, bool> match) => match(this) ? this : null;

        /// <summary>
        /// The state the device prints for the view (text, checked state, image, URL); null when none.
        /// </summary>
        public virtual string ScreenText => null;

        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }

        private sealed class Binder : Java.Lang.Object, IBinder
        {
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public IReadOnlyList<View> Children => _children.ToList();

        public int ChildCount => _children.Count;

        public Android.Animation.LayoutTransition LayoutTransition { get; set; }

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public virtual void AddView(View child) => AddView(child, -1);

        /// <summary>
        /// A child that already has a parent is moved here, whereas Android throws
        /// IllegalStateException until it is removed from that parent first.
        /// </summary>
        public virtual void AddView(View child, int index)
        {
            child.Parent?.RemoveView(child);
            child.Parent = this;
            if (index < 0 || index > _children.Count)
            {
                _children.Add(child);
            }
            else
            {
                _children.Insert(index, child);
            }
        }

        public virtual void AddView(View child, int width, int height)
        {
            child.LayoutParameters = new LayoutParams(width, height);
            AddView(child);
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view))
            {
                view.Parent = null;
            }
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in _children)
            {
                child.Parent = null;
            }
            _children.Clear();
        }

        public virtual void SetClipToPadding(bool clipToPadding)
        {
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        internal override View Find(Func<View, bool> match)
        {
            if (match(this))
            {
                return this;
            }
            foreach (var child in _children.ToList())
            {
                var found = child.Find(match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Mask = 255
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        private readonly float _x;
        private readonly float _y;

        public MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            _x = x;
            _y = y;
        }

        public MotionEventActions Action { get; }

        public float GetX() => _x;

        public float GetY() => _y;
    }

    /// <summary>
    /// Animations end at once: the end action runs on the main looper right after the caller.
    /// </summary>
    public sealed class ViewPropertyAnimator : Java.Lang.Object
    {
        private readonly View _view;

        internal ViewPropertyAnimator(View view)
        {
            _view = view;
        }

        public ViewPropertyAnimator ScaleX(float value)
        {
            _view.ScaleX = value;
            return this;
        }

        public ViewPropertyAnimator ScaleY(float value)
        {
            _view.ScaleY = value;
            return this;
        }

        public ViewPropertyAnimator TranslationX(float value)
        {
            _view.TranslationX = value;
            return this;
        }

        public ViewPropertyAnimator TranslationY(float value)
        {
            _view.TranslationY = value;
            return this;
        }

        public ViewPropertyAnimator SetDuration(long duration) => this;

        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable)
        {
            Looper.MainLooper.Post(runnable.Run);
            return this;
        }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        TranslucentStatus = 67108864,
        DrawsSystemBarBackgrounds = -2147483648
    }

    public class Window : Java.Lang.Object
    {
        public void AddFlags(WindowManagerFlags flags)
        {
        }

        public void ClearFlags(WindowManagerFlags flags)
        {
        }

        public void SetStatusBarColor(Color color)
        {
        }
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem GetItem(int index);
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }

        string TitleFormatted { get; }

        bool IsEnabled { get; }

        IMenuItem SetEnabled(bool enabled);
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        internal Animation()
        {
        }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id)
        {
            var name = Platform.ResourceName(id, "Animation");
            Platform.ResourceFile("anim", name);
            return new Animation();
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1
    }

    public enum ShowFlags
    {
        Implicit = 1,
        Forced = 2
    }

    /// <summary>
    /// The on-screen keyboard: whether it shows is written to the device log.
    /// </summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            DeviceState.Log("keyboard hidden");
            return true;
        }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            DeviceState.Log("keyboard shown");
            return true;
        }

        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => DeviceState.Log("keyboard toggled");
    }
}
