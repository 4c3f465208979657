using System.Collections.Generic;
using System.Linq;

namespace Ixrerex.DataSource
{
    public static class Category_Extensions
    {
        /// <summary>
        /// Numbers the categories 0, 1, 2... in the order given, so the index is the pager position.
        /// </summary>
        public static IList<Category> FixIndexes(this IList<Category> categories)
        {
            return categories.Select((category, index) =>
            {
                category.Index = index;
                return category;
            }).ToList();
        }
    }
}
