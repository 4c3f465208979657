namespace Ixrerex.DataSource
{
    public class CityParams
    {
        /// <summary>
        /// The group of a search result: "10" and "8" towns, "7" communes, "4" counties.
        /// </summary>
        public string Order { get; set; }
    }
}
