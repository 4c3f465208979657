namespace Ixrerex.DataSource
{
    /// <summary>
    /// One row of a list: a city, or the text of a header or footer.
    /// </summary>
    public class ItemListData
    {
        public ItemListDataType Type { get; set; }

        public object Data { get; set; }
    }
}
