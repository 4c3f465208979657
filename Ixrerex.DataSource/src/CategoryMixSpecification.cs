/*
 * Specification with no parameters; WithBundle ignores its argument and returns this.
 */
namespace Ixrerex.DataSource
{
    public class CategoryMixSpecification : ISpecification
    {
        public ISpecification WithBundle(IBundle bundle)
        {
            return this;
        }
    }
}
