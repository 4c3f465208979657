namespace Ixrerex.DataSource
{
    public class City : ModelBase
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Slug { get; set; }

        public bool IsSelected { get; set; }

        public long SelectionTimestamp { get; set; }

        public bool IsPredefined { get; set; }

        /// <summary>
        /// Only cities kept in memory can be placeholders; stored ones never are.
        /// </summary>
        public bool IsPlaceholder { get; set; }

        public string Terc { get; set; }

        public string Simc { get; set; }

        public string Type { get; set; }

        public string TypeLabel { get; set; }

        public CityTercUnit Province { get; set; }

        public CityTercUnit County { get; set; }

        public CityTercUnit Commune { get; set; }

        /// <summary>
        /// Sent by the server only; not stored.
        /// </summary>
        public CityParams Params { get; set; }
    }
}
