/*
 * Extension methods that hide or show the soft keyboard for a view; both do nothing when the view
 * is null.
 */
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;

namespace Ixrerex.Droid
{
    public static class HelperSoftwareKeyboard
    {
        public static void HideKeyboard(this View view)
        {
            if (view != null)
            {
                var inputMethodManager = (InputMethodManager)view.Context.GetSystemService(Context.InputMethodService);
                // The view's window token selects which window's keyboard to close; flag 0
                // requests no special hide behaviour.
                inputMethodManager.HideSoftInputFromWindow(view.WindowToken, 0);
            }
        }

        public static void ShowKeyboard(this View view)
        {
            if (view != null)
            {
                // Focus is requested first so the view is the input target before the keyboard is
                // asked to appear.
                view.RequestFocus();
                var manager = view.Context.GetSystemService(Context.InputMethodService) as InputMethodManager;

                manager.ShowSoftInput(view, ShowFlags.Forced);
                manager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
            }
        }
    }
}
