/*
 * Declares a generic edit view that holds a view model of type T and an Initialize call.
 */
using QuareTix.ViewModels;

namespace QuareTix.DB
{
	public interface IDbEditView<T>
	{
		T ViewModel { get; set; }
		void Initialize();
	}
}
