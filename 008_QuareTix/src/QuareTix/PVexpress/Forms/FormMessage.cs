using System.Drawing;
using System.Windows.Forms;
using QuareTix.Properties;

namespace QuareTix.PVexpress.Forms
{
    /// <summary>
    /// Small window shown while the possible inverter systems are computed: it counts the systems
    /// found and offers to stop the search (PvSystemSelector.LoadSystemsWithProgress).
    /// </summary>
    public class FormMessage : Form
    {
        private readonly Label label;
        private readonly Button cancelButton;
        private bool cancelled;

        public FormMessage()
        {
            label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            cancelButton = new Button { Dock = DockStyle.Bottom, Text = Resources.RS_Abbrechen };
            cancelButton.Click += (s, e) => cancelled = true;
            Controls.Add(label);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 100);
        }

        /// <summary>
        /// Shows how many systems were found so far; true when the user stopped the search.
        /// </summary>
        public bool SetLabelMethod(int value)
        {
            label.Text = value.ToString();
            Application.DoEvents();
            return cancelled;
        }

        /// <summary>
        /// The search has begun to filter the systems found: it can no longer be stopped.
        /// </summary>
        public void IsFiltering()
        {
            cancelButton.Enabled = false;
            Application.DoEvents();
        }

        public void IsStarting()
        {
            cancelled = false;
            Show();
        }
    }
}
