/*
 * Base classes that give each interactor a presenter. The non-generic class stores it as
 * IPresenterBase, and the generic class shadows that property with a typed one that casts on every
 * get.
 */
namespace Ixrerex.Logic
{
    public abstract class InteractorBase
    {
        public IPresenterBase Presenter { get; set; }

        public InteractorBase() { }

        public InteractorBase(IPresenterBase presenter)
        {
            Presenter = presenter;
        }
    }

    public abstract class InteractorBase<TPresenter> : InteractorBase
        where TPresenter : IPresenterBase
    {
        public new TPresenter Presenter
        {
            get { return (TPresenter)base.Presenter; }
            set { base.Presenter = value; }
        }

        public InteractorBase() { }

        public InteractorBase(TPresenter presenter)
        {
            Presenter = presenter;
        }
    }
}
