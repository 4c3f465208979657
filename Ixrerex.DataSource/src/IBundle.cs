namespace Ixrerex.DataSource
{
    /// <summary>
    /// The parameters a specification is run with.
    /// </summary>
    public interface IBundle
    {
    }
}
