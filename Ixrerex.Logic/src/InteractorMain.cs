namespace Ixrerex.Logic
{
    /// <inheritdoc cref="IInteractorMain"/>
    public sealed class InteractorMain : InteractorBase<IPresenterMain>, IInteractorMain
    {
    }
}
