using System;
using System.Linq;
using System.Windows.Forms;
using QuareTix.DB;
using QuareTix.ViewModels;

namespace QuareTix.PVSOL.Forms
{
    /// <summary>
    /// Dialog that edits a list of named entries (DbListEditViewModel) in place: names are edited
    /// in the grid (read-only entries stay as they are), "+" adds an entry under a new id, "−"
    /// removes an entry that may be deleted. On closing, the selected entry becomes SelectedId.
    /// </summary>
    public class FormDbListEdit : Form, IDbEditView<DbListEditViewModel>
    {
        private readonly DataGridView itemsGrid;
        private readonly BindingSource items = new BindingSource();

        public FormDbListEdit()
        {
            itemsGrid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = true, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            itemsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = QuareTix.Properties.Resources.RS_Beschreibung, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            itemsGrid.DataBindingComplete += (s, e) => MarkReadOnlyRows();
            itemsGrid.UserDeletingRow += (s, e) => e.Cancel = !((DbListEditViewModelItem)e.Row.DataBoundItem).CanDelete;
            var toolStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            toolStrip.Items.Add(new ToolStripButton("+", QuareTix.Images.neu, (s, e) => AddItem()));
            toolStrip.Items.Add(new ToolStripButton("\u2212", QuareTix.Images.loeschen, (s, e) => DeleteItem()));
            Button closeButton = new Button { Dock = DockStyle.Bottom, Text = "OK", DialogResult = DialogResult.OK };
            Controls.Add(itemsGrid);
            Controls.Add(toolStrip);
            Controls.Add(closeButton);
            AcceptButton = closeButton;
            StartPosition = FormStartPosition.CenterParent;
            FormClosed += (s, e) =>
            {
                itemsGrid.EndEdit();
                items.EndEdit();
                if (items.Current is DbListEditViewModelItem selected) ViewModel.SelectedId = selected.Id;
                ViewModel.OnClose?.Execute(null);
            };
        }

        public DbListEditViewModel ViewModel { get; set; }

        public void Initialize()
        {
            Text = ViewModel.Text;
            items.AddingNew += (s, e) => e.NewObject = new DbListEditViewModelItem { Id = Guid.NewGuid(), Name = string.Empty, CanDelete = true };
            items.DataSource = ViewModel.Items;
            itemsGrid.DataSource = items;
            int selected = ViewModel.Items.FindIndex(i => i.Id == ViewModel.SelectedId);
            if (selected >= 0) items.Position = selected;
        }

        /// <summary>Adds an entry under a new id and starts editing its name.</summary>
        public void AddItem()
        {
            object added = items.AddNew();
            items.EndEdit();
            items.Position = items.IndexOf(added);
            itemsGrid.CurrentCell = itemsGrid.Rows[items.Position].Cells[0];
            itemsGrid.BeginEdit(true);
        }

        /// <summary>Removes the selected entry if it may be deleted.</summary>
        public void DeleteItem()
        {
            if (items.Current is DbListEditViewModelItem item && item.CanDelete) items.RemoveCurrent();
        }

        private void MarkReadOnlyRows()
        {
            foreach (DataGridViewRow row in itemsGrid.Rows.Cast<DataGridViewRow>())
            {
                row.ReadOnly = ((DbListEditViewModelItem)row.DataBoundItem).IsReadOnly;
            }
        }
    }
}
