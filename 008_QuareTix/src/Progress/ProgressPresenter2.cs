using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using QuareTix.Common;
using QuareTix.Properties;

namespace Progress
{
    /// <summary>
    /// The presenter for the progress bar control.  Contains all 
    /// behavior logic associated with the control.
    /// </summary>
    internal class ProgressPresenter2
    {
        #region Constants

        /// <summary>
        /// Upper bound for the day number shown in the label.
        /// </summary>
        const int MaxCount = 365;
        /// <summary>
        /// Used both as the bar maximum and as the milliseconds the finished dialog stays open.
        /// </summary>
        const int KeepLastPicturePeriod = 1000;

        #endregion

        #region Member variables

        // The view driven by this presenter.
        readonly ProgressDialogs.IProgressDialog mView;

        /// <summary>
        /// Created once in the constructor, so each presenter runs its work at most once at a time.
        /// </summary>
        private BackgroundWorker _backgroundWorker = null;

        // Bar control.
        private int _barValue;
        /// <summary>
        /// Written on the worker thread in UpdateProgress and read on the UI thread when progress
        /// is reported.
        /// </summary>
        private string _barText;

        // Worker function that can be set
        public Action Work;

        // Action that is called when the user cancels.
        private Action _cancelAction;

        #endregion

        #region Constructors

        /// <summary>
        /// The Presenter constructor.
        /// </summary>
        /// <param name="view">A WinForms control implementing the IView interface.</param>
        public ProgressPresenter2(ProgressDialogs.IProgressDialog view)
        {
            // store the reference to the view
            mView = view;
            // The view needs the presenter so its cancel button can call Abort.
            mView.Presenter = this;

            // Setup the bar.
            SetupProgressBar();

            // Must run before RunWithDialog, which starts this worker.
            this.SetupBackgroundWorker();
        }

        #endregion

        #region Initialize bar control
        private void SetupProgressBar()
        {
            // Progress starts at 0.
            _barValue = 0;

            // Label text until the first UpdateProgress replaces it with a day number.
            _barText = Resources.RS_Day;

            // Set the progress values.
            mView.Initialize(_barText, KeepLastPicturePeriod);
        }
        #endregion

        #region Setup background thread
        /// <summary>
        /// Initializes the background worker and assigns all required event handlers.
        /// </summary>
        private void SetupBackgroundWorker()
        {
            this._backgroundWorker = new BackgroundWorker();

            this._backgroundWorker.WorkerReportsProgress = true;
            this._backgroundWorker.WorkerSupportsCancellation = true;

            // Specify what method is to be performed
            this._backgroundWorker.DoWork += new DoWorkEventHandler(OnWorkerDoWork);

            // Progress method
            this._backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorkerProgressChanged);

            // Done method
            this._backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerRunWorkerCompleted);
        }
        #endregion

        #region Background Worker Event Handlers
        /// <summary>
        /// Updates the progress control with each simulation step.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundWorkerProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            // Track progress.
            mView.SetProgress(_barValue, _barText);
        }

        /// <summary>
        /// Starts the simulation.
        /// </summary>
        public void RunWithDialog()
        {
            // Start background work.
            this._backgroundWorker.RunWorkerAsync();

            // Show form modally.
            mView.ShowDialog();
        }

        /// <summary>
        /// Closes the view after the work is done.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundWorkerRunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // Keep the last picture in view for a little while
            Thread.Sleep(KeepLastPicturePeriod);

            // Close view.
            mView.Close();
        }

        /// <summary>
        /// Call the worker function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Call worker function.
            if (Work != null)
            {
                // Runs on the worker thread; with no Work set the worker completes at once and the
                // dialog closes after the pause.
                Work();
            }
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Returns the action that is called when the user cancels.
        /// </summary>
        public Action GetCancelAction()
        {
            // Null until SetCancelAction is called; Abort invokes it without a check.
            return _cancelAction;
        }

        /// <summary>
        /// Allow users of this presenter to set the cancel action.
        /// </summary>
        public void SetCancelAction(Action value)
        {
            // Set this before the user can press cancel, since Abort calls it unconditionally.
            _cancelAction = value;
        }

        /// <summary>
        /// Records the current progress and reports it to the view.
        /// </summary>
        /// <param name="value">The progress value.</param>
        /// <param name="text">The current day.</param>
        public void UpdateProgress(int value, string text)
        {
            // Record results.
            _barValue = value;
            // Caps the shown day at MaxCount, so with text "370" the label reads 365; text must
            // parse via ToInt.
            _barText = Math.Min(text.ToInt(), MaxCount).ToString();

            // Track progress.
            _backgroundWorker.ReportProgress(0, 0);
        }

        /// <summary>
        /// Calls the cancel action and cancels the background work.
        /// </summary>
        public void Abort()
        {
            // Abort 
            GetCancelAction()();

            // CancelAsync now, to avoid race condition.
            this._backgroundWorker.CancelAsync();
        }

        #endregion
    }
}
