/*
 * List helpers: one interleaves items into a list at a fixed interval, the other strips spaces
 * from every string in place.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public static class ListExtensions
    {
        public static void InsertItemsListAtEvery<T>(this List<T> list, int repeatingNumber, List<T> itemsList)
        {
            if (list == null) return;

            if (itemsList == null) return;

            if (repeatingNumber <= 0) return;

            var index = 0;
            // Positions are taken in the growing list. With [a,b,c,d,e], interval 2 and items
            // [X,Y,Z], inserts go to positions 1, 3 and 5, giving [a,X,b,Y,c,Z,d,e]. Nothing is
            // appended at the end, and items left over are skipped.
            for (int i = repeatingNumber - 1; i <= (list.Count - 1); i += repeatingNumber)
            {
                if (index < itemsList.Count())
                {
                    list.Insert(i, itemsList[index]);
                }
                index++;
            }
        }

        public static void RemoveSpacesFromStringItems(this List<string> list)
        {
            if (list == null) return;

            for (int i = 0; i < list.Count; i++)
            {
                list[i] = list[i].RemoveSpaces();
            }
        }
    }
}
