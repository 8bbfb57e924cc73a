using System;
using System.Net;
using System.Windows.Forms;

namespace QuareTix.Common
{
	/// <summary>
	/// Zeigt den Download-Fortschritt an
	/// </summary>
	public partial class FormDownloadProgress : Form, IFormDownloadProgress
	{
		/// <summary>
		/// Aktueller Timpstamp beim Start des downloads
		/// </summary>
		readonly DateTime myTimestamp;
		/// <summary>
		/// Gibt an, ob der Vorgang abgebrochen wurde
		/// </summary>
		bool myCancel;

		/// <summary>
		/// Initialisiert die Klasse <see cref="FormDownloadProgress"/>.
		/// </summary>
		public FormDownloadProgress()
		{
			InitializeComponent();

			GuiConfig.Instance.ConfigureControls(this);

			// The range 0 to 100 matches ProgressPercentage, which is assigned directly below.
			majSpeicher.Minimum = 0;
			majSpeicher.Maximum = 100;
			// The timestamp is taken when the form is built, so elapsed time includes any delay
			// before the first progress report.
			myTimestamp = DateTime.Now;
			lblProgress.Text = "";
			lblTimeElapsed.Text = "";
			lablSpeed.Text = "";
			lblEstimatedTime.Text = "";
		}

		/// <summary>
		/// Gibt an, ob der Vorgang abgebrochen wurde
		/// </summary>
		public bool IsCanceled
		{
			get
			{
				return myCancel;
			}
		}

		/// <summary>
		/// Callback-Funktion für die Fertigmeldung
		/// </summary>
		/// <param name="sender">Absender</param>
		/// <param name="e">Argumente</param>
		public void DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message);
				myCancel = true;
			}
			// Errors also end the dialog with OK, so callers must read IsCanceled to tell success
			// from failure.
			DialogResult = DialogResult.OK;
			// The flag is cleared only on success, which overrides an earlier click on Abbrechen.
			if (e.Error == null)
			{
				myCancel = false;
			}
		}

		/// <summary>
		/// Callback-Funktion, die den Download-Fortschritt angibt
		/// </summary>
		/// <param name="sender">Absender</param>
		/// <param name="e">Argumente</param>
		public void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
		{
			 // Integer division truncates, so 1,999 bytes show as 1.
			 lblProgress.Text = string.Format(LanguageManager.GetInstance().GetString(90000293), e.BytesReceived / 1000, e.TotalBytesToReceive / 1000, e.ProgressPercentage);
			TimeSpan timeElapsed = DateTime.Now - myTimestamp;
			lblTimeElapsed.Text = string.Format(LanguageManager.GetInstance().GetString(90000304),
				timeElapsed.Hours.ToString().PadLeft(2, '0'),
				timeElapsed.Minutes.ToString().PadLeft(2, '0'),
				timeElapsed.Seconds.ToString().PadLeft(2, '0'));
			// Bytes per millisecond equal units of 1000 bytes per second. For example, 500,000
			// bytes in 2,000 ms shows 250.
			lablSpeed.Text = string.Format(LanguageManager.GetInstance().GetString(90000306), Math.Round(e.BytesReceived / timeElapsed.TotalMilliseconds));
			// Total time is extrapolated from the fraction received. For example, 10 s for
			// 2,000,000 of 8,000,000 bytes gives 40 s in total and 30 s remaining.
			double estimatedSeconds = timeElapsed.TotalSeconds.ToDouble() * e.TotalBytesToReceive.ToDouble() / e.BytesReceived.ToDouble();
			int remainingSeconds = (int)Math.Round(estimatedSeconds - timeElapsed.TotalSeconds, 0);
			// The estimate can come out negative, so it is clamped to zero.
			if (remainingSeconds < 0)
			{
				remainingSeconds = 0;
			}
			TimeSpan timeRemaining = TimeSpan.FromSeconds(remainingSeconds);
			lblEstimatedTime.Text = string.Format(LanguageManager.GetInstance().GetString(90000311),
				timeRemaining.Hours.ToString().PadLeft(2, '0'),
				timeRemaining.Minutes.ToString().PadLeft(2, '0'),
				timeRemaining.Seconds.ToString().PadLeft(2, '0'));
			majSpeicher.Value = e.ProgressPercentage;
			if (e.ProgressPercentage > 1)
			{
				// The value is stepped down and back up to the same percentage. The guard above 1
				// keeps the decrement at or above Minimum 0.
				majSpeicher.Value--;
				majSpeicher.Value++;
			}
		}

		/// <summary>
		/// Callback-Funktion für die Abbrechen-Schaltfläche, die die Cancel-Eigenschaft auf <c>true</c> setzt
		/// </summary>
		/// <param name="sender">Absender</param>
		/// <param name="e">Argumente</param>
		private void Abbrechen_Click(object sender, EventArgs e)
		{
			myCancel = true;
			// Abort replaces the Ignore result that the designer assigns to the button.
			DialogResult = DialogResult.Abort;
		}

		/// <summary>
		/// Räumt die belegten Ressourcen frei
		/// </summary>
		/// <param name="disposing">Zeigt an, ob Ressourcen entsorgt werden soll</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Zeigt das Formular als modales Dialogfeld an
		/// </summary>
		/// <returns>Ergebnis des Dialogs</returns>
		DialogResult IFormDownloadProgress.ShowDialog()
		{
			return ShowDialog();
		}

		/// <summary>
		/// Blendet das Formular aus
		/// </summary>
		void IFormDownloadProgress.Hide()
		{
			this.Hide();
		}

		/// <summary>
		/// Schließt das Formular
		/// </summary>
		void IFormDownloadProgress.Close()
		{
			Close();
		}

		/// <summary>
		/// Aktiviert das Formular
		/// </summary>
		void IFormDownloadProgress.Activate()
		{
			Activate();
		}
	}
}
