using System.Linq;
using System.Windows.Forms;
using QuareTix.DB;
using QuareTix.ViewModels;

namespace QuareTix.PVSOL.Forms
{
    /// <summary>
    /// Dialog that edits a list of named entries (DbListEditViewModel): names are edited in place;
    /// read-only entries stay as they are.
    /// </summary>
    public class FormDbListEdit : Form, IDbEditView<DbListEditViewModel>
    {
        private readonly DataGridView itemsGrid;

        public FormDbListEdit()
        {
            itemsGrid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            itemsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = QuareTix.Properties.Resources.RS_Beschreibung, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            Button closeButton = new Button { Dock = DockStyle.Bottom, Text = "OK", DialogResult = DialogResult.OK };
            Controls.Add(itemsGrid);
            Controls.Add(closeButton);
            AcceptButton = closeButton;
            StartPosition = FormStartPosition.CenterParent;
            FormClosed += (s, e) => ViewModel.OnClose?.Execute(null);
        }

        public DbListEditViewModel ViewModel { get; set; }

        public void Initialize()
        {
            Text = ViewModel.Text;
            itemsGrid.DataSource = ViewModel.Items;
            foreach (DataGridViewRow row in itemsGrid.Rows)
            {
                row.ReadOnly = ViewModel.Items[row.Index].IsReadOnly;
                row.Selected = ViewModel.Items[row.Index].Id == ViewModel.SelectedId;
            }
        }
    }
}
