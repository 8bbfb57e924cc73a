using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVSOL.Configuration;

namespace QuareTix.PVexpress.MainPages
{
    public partial class ucWelcomePicture
    {
        /// <summary>
        /// The link shown only in the demo edition: opens the registration dialog, with the
        /// registration topic as its help.
        /// </summary>
        private void linkWizTour_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            showHelp = ShowRegistrationHelp;
            KsViewLoader ksViewLoader = new KsViewLoader(ProgramInfo.DomainPv) { OnShowHelp = showHelp };
            ksViewLoader.ShowRegDlg();
        }
    }
}
