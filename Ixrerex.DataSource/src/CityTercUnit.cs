/*
 * Plain model that holds only a Name string.
 */
namespace Ixrerex.DataSource
{
    public class CityTercUnit
    {
        public string Name { get; set; }
    }
}
