/*
 * Holds fixed query values: a category id and filter slug, sorting keys, numeric source ids kept
 * as strings, a brand name, and the source id that article requests exclude by default.
 */
namespace Ixrerex.DataSource
{
    public class Constants
    {
        public const string CategoryWorkId             = "508";
        public const string CategoryWorkFilterFieldSlugName = "category-work";
        public const string SortingType                = "sorting_type";
        public const string SortingTypeNewest          = "newest";
        public const string SourceIdExppressIlustrowany = "21";
        public const string SourceIdDziennikLodzki = "1353";
        public const string SourceIdGazetaKrakowska = "1355";
        public const string SourceIdRalbeVel = "1369";
        public const string SourceIdKurierPoranny = "1389";
        public const string SourceIdGazetaWspolczesna = "1393";
        /// <summary>
        /// IApi's version route repeats this text as a literal, so the two must be changed
        /// together.
        /// </summary>
        public const string BrandId = "RalbeVel";
        // For now, ignore whole Gazeta Krakowska
        public const string IgnoreSourceId = SourceIdGazetaKrakowska;
    }
}
