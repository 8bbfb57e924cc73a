/*
 * Edits one generator record through a tabbed control bound to a DBGeneratorViewModel: electrical
 * ratings and phase count on one tab, a fuel-consumption table and chart on another, and a host
 * tab for a general-data control supplied from outside. The ViewModel property must be set before
 * Initialize is called, because Initialize runs DataBound, which wires every binding and combo
 * box, sizes the numeric editors from the view model's field metadata and draws the chart once.
 * After that, each finished grid edit is checked by the before-exit handler, then the view model
 * rebuilds its spline and UpdateFuelconsumptionGraph redraws the chart from it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.ViewModels;
using Infragistics.UltraChart.Shared.Styles;
using QuareTix.Common;
using QuareTix.DB;
using QuareTix.PVSOL.Configuration;
using Infragistics.Win.UltraWinEditors;

namespace QuareTix.Source.Forms
{
    public partial class UserControlGeneratorEdit : UserControl, IDbEditView<DBGeneratorViewModel>
    {
        #region Constructor
        /// <summary>
        /// GuiConfig runs after InitializeComponent so that it sees the controls the designer code
        /// has built.
        /// </summary>
        public UserControlGeneratorEdit()
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Must be assigned before Initialize; DataBound and ReadOnly read it without a null check.
        /// </summary>
        public DBGeneratorViewModel ViewModel { get; set; }

        /// <summary>
        /// Gets/sets the value of the ReadOnly property
        /// </summary>
        private bool ReadOnly
        {
            // The getter reads straight from the view model; the setter stores nothing and only
            // changes which controls are enabled.
            get { return ViewModel.ReadOnly; }
            set
            {
                // Every control found by GuiConfig.GetAllControls is handled; labels are skipped
                // so their text stays readable. For example, ReadOnly = true sets Enabled to false
                // on the editors, combo boxes and grid.
                var controls = GuiConfig.GetAllControls(this).ToList();
                foreach (var c in controls)
                {
                    if (c is Label)
                    {
                        continue;
                    }
                    else
                        c.Enabled = !value;
                }
            }
        }
        #endregion
        #region methods
        public void AddAllgemeineDatenUC(UserControl uc)
        {
            // The supplied control is placed on the first tab, which the designer code leaves
            // empty.
            tabPagePlantData.Controls.Add(uc);
        }
        public int ActivePage
        {
            get
            {
                // Returns the zero-based position of the selected tab; DataBound binds this
                // property to the view model's ActivePage.
                return tabControl.Tabs.IndexOf(tabControl.SelectedTab);
            }
            set
            {
                // The value is used directly as an index into Tabs, so it must lie between 0 and 3
                // for the four tabs built by the designer code.
                tabControl.SelectedTab=tabControl.Tabs[value];
            }
        }
        /// <summary>
        /// Call once, after ViewModel is set; a second call would add the ActivePage binding again.
        /// </summary>
        public void Initialize()
        {
            DataBound();
        }
        #endregion

        #region
        #region Internal Methoden
        void OnNumberOfPhases_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a change made by the user while the combo box has focus is written back, so
            // setting SelectedValue in DataBound does not push a value into the view model.
            // SelectedValue is cast to int, so the keys of AvailablePhases must be ints.
            if (cbxNumberOfPhases.Focused)
            {
                ViewModel.NumberOfPhases = (int)cbxNumberOfPhases.SelectedValue;
            }
        }

        
        /// <summary>
        /// Runs after every cell edit. The view model recalculates the spline first, and then
        /// the chart is redrawn.
        /// </summary>
        void OnGeneratorFuelConsumptionValues_AfterExitEditMode(object sender, EventArgs e)
        {
            ViewModel.RecalculateGeneratorFuelConsumptionsSpline.Execute(null);
            UpdateFuelconsumptionGraph();
        }


        void OnGeneratorFuelConsumptionValues_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e )
        {
            Infragistics.Win.UltraWinGrid.UltraGrid grd = sender as Infragistics.Win.UltraWinGrid.UltraGrid;
            // BeginUpdate and EndUpdate wrap the reset so the grid repaints once.
            grd.BeginUpdate();

            var cell = grd.ActiveCell;
            double value = 0;

            // Text that does not parse as a double restores the cell's original value; TryParse
            // then leaves value at 0, so the negative check below passes.
            if (!double.TryParse(cell.Text, out value))
            {
                cell.Value = cell.OriginalValue;

            }
            // Negative numbers also restore the original value. For example, typing -5 puts back
            // the old value, while 0 is accepted.
            if(value<0)
            {
                cell.Value = cell.OriginalValue;

            }
            grd.EndUpdate();
        }

        void OnGeneratorFuelConsumptionValues_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Row, cell and active-row highlights are made transparent for the whole grid, and
            // only the first column gets the ColorsPV.Selection colour.
            var layout = grdGeneratorFuelConsumptionValues.DisplayLayout;
            layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            layout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            layout.Override.ActiveRowAppearance.BackColor = Color.Transparent;
            layout.Override.SelectedCellAppearance.BackColor = Color.Transparent;
            layout.Override.SelectedRowAppearance.BackColor = Color.Transparent;
            layout.Bands[0].Columns[0].Layout.Override.RowSelectorAppearance.BackColor = ColorsPV.Selection;
            layout.Bands[0].Columns[0].Layout.Override.SelectedCellAppearance.BackColor = ColorsPV.Selection;
            layout.Bands[0].Columns[0].Layout.Override.SelectedRowAppearance.BackColor = ColorsPV.Selection;
            layout.Bands[0].Columns[0].Layout.Override.RowEditTemplateUIType = Infragistics.Win.UltraWinGrid.RowEditTemplateUIType.Default;
            layout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            // Rows can be edited but not added or deleted, so the set of load points stays fixed
            // by the view model.
            layout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            layout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            layout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            layout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            layout.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.None;
            layout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is non-null and only on the disposing path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #endregion

        #region DataBinding
        private void DataBound()
        {
            // FieldName turns the lambda into the property name used by the Binding, so a rename
            // of the property carries through to the binding.
            string fieldName = ViewModel.FieldName(vm => vm.ActivePage);
            DataBindings.Add(new Binding("ActivePage", ViewModel, fieldName));
            
            // The list is wrapped in a BindingSource; each entry's Key becomes the selected value
            // and its Value is the displayed text.
            cbxSelectedFuel.DataSource =
                new BindingSource(ViewModel.AvailableFuels, null);
            cbxSelectedFuel.DisplayMember = "Value";
            cbxSelectedFuel.ValueMember = "Key";
            // The fuel combo box only shows the view model's current SelectedFuelID; no change
            // handler writes a new selection back.
            cbxSelectedFuel.SelectedValue = ViewModel.SelectedFuelID;
            

            fieldName = ViewModel.FieldName(vm => vm.AC_RatedVoltage);
            // Label and editor both carry the field name in Tag, next to the text and binding
            // derived from it.
            lblAC_RatedVoltage.Tag = fieldName;
            SetLableText(lblAC_RatedVoltage,fieldName);
            numAC_RatedVoltage.Tag = fieldName;
            BindNumericEditor(numAC_RatedVoltage, fieldName);

            fieldName = ViewModel.FieldName(vm => vm.AC_RatedPower);
            lblAC_RatedPower.Tag = fieldName;
            SetLableText(lblAC_RatedPower, fieldName);
            numAC_RatedPower.Tag = fieldName;
            BindNumericEditor(numAC_RatedPower, fieldName);

            fieldName = ViewModel.FieldName(vm => vm.NumberOfPhases);
            lblNumberOfPhases.Tag = fieldName;
            SetLableText(lblNumberOfPhases, fieldName);
            cbxNumberOfPhases.Tag = fieldName;
            cbxNumberOfPhases.DataSource = new BindingSource(ViewModel.AvailablePhases, null);
            cbxNumberOfPhases.DisplayMember = "Value";
            cbxNumberOfPhases.ValueMember = "Key";
            // The initial selection comes from the view model; the focus check in
            // OnNumberOfPhases_SelectedIndexChanged keeps this assignment from writing back.
            cbxNumberOfPhases.SelectedValue = ViewModel.NumberOfPhases;
            
            // The palette is set before the chart is configured and first drawn.
            GraphFuelConsumptionGenerator.ColorModel.CustomPalette = ColorsPV.CustomChartPalette;

            InitializeGraphFuelConsumptionGenerator();

            UpdateFuelconsumptionGraph();

            // Applies the read-only state to the controls, which includes the grid.
            ReadOnly = ViewModel.ReadOnly;

            grdGeneratorFuelConsumptionValues.DataSource = ViewModel.GeneratorFuelConsumptionValues;

            // Columns exist only after DataSource is set, so these column settings must follow
            // that assignment. Column 0 holds the load in percent and column 1 the fuel
            // consumption in litres per hour.
            grdGeneratorFuelConsumptionValues.DisplayLayout.Bands[0].Columns[0].CellActivation
                = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            grdGeneratorFuelConsumptionValues.DisplayLayout.Bands[0].Columns[0].Header.Caption = QuareTix.Properties.Resources.RS_Auslastung + " (%)";
            grdGeneratorFuelConsumptionValues.DisplayLayout.Bands[0].Columns[1].Header.Caption = QuareTix.Properties.Resources.RS_Brennstoffverbrauch + " (l/h)";
        }

        private void SetLableText(Label lab, string fieldName)
        {
            // If the field has no entry in NumericEditViewModels, a message box names the field
            // and the label is left with empty text.
            string description = "";
            try
            {
                description = ViewModel.NumericEditViewModels[fieldName].FieldDescriptionWithUnit;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Keine Beschreibung für: " + fieldName);
            }
            lab.Text = description;
        }

        private void BindNumericEditor(UltraNumericEditor b, string fieldName)
        {
            try
            {
                // Nullable allows an empty editor, and the space prompt character keeps unfilled
                // positions blank.
                b.PromptChar = ' ';
                b.Nullable = true;
                // Any field type other than double gets an integer editor; double fields get a
                // double editor.
                if (!ViewModel.NumericEditViewModels[fieldName].FieldType.Equals(typeof(double)))
                {
                    b.NumericType = NumericType.Integer;
                }
                else
                {
                    b.NumericType = NumericType.Double;
                }
                // Minimum, maximum and input mask come from the field's metadata before the Value
                // binding is added.
                b.MinValue = ViewModel.NumericEditViewModels[fieldName].Min;
                b.MaxValue = ViewModel.NumericEditViewModels[fieldName].Max;
                b.MaskInput = ViewModel.NumericEditViewModels[fieldName].FieldMask;
                b.DataBindings.Add(new Binding("Value", ViewModel, fieldName));
            }
            catch (Exception ex)
            {
                // Any failure, including a field missing from NumericEditViewModels, is shown in a
                // message box naming the editor and the field, and the editor is left unbound.
                System.Windows.Forms.MessageBox.Show("Bindungsfehler: " + b.Name +
                    " Feldname" + fieldName + ex.Message);
            }
        }
        #endregion

        #region GraphInitalize

        private void InitializeGraphFuelConsumptionGenerator()
        {
            // Axis titles set here in code replace the title text set by the designer code.
            GraphFuelConsumptionGenerator.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
            GraphFuelConsumptionGenerator.Axis.Y.NumericAxisType = NumericAxisType.Linear;

            GraphFuelConsumptionGenerator.Axis.X.Visible = true;
            GraphFuelConsumptionGenerator.TitleLeft.Visible = true;
            GraphFuelConsumptionGenerator.TitleBottom.Visible = true;
            GraphFuelConsumptionGenerator.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
            GraphFuelConsumptionGenerator.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
            GraphFuelConsumptionGenerator.TitleBottom.Text = QuareTix.Properties.Resources.RS_Auslastung + " (%)";
            GraphFuelConsumptionGenerator.TitleLeft.Text = QuareTix.Properties.Resources.RS_Brennstoffverbrauch + " (l/h)";
            GraphFuelConsumptionGenerator.TitleBottom.Margins.Bottom = 2;
            GraphFuelConsumptionGenerator.TitleBottom.Margins.Top = 2;
            GraphFuelConsumptionGenerator.TitleBottom.Margins.Left = 2;
            GraphFuelConsumptionGenerator.TitleBottom.Margins.Right = 2;
        }

        /// <summary>
        /// Redraws the chart from ViewModel.GeneratorFuelConsumptionsSpline; it runs once from
        /// DataBound and again after each grid edit.
        /// </summary>
        private void UpdateFuelconsumptionGraph()
        {
            var scatter = ViewModel.GeneratorFuelConsumptionsSpline
                .Select(o => o)
                .OrderBy(f => f.Value2)
                .FirstOrDefault();

            // Switches the chart from the designer's line chart to a scatter-line chart.
            GraphFuelConsumptionGenerator.ChartType
                = Infragistics.UltraChart.Shared.Styles.ChartType.ScatterLine;

            var lineData = new DataTable();

            DataTable scatterData = new DataTable();
            scatterData.Columns.Add("X", typeof(double));
            scatterData.Columns.Add("Y", typeof(double));

            // Each spline point becomes a row of X = load (Value1) and Y = consumption (Value2)
            // rounded to two decimals; for example, 12.3456 becomes 12.35.
            foreach (var value in ViewModel.GeneratorFuelConsumptionsSpline)
            {
                if (ViewModel.GeneratorFuelConsumptionsSpline.FirstOrDefault(
                    ep => ep.Value1.Equals(value.Value1)) != null)
                {
                    scatterData.Rows.Add(value.Value1, Math.Round(value.Value2, 2));
                }
                else
                {
                    scatterData.Rows.Add(0, Math.Round(value.Value2, 2));
                }
            }
            GraphFuelConsumptionGenerator.ScatterLineChart.LineData.DataSource = lineData;
            GraphFuelConsumptionGenerator.ScatterLineChart.LineData.SwapRowsAndColumns = true;
            GraphFuelConsumptionGenerator.ScatterLineChart.LineData.DataBind();

            GraphFuelConsumptionGenerator.ScatterLineChart.ScatterData.DataSource = scatterData;
            GraphFuelConsumptionGenerator.ScatterLineChart.ScatterData.DataBind();

            // Column 0 of the scatter table is read as X and column 1 as Y, matching the column
            // order added above.
            GraphFuelConsumptionGenerator.ScatterLineChart.Scatter.ColumnX = 0;
            GraphFuelConsumptionGenerator.ScatterLineChart.Scatter.ColumnY = 1;

            GraphFuelConsumptionGenerator.Data.DataBind();

            GraphFuelConsumptionGenerator.Axis.Y2.Visible = false;
            GraphFuelConsumptionGenerator.Axis.X2.Extent = 0;

            GraphFuelConsumptionGenerator.Tooltips.Format = TooltipStyle.CustomFormat;
            GraphFuelConsumptionGenerator.Tooltips.FormatString = "<ITEM_LABEL>.<DATA_VALUE:00.00>";
            GraphFuelConsumptionGenerator.ScatterLineChart.Scatter.Icon = SymbolIcon.Diamond;
            GraphFuelConsumptionGenerator.ScatterLineChart.Scatter.IconSize = SymbolIconSize.Medium;

            GraphFuelConsumptionGenerator.Axis.X.RangeMin = 0.0;

            // Last throws when the spline is empty, so the view model must provide at least one
            // point before this runs.
            var max = ViewModel.GeneratorFuelConsumptionsSpline
                .Select(o => o)
                .OrderBy(f => f.Value1)
                .Last();
            // The X axis runs from 0 to the largest load in the spline.
            GraphFuelConsumptionGenerator.Axis.X.RangeMax = max.Value1;

            GraphFuelConsumptionGenerator.Axis.Y.RangeMin = 0.0;

            var ymax = ViewModel.GeneratorFuelConsumptionsSpline
                .Select(o => o)
                .OrderBy(f => f.Value2)
                .Last();
            // The top of the Y axis is 10% above the largest consumption; for example, a peak of
            // 20 l/h gives an axis maximum of 22.
            GraphFuelConsumptionGenerator.Axis.Y.RangeMax = ymax.Value2*1.1;


            GraphFuelConsumptionGenerator.Axis.Y.Labels.ItemFormatString = "0.0";
        }
        #endregion
        #endregion
    }
}
