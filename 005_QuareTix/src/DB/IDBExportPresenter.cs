/*
 * Declares an export presenter that holds a target directory string and offers a parameterless
 * export call.
 */
using QuareTix.ViewModels;

namespace QuareTix.DB
{
	public interface IDBExportPresenter 
	{
		string Directory { get; set; }
		void ExportFile();
	}
}
