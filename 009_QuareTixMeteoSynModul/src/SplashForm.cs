/*
 * Both ProgressChanged overloads and ShowMessage marshal onto the form's own thread with
 * BeginInvoke, so a worker thread can report progress without waiting for the window to repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;

namespace QuareTix.MeteoSynModul
{
    /// <summary>
    /// The window shown while MeteoSyn starts, creates a weather file or imports: a text and a
    /// progress bar. Calls from other threads are passed to its own.
    /// </summary>
    public class SplashForm : Form
    {
        private readonly Label _message = new Label();
        private readonly NewProgressBar _progress = new NewProgressBar();

        public SplashForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 90);
            Text = "MeteoSyn";
            _message.SetBounds(12, 12, 376, 40);
            _progress.SetBounds(12, 58, 376, 18);
            Controls.Add(_message);
            Controls.Add(_progress);
            GuiConfigurator.Instance.ConfigureControls(this);
        }

        public void ProgressChanged(int progress, string message)
        {
            if (InvokeRequired)
            {
                // BeginInvoke returns at once, and the posted call re-enters this method on the
                // form's thread, where InvokeRequired is false.
                BeginInvoke(new MethodInvoker(() => ProgressChanged(progress, message)));
                return;
            }
            // The value is clamped into the bar's range; with a range of 0 to 100, a progress of
            // 130 shows 100 and -5 shows 0.
            _progress.Value = Math.Max(_progress.Minimum, Math.Min(_progress.Maximum, progress));
            // A null message keeps the previous text, so progress alone can be reported.
            if (message != null)
                _message.Text = message;
        }

        public void ProgressChanged(ProgressMessage message)
        {
            ProgressChanged(message.Progress, message.Content);
        }

        public void ShowMessage(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => ShowMessage(message)));
                return;
            }
            _message.Text = message;
        }
    }
}
