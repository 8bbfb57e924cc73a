/*
 * Dialog view for a day-by-day progress run. The presenter assigns itself through Presenter and
 * calls Initialize in its constructor, then starts its background worker and shows this form
 * modally. Each worker progress report reaches SetProgress on the UI thread with a bar value and a
 * day text. The cancel button hands off to the presenter's Abort, and after the work completes the
 * presenter closes the form, which ends ShowDialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinProgressBar;

using QuareTix.Common;

namespace ProgressViews
{
    /// <summary>
    /// This is the view for the progress dialog.
    /// </summary>
    internal class ProgressForm : Form, ProgressDialogs.IProgressDialog
    {
        #region Member variables

        /// <summary>
        /// Number of days shown in the label.
        /// </summary>
        private int _maxCount = 365;

        /// <summary>
        /// Designer components.
        /// </summary>
        private IContainer components = null;

        private Label _labelProgress;
        private UltraProgressBar _barControl;
        private Button _buttonCancel;

        /// <summary>
        /// The controlling presenter.
        /// </summary>
        private Progress.ProgressPresenter2 _presenter;

        /// <summary>
        /// A flag that determines when the user cancelled.
        /// </summary>
        private bool _abort= false;

        #endregion

        #region Constructor

        public ProgressForm()
        {
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);

            Abort = false;
        }

        #endregion

        #region Implementation of IView

        /// <summary>
        /// Sets up the progress bar range and the label.
        /// </summary>
        /// <param name="display"></param>
        /// <param name="maximum"></param>
        public void Initialize(string display, int maximum)
        {
            _barControl.Minimum = 0;
            // The presenter passes its 1000 ms hold period as the maximum, so the bar runs from 0
            // to 1000 while the label counts days against _maxCount.
            _barControl.Maximum = maximum;

            // The label starts at day 0 of _maxCount; 365 matches the presenter's MaxCount cap on
            // the day text it later sends.
            _labelProgress.Text = string.Format(QuareTix.Properties.Resources.RS_TagXvonY, 0, _maxCount);
        }

        /// <summary>
        /// Sets the progress displayed in the control.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="display"></param>
        public void SetProgress(int value, string display)
        { 
            // Track progress.
            _barControl.Value = value;
            // The step down and back up only runs above Minimum, so the decrement stays in range:
            // value 0 skips it, and value 5 goes 5 to 4 to 5, ending where it was set.
            if (value > _barControl.Minimum)
            {
                _barControl.Value--;
                _barControl.Value++;
            }

            _labelProgress.Text = string.Format(QuareTix.Properties.Resources.RS_TagXvonY, display, _maxCount);
        }

        #endregion

        #region Event handler

        /// <summary>
        /// Canceling the procedure.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonCancelClick(object sender, EventArgs e)
        {
            Presenter.Abort();
        }

        #endregion

        #region Custom Dispose() to avoid designer to change this code

        /// <summary>
        /// Releases the designer components.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressForm));
            this._labelProgress = new Label();
            this._barControl = new UltraProgressBar();
            this._buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // _labelProgress
            // 
            resources.ApplyResources(this._labelProgress, "_labelProgress");
            this._labelProgress.Name = "_labelProgress";
            // 
            // _barControl
            // 
            resources.ApplyResources(this._barControl, "_barControl");
            this._barControl.Name = "_barControl";
            this._barControl.Step = 1;
            this._barControl.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.SegmentedPartial;
            this._barControl.TextVisible = false;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Image = QuareTix.Images.simulation;
            resources.ApplyResources(this._buttonCancel, "_buttonCancel");
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new EventHandler(this.OnButtonCancelClick);
            // 
            // ProgressForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoValidate = AutoValidate.EnablePreventFocusChange;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._barControl);
            this.Controls.Add(this._labelProgress);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "ProgressForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Implementation of IView

        public Progress.ProgressPresenter2 Presenter
        {
            get { return _presenter; }
            set { _presenter = value; }
        }

        public bool Abort
        {
            get { return _abort; }
            private set { _abort = value; }
        }

        /// <summary>
        /// ShowDialog blocks the presenter's RunWithDialog until the worker's completion handler
        /// calls Close below.
        /// </summary>
        DialogResult ProgressDialogs.IProgressDialog.ShowDialog()
        {
            return base.ShowDialog();
        }

        void ProgressDialogs.IProgressDialog.Close()
        {
            base.Close();
        }

        #endregion
    }
}
