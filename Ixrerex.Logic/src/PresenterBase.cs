/*
 * Base classes that tie a presenter to its interactor, routing and view. The non-generic class
 * keeps all three as base interfaces. The generic class shadows each with a typed property that
 * casts the stored value. Reading a property through the generic class therefore throws
 * InvalidCastException if a different type was assigned through the base class.
 */
namespace Ixrerex.Logic
{
    public abstract class PresenterBase
    {
        public IInteractorBase Interactor { get; set; }
        public IRoutingBase Routing { get; set; }
        public IViewBase View { get; set; }

        public PresenterBase(IInteractorBase interactor, IRoutingBase routing, IViewBase view)
        {
            Interactor = interactor;
            Routing = routing;
            View = view;
        }
    }

    public abstract class PresenterBase<TInteractor, TRouting, TView> : PresenterBase
        where TInteractor : IInteractorBase
        where TRouting : IRoutingBase
        where TView : IViewBase
    {
        public new TInteractor Interactor
        {
            get { return (TInteractor)base.Interactor; }
            set { base.Interactor = value; }
        }

        public new TRouting Routing
        {
            get { return (TRouting)base.Routing; }
            set { base.Routing = value; }
        }

        public new TView View
        {
            get { return (TView)base.View; }
            set { base.View = value; }
        }

        public PresenterBase(TInteractor interactor, TRouting routing, TView view) : base(interactor, routing, view)
        {

        }
    }
}
