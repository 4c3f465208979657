/*
 * Declares the city select presenter: item, add, reset and submit handlers, and a synchronous
 * IsAnyCitySelected query.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public interface IPresenterCitySelect : IPresenterBase
    {
        void OnItemListSelect(ItemListData item);
        void OnAddButtonClick();
        void OnResetButtonClick();
        void OnSubmitButtonClick();

        bool IsAnyCitySelected();
    }
}
