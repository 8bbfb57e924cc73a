/*
 * Adds the dialog's behaviour on top of the designer part. The constructor builds and styles the
 * controls, stores the presenter and raises the form. Button clicks are passed on to presenter
 * methods, and help requests go to the OnShowHelp delegate. Callers show the dialog modally with
 * ShowDlg and close it with CloseDlg.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.TelriLor;
using Infragistics.Win.Misc;
using System.Runtime.CompilerServices;

namespace QuareTix.Lib.Forms
{
    public partial class FormReg : Form, IFormReg
    {
        private readonly IKSPresenter _Presenter;

        public FormReg(IKSPresenter iKSPresenter)
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            _Presenter = iKSPresenter;
            BringToFront();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public void HideBuyNowButton()
        {
            // Index 0 holds ultraButton2, the first control added to the table and the one wired
            // to cmdBuyNow_Click, so reordering those Add calls would remove a different control.
            this.tableLayoutPanel1.Controls.RemoveAt(0);
        }

        public Bitmap CompanyImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set => this.pictureBox1.Image = value;
        }

        /// <summary>
        /// If this is left null, help requests do nothing, because both help handlers invoke it
        /// through a null check.
        /// </summary>
        public Alsavex_ShowHelp OnShowHelp { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)] public void ShowDlg()
        {
            // Blocks until the form closes.
            ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public void CloseDlg()
        {
            Close();
        }

        #region Eventhandler
        [MethodImpl(MethodImplOptions.NoInlining)] private void cmdLater_Click(object sender, EventArgs e)
        {
            _Presenter.SHD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void cmdRegister_Click(object sender, EventArgs e)
        {
            // Dropping top-most first lets windows that the presenter opens appear above this
            // dialog.
            TopMost = false;
            _Presenter.REG();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void FormReg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            TopMost = false;
            OnShowHelp?.Invoke(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void FormReg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            TopMost = false;
            OnShowHelp?.Invoke(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void cmdBuyNow_Click(object sender, EventArgs e)
        {
            _Presenter.BuyNow();
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)] private void Form1_Load(object sender, EventArgs e)
        {
            BringToFront();
        }
    }
}
