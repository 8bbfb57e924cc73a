/*
 * Contract for the main window: it loads and unloads workflow pages, holds the current page
 * control, a status observer and a menu feature manager, and sets its form text.
 */
using QuareTix.Contracts;
using QuareTix.TelriLor;
using System.Windows.Forms;

namespace QuareTix.PVexpress.Deklarationen
{
    public interface IMainView
    {
        void LoadPage(QuareTix.WorkflowManager.Page c);
        void UnLoadPage();
        void ShowAboutBox();

        Control M_CurrentView { get; set; }
        IUpdateStatus StatusObserver { get; set; }
        IMenuFeatureManager MenuFeatureManager { get; set; }

        void SetMainFormText();
    }
}
