/*
 * Contract for a modal progress dialog that is set up with a caption and maximum, reports a value
 * with a message, and exposes an Abort flag callers can check.
 */
using System;
using System.Windows.Forms;

namespace ProgressDialogs
{
    internal interface IProgressDialog
    {
        Progress.ProgressPresenter2 Presenter { get; set; }
        void Initialize(string caption, int maximum);
        void SetProgress(int value, string message);
        bool Abort { get; }
        DialogResult ShowDialog();

        void Close();
    }
}
