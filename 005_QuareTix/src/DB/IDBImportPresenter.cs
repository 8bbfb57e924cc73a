/*
 * Declares an import presenter with a default directory, a file name, a read-only filter string
 * and an import call.
 */
using QuareTix.Contracts.DBInterfaces;
using QuareTix.ViewModels;

namespace QuareTix.DB
{
    public interface IDBImportPresenter
    {
        string DefaultDir { get; set; }
        string FileName { get; set; }
        string Filter { get; }
        void ImportFile();
    }
}
