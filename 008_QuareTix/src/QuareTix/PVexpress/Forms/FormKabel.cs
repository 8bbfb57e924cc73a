using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Properties;

namespace QuareTix.PVexpress.Forms
{
    /// <summary>
    /// The cable overview that ucCable opens from its info link, written from its caller: one row
    /// per cable cross-section with the total length of that cross-section.
    /// </summary>
    public class FormKabel : Form
    {
        private readonly ListView listView;

        public FormKabel(List<List<string>> rows)
        {
            listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.None };
            listView.Columns.Add("", 220);
            listView.Columns.Add("", 120);
            foreach (List<string> row in rows)
                listView.Items.Add(new ListViewItem(row.ToArray()));
            var okButton = new Button { Dock = DockStyle.Bottom, Text = Resources.RS_Ok, DialogResult = DialogResult.OK };
            Controls.Add(listView);
            Controls.Add(okButton);
            AcceptButton = okButton;
            Text = Resources.RS_Kabel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 200);
        }
    }
}
