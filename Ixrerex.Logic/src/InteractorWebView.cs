/*
 * Answers whether Rodo has been accepted by delegating to a settings object.
 */
using Ixrerex.DataSource;

namespace Ixrerex.Logic
{
    public class InteractorWebView : InteractorBase<IPresenterWebView>, IInteractorWebView
    {
        private ISettings _settings;

        /// <summary>
        /// Builds the interactor without a presenter; the other constructor passes one to the base
        /// class.
        /// </summary>
        public InteractorWebView(ISettings settings = null)
        {
            // Falls back to the shared Settings instance when no settings object is given, so
            // callers may inject their own.
            _settings = settings ?? Settings.Instance;            
        }

        public InteractorWebView(IPresenterWebView presenter, ISettings settings = null) : base(presenter)
        {
            _settings = settings ?? Settings.Instance;
        }

        public bool IsRodoAccepted()
        {
            return _settings.IsRodoAccepted();
        }
    }   
}
