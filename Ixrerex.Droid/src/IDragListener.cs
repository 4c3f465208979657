/*
 * Declares callbacks for when a view starts being dragged and when it closes.
 */
namespace Ixrerex.Droid
{
    public interface IDragListener
    {
        void OnStartDraggingView();
        void OnViewClosed();
    }
}
