namespace Ixrerex.DataSource
{
    /// <summary>
    /// Base of every model a repository serves.
    /// </summary>
    public abstract class ModelBase
    {
    }
}
