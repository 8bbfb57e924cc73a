using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.DB;

namespace QuareTix.Common
{
    /// <summary>
    /// Progress window of a database update or import: one row per item taken over, with the
    /// given column captions; it can be closed once the update has finished.
    /// </summary>
    public class FormUpdateProgress : Form, IDBUpdateProgress
    {
        private readonly ListView itemList;
        private readonly Button closeButton;
        private readonly Color stripeColor;
        private readonly int columnCount;

        /// <param name="columnCaptions">the captions of the columns</param>
        /// <param name="columnCount">how many of the captions are shown as columns</param>
        /// <param name="stripeColor">background of every second row</param>
        /// <param name="selectionColor">background of the window's frame</param>
        public FormUpdateProgress(List<string> columnCaptions, int columnCount, Color stripeColor, Color selectionColor)
        {
            this.stripeColor = stripeColor;
            this.columnCount = Math.Min(columnCount, columnCaptions.Count);
            Text = QuareTix.Properties.Resources.RS_BitteWartenSieDatenbankWirdAktualisiert;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 360);
            BackColor = selectionColor;

            itemList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            foreach (string caption in columnCaptions.Take(this.columnCount))
            {
                itemList.Columns.Add(caption, 150);
            }
            closeButton = new Button { Dock = DockStyle.Bottom, Text = "OK", Enabled = false, DialogResult = DialogResult.OK };
            closeButton.Click += (s, e) => Close();
            Controls.Add(itemList);
            Controls.Add(closeButton);
        }

        public bool IsDialogVisible { get; set; }

        public void AddUpdateInfos(List<string> list)
        {
            ListViewItem item = new ListViewItem(list.Take(Math.Max(1, columnCount)).ToArray());
            if (itemList.Items.Count % 2 == 1)
            {
                item.BackColor = stripeColor;
            }
            itemList.Items.Add(item);
            item.EnsureVisible();
            Application.DoEvents();
        }

        public void UpdateTerminated()
        {
            closeButton.Enabled = true;
            if (IsDialogVisible)
            {
                Activate();
            }
        }

        public void _ShowDialog()
        {
            IsDialogVisible = true;
            Show();
            Application.DoEvents();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            IsDialogVisible = false;
            base.OnFormClosed(e);
        }
    }
}
