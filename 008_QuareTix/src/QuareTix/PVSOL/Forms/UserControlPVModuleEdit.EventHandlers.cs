/*
 * Handlers and helpers for the PV module editor control that copy control states into the view
 * model, run its calculation commands and then refresh the labels, images, chart and editor
 * enablement that depend on the results. Numeric editors are tied to view model properties by one
 * key, which both looks up the editor's settings in NumericEditViewModels and names the bound
 * property. Part-load settings are reapplied when the part-load tab is selected or a part-load
 * control has focus. Several handlers write to the view model only while their control has focus,
 * so changes made in code are not written back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.DB;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.GarroTix.GUI_Elements;
using QuareTix.ViewModels;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using UltraComboEditor = Infragistics.Win.UltraWinEditors.UltraComboEditor;
using UltraTextEditor = Infragistics.Win.UltraWinEditors.UltraTextEditor;

namespace QuareTix.PVSOL.Forms
{
    public partial class UserControlPVModuleEdit : UserControl, IDbEditView<DbPvModuleViewModel>
    {
        private void UpdateBruttoArea()
        {
            // Shows the view model's formatted brutto area; OnAreaChanged calls this after
            // CalculateBruttoAreaCommand, so the label shows the value that command just computed.
            this.TechnicalDataLabel4.Text = ViewModel.BruttoAreaAsString();
        }

        private void UpdateStandardPartLoadCheckBox()
        {
            this.PartLoadCheckBox.Checked = ViewModel.StandardPartLoadOperation;
        }

        private void BindCellTypes()
        {
            // Clearing DataSource first makes the combo drop its old list before the new
            // BindingSource is attached.
            ElectricalDataComboBox.DataSource = null;
            BindingSource cellsSource = new BindingSource(ViewModel.AvailableCellTypes, null);
            ElectricalDataComboBox.DataSource = cellsSource;
            ElectricalDataComboBox.DisplayMember = "Value";
            ElectricalDataComboBox.ValueMember = "Key";
            // SelectedValue is set after DisplayMember and ValueMember so that PV_CellTypeID is
            // matched against each item's Key; OnCellTypeChanged later casts that value back to a
            // Guid.
            ElectricalDataComboBox.SelectedValue = ViewModel.PV_CellTypeID;
        }

        private void ShowEtaChart()
        {
            // Create a new DataTable.
            DataTable table = new DataTable();
            table.Columns.Add(Loc.Language.lblIrradiationLevel, typeof(double));
            table.Columns.Add(Loc.Language.lblRelativeEfficiency, typeof(double));
            foreach (var point in ViewModel.EtaPointsSpline)
            {
                // Only the relative efficiency is rounded to two decimals (0.98765 becomes 0.99);
                // the irradiation value is kept as it is.
                table.Rows.Add(point.Value1, Math.Round(point.Value2, 2));
            }

            // Create a chart.
            Diagramm chartdiagramm = new Diagramm(table, "Eta normalisiert", Loc.Language.lblIrradiationLevel, "Eta");
            chartdiagramm.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
            ChartConfig config = new ChartConfig();
            config.SetDiagramm(chartdiagramm, GraphChart);

        }




        private void SetLabelText(UltraLabel lbl, string prop)
        {
            string name = "";
            try
            {
                // If the lookup for this key throws, a message names the key and the label is set
                // to an empty string.
                name = ViewModel.NumericEditViewModels[prop].FieldDescriptionWithUnit;
            }
            catch (Exception)
            {
                MessageBox.Show("Numericedit konnte nicht gefunden werden: " + prop);
            }
            lbl.Text = name;
        }

        private void UpdateEditorEnablement()
        {
            // The five part-load editors can be edited only when standard part-load operation is
            // off, because ApplyStandardPartLoad has the view model compute those values when it
            // is on.
            PartLoadNumeric5.Enabled = !ViewModel.StandardPartLoadOperation;
            PartLoadNumeric4.Enabled = !ViewModel.StandardPartLoadOperation;
            PartLoadNumeric3.Enabled = !ViewModel.StandardPartLoadOperation;
            PartLoadNumeric2.Enabled = !ViewModel.StandardPartLoadOperation;
            PartLoadNumeric1.Enabled = !ViewModel.StandardPartLoadOperation;

        }

        private void UpdateCoefficientEnablement()
        {
            // Each radio pair enables one of two editors, and every editor stays disabled while
            // IsReadOnly() is true. For example, TemperatureRadioButton1 checked and not read-only
            // enables TemperatureNumeric1 and disables TemperatureNumeric2.
            TemperatureNumeric1.Enabled = TemperatureRadioButton1.Checked == true && IsReadOnly() == false;
            TemperatureNumeric2.Enabled = TemperatureRadioButton1.Checked == false && IsReadOnly() == false;
            TemperatureCoefficientNumeric.Enabled = CharacteristicsRadioButton1.Checked == false && IsReadOnly() == false;
            CharacteristicsNumeric1.Enabled = CharacteristicsRadioButton1.Checked == true && IsReadOnly() == false;
        }


        private void BindNumericEditor(UltraNumericEditor urncT, string description)
        {
            try
            {
                // The key is stored in Tag and also names the bound view model property in the
                // Binding below.
                urncT.Tag = description;
                urncT.MinValue = ViewModel.NumericEditViewModels[description].Min;
                urncT.MaxValue = ViewModel.NumericEditViewModels[description].Max;

                urncT.PromptChar = ' ';
                urncT.Nullable = true;
                // Any field type other than double, for example int, gets an integer editor.
                if (ViewModel.NumericEditViewModels[description].FieldType.Equals(typeof(double)) == false )
                {
                    urncT.NumericType = NumericType.Integer;
                }
                else
                {
                    urncT.NumericType = NumericType.Double;
                }

                urncT.MaskInput = ViewModel.NumericEditViewModels[description].FieldMask;
                // Formatting is on and the source is updated on every property change; the empty
                // string is the binding's null value for a null source value.
                urncT.DataBindings.Add(
                    new Binding("Value", this.ViewModel, description,true, DataSourceUpdateMode.OnPropertyChanged, string.Empty)
                );
                urncT.Validating += ValidateNumericEditor;
            }
            catch (Exception ex)
            {
                // If any step throws, the steps after it are skipped, so the binding or the
                // Validating handler may not be attached.
                MessageBox.Show("numerischer Editor " + urncT.Name + " / " + description + "- " + ex.Message);
            }
        }

        private void ValidateNumericEditor(object sender, CancelEventArgs e)
        {
            try
            {
                // If the value converts to a float, the default back color is restored. If
                // conversion throws, Cancel keeps focus on the editor and it is marked with
                // ErrorFontColor.
                var input = Convert.ToSingle((sender as UltraNumericEditor).Value);
                (sender as UltraNumericEditor).Appearance.BackColor = DefaultBackColor;
            }
            catch (Exception)
            {
                e.Cancel = true;
                (sender as UltraNumericEditor).Appearance.BackColor = ErrorFontColor;
            }
        }


        private void UpdateCellPictures()
        {
            // Each picture box gets one of four images, chosen first by the IsNotKnownGuid result
            // for the cell type and then by StandardCellConnection.
            DiagramPictureBox.Image = !IsNotKnownGuid(ViewModel.PV_CellTypeID) ? (ViewModel.StandardCellConnection ? QuareTix.Images.modul_parallel_disabled : QuareTix.Images.modul_parallel)
                : (ViewModel.StandardCellConnection ? QuareTix.Images.modul_duenn_senkrecht_disabled : QuareTix.Images.modul_duenn_parallel);
            ModuleImagePictureBox.Image = !IsNotKnownGuid(ViewModel.PV_CellTypeID) ? (ViewModel.StandardCellConnection ? QuareTix.Images.modul_senkrecht : QuareTix.Images.modul_senkrecht_disabled)
                : (ViewModel.StandardCellConnection ? QuareTix.Images.modul_duenn_senkrecht : QuareTix.Images.modul_duenn_senkrecht_disabled);
        }


        private void OnTransformerInverterChanged(object sender, EventArgs e)
        {
            ViewModel.OnlyTransformerInverter = ElectricalDataCheckBox.Checked;

        }
        private void OnPartLoadFocusChanged(object sender, EventArgs e)
        {
            // The handler ignores the event while the sender lacks focus, for example when the
            // change was made in code.
            if (!((Control)sender).Focused)
                return;
            ApplyStandardPartLoad();
        }

        private void ApplyStandardPartLoad()
        {
            // When the box is checked and the calculate command cannot execute, the method returns
            // early, so editor enablement and part-load labels are not refreshed. When it is
            // unchecked, nothing is calculated and the editors are only re-enabled.
            ViewModel.StandardPartLoadOperation = PartLoadCheckBox.Checked;
            // only, if the feature must be calculated
            if (PartLoadCheckBox.Checked == true)
            {
                var isCalculateCommand = ViewModel.CalculateStandardPartLoadOperationCommand.CanExecute(null);
                if (isCalculateCommand != true)
                    return;
                else
                    ViewModel.CalculateStandardPartLoadOperationCommand.Execute(null);
            }
            UpdateEditorEnablement();
            SetPartLoadLabels();
        }

        private void OnCellTypeChanged(object sender, EventArgs e)
        {
            // The cell type is written only while the user has the combo focused, but the pictures
            // are refreshed on every change.
            if (ElectricalDataComboBox.Focused)
                ViewModel.PV_CellTypeID = (Guid)ElectricalDataComboBox.SelectedValue;
            UpdateCellPictures();
        }

        private void OnIscdTProzChanged(object sender, EventArgs e)
        {
            // The view model flag follows the second radio button of the pair; enablement is then
            // recomputed from the first.
            ViewModel.IsIscdTProz = CharacteristicsRadioButton2.Checked;
            UpdateCoefficientEnablement();
        }

        private void OnUocdTProzChanged(object sender, EventArgs e)
        {
            ViewModel.IsUocdTProz = TemperatureRadioButton2.Checked;
            UpdateCoefficientEnablement();
        }

        private void OnStandardConnectionChanged(object sender, EventArgs e)
        {
            ViewModel.StandardCellConnection = ElectricalDataRadioButton1.Checked;
            UpdateCellPictures();
        }

        private void OnAreaChanged(object sender, EventArgs e)
        {
            // The brutto area is calculated and shown first, then the efficiency is recalculated.
            ViewModel.CalculateBruttoAreaCommand.Execute(null);
            UpdateBruttoArea();
            ViewModel.CalculateEfficiencyCommand.Execute(null);
        }

        private void OnIscdTChanged(object sender, EventArgs e)
        {
            try
            {
                // Only InvalidCastException is caught; when it occurs, the previous IscdT stays
                // and the command does not run. OnCurrentCoefficientChanged runs the same command.
                ViewModel.IscdT = (Convert.ToSingle((sender as UltraNumericEditor).Value));
                ViewModel.CalculatedIscdTCommand.Execute(null);
            }
            catch (InvalidCastException)
            {

            }
        }

        private void OnVoltageCoefficientChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler and OnUocdTChanged both run CalculateUodTCommand after storing
                // their own input.
                ViewModel.VoltageCoefficient = Convert.ToSingle((sender as UltraNumericEditor).Value);
                ViewModel.CalculateUodTCommand.Execute(null);
            }
            catch (InvalidCastException)
            {

            }
        }

        private void OnCurrentCoefficientChanged(object sender, EventArgs e)
        {
            try
            {
                ViewModel.CurrentCoefficient = Convert.ToSingle((sender as UltraNumericEditor).Value);
                ViewModel.CalculatedIscdTCommand.Execute(null);
            }
            catch (InvalidCastException)
            {

            }
        }

        private void OnEfficiencyInputChanged(object sender, EventArgs e)
        {
            ViewModel.CalculateEfficiencyCommand.Execute(null);
        }

        private void OnUocdTChanged(object sender, EventArgs e)
        {
            try
            {
                ViewModel.UocdT = (Convert.ToSingle((sender as UltraNumericEditor).Value));
                ViewModel.CalculateUodTCommand.Execute(null);
            }
            catch (InvalidCastException)
            {

            }
        }

        private void OnPartLoadValueChanged(object sender, EventArgs e)
        {
            // The values are recalculated before the labels are redrawn, so the labels show the
            // new results.
            ViewModel.CalculatePartLoadValues.Execute(null);
            SetPartLoadLabels();
        }

        /// <summary>
        /// Framed
        /// </summary>
        private void OnFramedChanged(object sender, EventArgs e)
        {
            if (!(sender as Control).Focused)
                return;

            // Framed is written only when the checkbox has focus, as in OnPartLoadFocusChanged.
            ViewModel.Framed = GraphCheckBox.Checked;
        }


        private void OnTabSelectionChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Opening the part-load tab reapplies the checkbox state, which may recompute the
            // standard values and refresh the editors and labels.
            if (MainTabControl.SelectedTab == PartLoadTabPage.Tab)
                ApplyStandardPartLoad();
        }

        /// <inheritdoc cref="UserControl" />
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                // The components container is released only on explicit disposal, not from a
                // finalizer call.
                components?.Dispose ();
            }

            base.Dispose (disposing);
        }

    }
}
