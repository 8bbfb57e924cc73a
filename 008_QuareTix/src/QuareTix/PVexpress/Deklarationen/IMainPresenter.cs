/*
 * Contract for the main presenter: it receives navigation and page-set callbacks through
 * write-only properties, loads pages, opens a project file, checks for updates, shows the about
 * box and saves the database.
 */
using System.Windows.Forms;
using QuareTix.TelriLor;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.WorkflowManager;

namespace QuareTix.PVexpress.Deklarationen
{
    public interface IMainPresenter
    {
        GoToPageEvent GoToSelectedItem { set; }
        NewProjectPagesEvent SetPagesForProjectType { set; }
        ResetPagesEvent ResetPagesForTranslation { set; }

        /// <summary>
        /// Next and previous share the parameterless GoToFixPageEvent signature, while
        /// GoToSelectedItem passes a page name.
        /// </summary>
        GoToFixPageEvent GoToNextPage { set; }
        GoToFixPageEvent GoToPreviousPage { set; }

        void LoadPage(WorkflowManager.Page mainPage);
        void OpenFixProject(string fileName);
        void TestForUpdate();
        void ShowAboutBox();
        void SaveDb();
    }
}
