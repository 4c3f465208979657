namespace Ixrerex.DataSource
{
    public class Category : ModelBase
    {
        public int Id { get; set; }

        /// <summary>
        /// Position of the category in the browse pager.
        /// </summary>
        public int Index { get; set; }

        public string Name { get; set; }

        public string Slug { get; set; }

        /// <summary>
        /// The one category kept when none could be loaded yet.
        /// </summary>
        public static Category NewsCategoryStub => new Category { Id = 0, Index = 0, Name = "Wiadomości", Slug = "wiadomosci" };
    }
}
