/*
 * Builds four empty tab pages in the constructor and fills them in Initialize, which has to run
 * after ViewModel is set because every binding, caption and handler reads it. Initialize makes one
 * numeric editor per electrical field, bound to the view model property of that name. It sets the
 * start values of the combo boxes, the check box and the tracker count before subscribing to their
 * change events, so loading writes nothing back. The MPP grid is rebound after each tracker
 * command, and the tab index and ActivePage follow each other in both directions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using QuareTix.DB;
using QuareTix.ViewModels;

namespace QuareTix.PVSOL.Forms
{
    /// <summary>
    /// Edit page of a grid inverter in the product editor, one tab per page of the presenter's
    /// tree (0 basic data, 1 electrical data, 2 MPP trackers, 3 efficiency curve); the tab follows
    /// the view model's ActivePage. The values are bound to the view model; the number of MPP
    /// trackers and the efficiency points run the view model's commands when they change.
    /// </summary>
    public class UserControlInverterGridConEdit : UserControl, IDbEditView<DbInverterGridConViewModel>
    {
        /// <summary>
        /// Each name is used three ways: as the bound property of the view model, which therefore
        /// has to exist there; as the key into NumericEditViewModels for bounds and caption; and as
        /// the editor's Tag. Their order is the row order on the electrical page.
        /// </summary>
        private static readonly string[] ElectricalFields =
        {
            "DC_PowerRating", "MaxDC_Power", "AC_PowerRating", "MaxAC_Power", "FeedInFrom", "StandbyConsumption",
            "NightConsumption", "MatchingEtaMPP20", "MatchingEtaMPP100", "MaxInputVoltageDC", "MaxCurrentDC",
            "NominalVoltageDC", "EtaEU", "EtaCEC", "ChangeOfEtaDependentOnVoltage"
        };

        private readonly TabControl tabControl;
        private readonly TableLayoutPanel electricalLayout;
        private readonly ComboBox gridConnectionComboBox;
        private readonly ComboBox parallelModeComboBox;
        private readonly CheckBox transformerCheckBox;
        private readonly UltraNumericEditor mppCountEditor;
        private readonly Button equalizeButton;
        private readonly DataGridView mppGrid;
        private readonly DataGridView efficiencyGrid;
        /// <summary>
        /// Controls whose Enabled follows ViewModel.ReadOnly: the seven listed at the end of the
        /// constructor plus every editor AddRow places, so the numeric field editors made in
        /// Initialize are included.
        /// </summary>
        private readonly List<Control> editors = new List<Control>();

        public UserControlInverterGridConEdit()
        {
            tabControl = new TabControl { Dock = DockStyle.Fill };
            for (int i = 0; i < 4; i++)
            {
                tabControl.TabPages.Add(new TabPage());
            }
            tabControl.TabPages[0].Text = QuareTix.Properties.Resources.RS_Basisdaten;
            tabControl.TabPages[1].Text = QuareTix.Properties.Resources.RS_Elektrische_Daten;
            tabControl.TabPages[2].Text = QuareTix.Properties.Resources.RS_MPP;
            tabControl.TabPages[3].Text = QuareTix.Properties.Resources.RS_Kennlinie;
            // The tab can change before ViewModel is assigned, so the write-back is skipped while
            // it is null.
            tabControl.SelectedIndexChanged += (s, e) => { if (ViewModel != null) ViewModel.ActivePage = tabControl.SelectedIndex; };

            electricalLayout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            tabControl.TabPages[1].Controls.Add(electricalLayout);
            gridConnectionComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            parallelModeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
            transformerCheckBox = new CheckBox { AutoSize = true, Text = "WithTransformer" };

            var mppLayout = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            mppCountEditor = new UltraNumericEditor { NumericType = NumericType.Integer, MinValue = 1, MaxValue = 99, Width = 60 };
            equalizeButton = new Button { AutoSize = true, Text = "EqualizeAllMppTrackerValues" };
            mppLayout.Controls.Add(new Label { AutoSize = true, Text = "NumberOfMppTracker", Anchor = AnchorStyles.Left });
            mppLayout.Controls.Add(mppCountEditor);
            mppLayout.Controls.Add(equalizeButton);
            // The grid is added before the flow panel because WinForms docks the last-added
            // control first: the panel takes its height at the top and the grid fills the rest.
            mppGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            tabControl.TabPages[2].Controls.Add(mppGrid);
            tabControl.TabPages[2].Controls.Add(mppLayout);

            efficiencyGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            tabControl.TabPages[3].Controls.Add(efficiencyGrid);

            Controls.Add(tabControl);
            editors.AddRange(new Control[] { gridConnectionComboBox, parallelModeComboBox, transformerCheckBox, mppCountEditor, equalizeButton, mppGrid, efficiencyGrid });
        }

        public DbInverterGridConViewModel ViewModel { get; set; }

        public void AddAllgemeineDatenUC(UserControl uc)
        {
            tabControl.TabPages[0].Controls.Add(uc);
            uc.Dock = DockStyle.Fill;
        }

        public void Initialize()
        {
            foreach (string field in ElectricalFields)
            {
                var editor = new UltraNumericEditor { NumericType = NumericType.Double, Nullable = true, PromptChar = ' ', Width = 120, Tag = field };
                if (ViewModel.NumericEditViewModels.TryGetValue(field, out NumericEditViewModel numeric))
                {
                    editor.MinValue = numeric.Min;
                    editor.MaxValue = numeric.Max;
                }
                // With string.Empty as nullValue, a null property shows as empty text;
                // OnPropertyChanged pushes each edit to the view model at once instead of waiting
                // for validation.
                editor.DataBindings.Add(new Binding("Value", ViewModel, field, true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
                AddRow(Caption(field), editor);
            }
            AddRow(Caption("NumberOfPhases"), gridConnectionComboBox);
            AddRow(Caption("ParalellOperating"), parallelModeComboBox);
            AddRow(string.Empty, transformerCheckBox);

            // The presenter fills the captions in index order: the grid connection's index is the
            // number of phases less one, the parallel mode's index is its value.
            gridConnectionComboBox.Items.AddRange(ViewModel.GridConnectionCpations.ToArray());
            // Clamped to the list: with three captions, 3 phases gives index 2, 5 phases also
            // gives 2, and 0 or fewer gives −1, no selection; the handler below writes back index
            // + 1.
            gridConnectionComboBox.SelectedIndex = Math.Min(Math.Max(ViewModel.NumberOfPhases - 1, -1), gridConnectionComboBox.Items.Count - 1);
            gridConnectionComboBox.SelectedIndexChanged += (s, e) => ViewModel.NumberOfPhases = gridConnectionComboBox.SelectedIndex + 1;
            parallelModeComboBox.Items.AddRange(ViewModel.ParallelModeCaptions.ToArray());
            // Only the upper end is clamped: with two captions, a value of 1 selects index 1, and
            // so does 4.
            parallelModeComboBox.SelectedIndex = Math.Min(ViewModel.ParalellOperating, parallelModeComboBox.Items.Count - 1);
            parallelModeComboBox.SelectedIndexChanged += (s, e) => ViewModel.ParalellOperating = parallelModeComboBox.SelectedIndex;
            transformerCheckBox.Checked = ViewModel.WithTransformer;
            transformerCheckBox.CheckedChanged += (s, e) => ViewModel.WithTransformer = transformerCheckBox.Checked;

            // Set before ValueChanged is subscribed, so loading runs no command.
            mppCountEditor.Value = ViewModel.NumberOfMppTracker;
            mppCountEditor.ValueChanged += (s, e) =>
            {
                if (mppCountEditor.Value == null) return;
                // The count is stored first so that ChangeNumberOfMppTracker works on the new
                // value; the grid is rebound only afterwards to show the list as the command left
                // it.
                ViewModel.NumberOfMppTracker = Convert.ToInt32(mppCountEditor.Value);
                ViewModel.ChangeNumberOfMppTracker.Execute(null);
                ShowMppTrackers();
            };
            equalizeButton.Click += (s, e) =>
            {
                ViewModel.EqualizeAllMppTrackerValues.Execute(null);
                ShowMppTrackers();
            };
            // Each rebind generates the columns again, so the id columns have to be hidden again
            // every time.
            mppGrid.DataBindingComplete += (s, e) => HideMppTrackerIds();
            ShowMppTrackers();

            efficiencyGrid.DataSource = new BindingSource(ViewModel.EfficiencyPoints, null);
            efficiencyGrid.CellEndEdit += (s, e) => ViewModel.ReCalculateEfficiencyPointsSpline.Execute(null);

            // A page change from the presenter sets the tab, which fires SelectedIndexChanged and
            // writes the same index back to ActivePage.
            ViewModel.ActivePageChanged += (s, e) => tabControl.SelectedIndex = ViewModel.ActivePage;
            foreach (Control editor in editors)
            {
                editor.Enabled = !ViewModel.ReadOnly;
            }
        }

        private void ShowMppTrackers()
        {
            // Clearing first makes the grid drop its generated columns, so they are built anew
            // from the current MppTracker list, whatever the command changed in it.
            mppGrid.DataSource = null;
            mppGrid.DataSource = new BindingSource(ViewModel.MppTracker, null);
        }

        /// <summary>The grid makes its columns when it binds (under Mono once its page is shown).</summary>
        private void HideMppTrackerIds()
        {
            // The columns may not exist yet if the grid has not bound, hence the Contains check
            // before each lookup.
            foreach (string hidden in new[] { "ID", "Postion" })
            {
                if (mppGrid.Columns.Contains(hidden)) mppGrid.Columns[hidden].Visible = false;
            }
        }

        private string Caption(string field)
        {
            return ViewModel.NumericEditViewModels.TryGetValue(field, out NumericEditViewModel numeric) ? numeric.FieldDescriptionWithUnit : field;
        }

        private void AddRow(string caption, Control editor)
        {
            electricalLayout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            electricalLayout.Controls.Add(editor);
            // The combo boxes and the check box are already in editors from the constructor; this
            // check keeps them from being listed twice.
            if (!editors.Contains(editor)) editors.Add(editor);
        }
    }
}
