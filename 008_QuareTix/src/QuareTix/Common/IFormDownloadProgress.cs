using System.Windows.Forms;

namespace QuareTix.Common
{
	/// <summary>
	/// Implementiert die Schnittstelle zum Anzeigen des Download-Fortschritts
	/// </summary>
	public interface IFormDownloadProgress
	{
		/// <summary>
		/// Methode, die den Download-Fortschritt angibt
		/// </summary>
		/// <param name="sender">Absendende Instanz</param>
		/// <param name="e">Übertragungsparameter</param>
		void DownloadProgressCallback(object sender, System.Net.DownloadProgressChangedEventArgs e);

		/// <summary>
		/// Callback-Funktion für die Fertigmeldung
		/// </summary>
		/// <param name="sender">Absender</param>
		/// <param name="e">Argumente</param>
		void DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

		/// <summary>
		/// Gibt an, ob der Vorgang abgebrochen wurde
		/// </summary>
		bool IsCanceled { get; }

		/// <summary>
		/// Zeigt den Dialog modal an
		/// </summary>
		/// <returns>Ergebnis des Dialogs</returns>
		DialogResult ShowDialog();

		/// <summary>
		/// Blendet den Dialog aus
		/// </summary>
		void Hide();

		/// <summary>
		/// Schließt den Dialog
		/// </summary>
		void Close();

		/// <summary>
		/// Aktiviert den Dialog
		/// </summary>
		void Activate();
	}
}
