using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using System;

namespace Ixrerex.Droid
{
    /// <summary>
    /// Text span whose colour and underline are fixed at construction. Taps are forwarded to the
    /// Click delegate.
    /// </summary>
    public class HelperClickableSpan : ClickableSpan
    {
        private string _color;
        private bool _underLine;
        public Action<View> Click;

        public HelperClickableSpan(string color, bool underLine = true)
        {
            _color = color;
            _underLine = underLine;
        }

        public override void OnClick(View widget)
        {
            // With no handler attached, a tap does nothing.
            if (Click != null)
            {
                Click(widget);
            }
        }

        public override void UpdateDrawState(TextPaint ds)
        {
            base.UpdateDrawState(ds);
            // The colour string is parsed on every redraw. It must be a form Color.ParseColor
            // accepts, such as "#1287ff", or drawing throws.
            ds.Color = Color.ParseColor(_color);
            ds.UnderlineText = _underLine;
        }
    }
}
