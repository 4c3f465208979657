/*
 * A list section with header text, footer text and its ItemListData items.
 */
using System.Collections.Generic;

namespace Ixrerex.DataSource
{
    public class SectionListData
    {
        public string Header { get; set; }

        public string Footer { get; set; }

        public IList<ItemListData> Items { get; set; }
    }
}
