/*
 * Empty base interface that the view interfaces extend.
 */
namespace Ixrerex.Logic
{
    public interface IViewBase
    {
    }
}
