using System.Windows.Forms;
using System.ComponentModel;
using System.Net;

namespace QuareTix.Common
{
    /// <summary>
    /// Contract for the download progress form; the two callback methods match the WebClient event
    /// handler signatures.
    /// </summary>
    public interface IFormDownloadProgress
    {
        #region Properties

        /// <summary>
        /// Read by the caller to tell a user cancel apart from a finished download.
        /// </summary>
        bool IsCanceled { get; }

        #endregion

        #region Methods

        void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e);
        void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e);

        DialogResult ShowDialog();
        void Hide();
        void Close();
        void Activate();

        #endregion
    }
}
