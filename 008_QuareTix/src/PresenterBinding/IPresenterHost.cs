/*
 * Contract for an object that holds an address presenter, readable as a property and settable by
 * property or by AssignPresenter.
 */
using QuareTix.PVexpress.Deklarationen;

namespace PresenterBinding
{
    internal interface IPresenterHost
    {
        QuareTix.PVexpress.Deklarationen.IAnschriftPresenter Presenter { get; set; }
        void AssignPresenter(QuareTix.PVexpress.Deklarationen.IAnschriftPresenter presenter);
    }
}
