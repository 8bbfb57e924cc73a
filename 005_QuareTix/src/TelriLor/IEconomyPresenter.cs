/*
 * Declares a presenter with one call that shows its input view.
 */
namespace QuareTix.TelriLor
{
	public interface IEconomyPresenter
	{
        void ShowInputView();
	}
}
