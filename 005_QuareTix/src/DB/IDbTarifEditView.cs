/*
 * Matches the generic edit view and also carries a DbBasicTarifEditViewModel next to the typed
 * view model.
 */
using QuareTix.ViewModels;

namespace QuareTix.DB
{
	public interface IDbTarifEditView<T>
	{
		DbBasicTarifEditViewModel BasicTarifEditViewModel { get; set; }
		T ViewModel { get; set; }
		void Initialize();
	}
}
