/*
 * Declares the browse view: selected city text, category list data and display, a category click,
 * and current category state kept under an AppStateName key.
 */
using Ixrerex.DataSource;
using System.Collections.Generic;

namespace Ixrerex.Logic
{
    public interface IViewBrowse : IViewBase
    {
        void SetSelectedCityText(string selectedCity);
        void SetCategoriesData(IList<Category> data);
        void DisplayCategoryList(Category category, bool reloadListForThisCategory);
        void OnCategoryClick(Category category);
        /// <summary>
        /// Set, Get and Delete together manage one int value per AppStateName key.
        /// </summary>
        void SetAppStateCurrentCategory(AppStateName key, int value);
        int GetAppStateCurrentCategory(AppStateName key);
        void DeleteAppStateCurrentCategory(AppStateName key);
    }
}
