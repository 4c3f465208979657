namespace Ixrerex.Logic
{
    /// <inheritdoc cref="IInteractorSettings"/>
    public class InteractorSettings : InteractorBase<IPresenterSettings>, IInteractorSettings
    {
        /// <inheritdoc cref="IInteractorSettings"/>
        public InteractorSettings() { }

        /// <inheritdoc cref="IInteractorSettings"/>
        public InteractorSettings(IPresenterSettings presenter)
          : base(presenter)
        { }
    }
}
