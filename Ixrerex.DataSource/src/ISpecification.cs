/*
 * Base for query specifications; WithBundle takes an IBundle and returns an ISpecification, so
 * calls can be chained.
 */
namespace Ixrerex.DataSource
{
    public interface ISpecification
    {
        ISpecification WithBundle(IBundle bundle);
    }
}
