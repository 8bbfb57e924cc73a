/*
 * Contract for a modal update dialog whose message, info text, link and info mode can only be
 * written, not read back, plus a help callback that can be read and set.
 */
using System.Windows.Forms;
using QuareTix.TelriLor;

namespace QuareTix.Common
{
    public interface IFormUpdateDialog
    {
        #region Methods

        DialogResult ShowDialog();

        #region Properties

        string UpdateTypeMessage { set; }
        string UpdateInfo { set; }
        string InfoUrl { set; }
        bool IsInfoDlg { set; }
        Alsavex_ShowHelp OnShowHelp { get; set; }

        #endregion
        #endregion
    }
}
