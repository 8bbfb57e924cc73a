/*
 * Runs a supplied BackgroundProcess on a BackgroundWorker while a modal progress view is shown,
 * then keeps its result in Output. BackgroundProcess and Input must be set before Activate.
 */
using System.ComponentModel;

namespace QuareTix.CPR_WebService
{
	public class ProgressPresenter
	{
		private readonly IProgressView mView;
		private BackgroundWorker bgWorker1;
		private System.Exception mError;

		public BackgroundProcess BackgroundProcess { private get; set; }
		public object Input { private get; set; }
		public object Output { get; private set; }

		public ProgressPresenter(IProgressView view)
		{
			mView = view;
			InitializeBackgroundWorker();
		}

		private void InitializeBackgroundWorker()
		{
			bgWorker1 = new BackgroundWorker{WorkerReportsProgress = true, WorkerSupportsCancellation = true};
			bgWorker1.DoWork += bgWorker1_DoWork;
			bgWorker1.RunWorkerCompleted += bgWorker1_RunWorkerCompleted;
		}

		void bgWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			Output = BackgroundProcess(Input);
		}

		public void Activate()
		{
			mError = null;
			bgWorker1.RunWorkerAsync();
			// ShowDialog blocks until the completion handler closes the view; an error from the
			// process, including a null BackgroundProcess, is then rethrown with its original
			// stack trace.
			mView.ShowDialog();
			if (mError != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(mError).Throw();
		}

		void bgWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			mError = e.Error;
			mView.Close();
		}
	}
}
