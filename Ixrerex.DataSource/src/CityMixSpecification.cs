/*
 * Specification without parameters; WithBundle just hands back the same instance.
 */
namespace Ixrerex.DataSource
{
    public sealed class CityMixSpecification : ISpecification
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }
    }
}
