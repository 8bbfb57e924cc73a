using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuareTix.PVSOL.Forms
{
    /// <summary>
    /// Demo edition: the chosen data set (e.g. a climate file) is not one of the demo data sets,
    /// so the user picks one of those (key: file name, value: display name).
    /// </summary>
    public class FormDemoDataSetSelect : Form
    {
        private readonly ListBox dataSetList;

        public FormDemoDataSetSelect(string selectedDataSet, Dictionary<string, string> demoDataSets, string caption)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 240);
            Label hint = new Label { Dock = DockStyle.Top, Height = 40, Text = selectedDataSet };
            dataSetList = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Value", ValueMember = "Key" };
            foreach (KeyValuePair<string, string> dataSet in demoDataSets)
            {
                dataSetList.Items.Add(dataSet);
            }
            if (dataSetList.Items.Count > 0)
            {
                dataSetList.SelectedIndex = 0;
            }
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancelButton = new Button { Text = QuareTix.Properties.Resources.RS_Abbrechen, DialogResult = DialogResult.Cancel };
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.Add(dataSetList);
            Controls.Add(hint);
            Controls.Add(buttons);
        }

        /// <summary>
        /// The file name of the chosen demo data set.
        /// </summary>
        public string SelectedDataSet
        {
            get { return dataSetList.SelectedItem == null ? null : ((KeyValuePair<string, string>)dataSetList.SelectedItem).Key; }
        }
    }
}
