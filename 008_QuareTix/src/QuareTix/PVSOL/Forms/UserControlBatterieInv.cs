/*
 * Builds a tab-based editor that binds the numeric fields of a DBBatterieInvViewModel to labelled
 * editors and draws its efficiency points as a scatter-line chart next to an editable grid. The
 * host assigns ViewModel, may insert a general-data control into the first tab with
 * AddAllgemeineDatenUC, and then calls Initialize. Initialize runs InitializeDataBindings, which
 * labels and binds every editor, configures the chart, binds ActivePage, applies the read-only
 * state, fills the grid and sets the phase radio buttons. Every step reads ViewModel, so it must
 * be set before Initialize is called.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinEditors;

using QuareTix.Common;
using QuareTix.PVSOL.Configuration;
using QuareTix.ViewModels;
using QuareTix.DB;

#endregion // Using Directives

namespace QuareTix.PVSOL.Forms
{
    public partial class UserControlBatterieInv : UserControl, IDbEditView<DBBatterieInvViewModel>
    {
        #region Construction and Destruction

        public UserControlBatterieInv()
        {
            // The designer-created controls must exist before GuiConfig can configure them, so
            // this order matters.
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);
        }

        #endregion // Construction and Destruction

        #region IDbEditView<DBBatterieInvViewModel> implementation ========================= 

        /// <summary>
        /// Maps the selected tab to its position in the tab collection and back; the data binding
        /// added in InitializeDataBindings keeps this in step with ViewModel.ActivePage.
        /// </summary>
        public int ActivePage
        {
            get
            {
                int activePage = ultraTabControlAllgemein.Tabs.IndexOf(ultraTabControlAllgemein.SelectedTab);
                return activePage;
            }
            set
            {
                ultraTabControlAllgemein.SelectedTab = ultraTabControlAllgemein.Tabs[value];
            }
        }

        public DBBatterieInvViewModel ViewModel { get; set; }

        bool ReadOnly { get { return ViewModel.ReadOnly; } }

        /// <summary>
        /// Sets Enabled to the inverse of value on every control GuiConfig.GetAllControls returns
        /// for this view, except labels, so captions stay readable while editors, grid and radio
        /// buttons are locked when the view model is read-only.
        /// </summary>
        void SetreadOnlyEnabled(bool value) 
        {
            var allControls = GuiConfig.GetAllControls(this);

            foreach (var ctr in allControls)
            { 
                if (ctr is Label)continue;
                ctr.Enabled = !value;
            }
        }

        /// <summary>
        /// Tab 0 is the general-data page, which the designer leaves without child controls, so the
        /// supplied control becomes its only content.
        /// </summary>
        public void AddAllgemeineDatenUC(UserControl uc)
        {
            ultraTabControlAllgemein.Tabs[0].TabPage.Controls.Add(uc);
        }

        public void Initialize()
        {
            InitializeDataBindings();
        }

        #endregion // IDbEditView<DBBatterieInvViewModel> implementation ========================= 

        #region Private Functions ============================================================ 

        /// <summary>
        /// Adjusts axis and title settings on top of the designer defaults; it runs before
        /// ConfigureScatterChart, which changes the chart type and binds the data.
        /// </summary>
        void ConfigureChart()
        {
            ultraChartBatteryInv.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
            ultraChartBatteryInv.Axis.Y.NumericAxisType = NumericAxisType.Linear;
            ultraChartBatteryInv.Axis.X.Visible =  true;

            ultraChartBatteryInv.TitleLeft.Visible =  true;
            ultraChartBatteryInv.TitleBottom.Visible = true;

            ultraChartBatteryInv.TitleLeft.HorizontalAlign = StringAlignment.Center;
            ultraChartBatteryInv.TitleBottom.HorizontalAlign = StringAlignment.Center;
            ultraChartBatteryInv.TitleBottom.Margins.Bottom = 2;
            ultraChartBatteryInv.TitleBottom.Margins.Top = 2;
            ultraChartBatteryInv.TitleBottom.Margins.Left = 2;
            ultraChartBatteryInv.TitleBottom.Margins.Right = 2;
        }

        /// <summary>
        /// Switches the chart from the designer's line chart to a scatter-line chart and feeds it a
        /// two-column table built from ViewModel.EfficiencyPointsSpline, with load in percent as X
        /// and efficiency in percent as Y.
        /// </summary>
        void ConfigureScatterChart()
        {
            ultraChartBatteryInv.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ScatterLineChart;
            DataTable dtLine = new DataTable();

            DataTable dt = new DataTable();
            dt.Columns.Add("Auslastung in %", typeof(double));
            dt.Columns.Add("Wirkungsgrad in %", typeof(double));

            // Add the rows for the scatter data...
            foreach (var item in ViewModel.EfficiencyPointsSpline)
            {
                if (ViewModel.EfficiencyPointsSpline.FirstOrDefault(row => row.Value1.Equals(item.Value1)) != null)
                {
                    // Efficiency is rounded to two decimals before plotting, so a point with
                    // Value2 95.456 is drawn at 95.46 while its Value1 load is kept as is.
                    dt.Rows.Add(item.Value1, Math.Round(item.Value2, 2));
                }
                else
                {
                    dt.Rows.Add(0, Math.Round(item.Value2, 2));
                }
            }

            // Bind the DataTable to the ChartData...
            ultraChartBatteryInv.ScatterLineChart.LineData.DataSource = dtLine;
            ultraChartBatteryInv.ScatterLineChart.LineData.SwapRowsAndColumns = true;
            ultraChartBatteryInv.ScatterLineChart.LineData.DataBind();
            // The scatter series reads column 0 as X and column 1 as Y of this table, matching the
            // column order added above.
            ultraChartBatteryInv.ScatterLineChart.ScatterData.DataSource = dt;
            ultraChartBatteryInv.ScatterLineChart.ScatterData.DataBind();
            ultraChartBatteryInv.ScatterLineChart.Scatter.ColumnX = 0;
            ultraChartBatteryInv.ScatterLineChart.Scatter.ColumnY = 1;
            ultraChartBatteryInv.Data.DataBind();

            ultraChartBatteryInv.Axis.Y2.Visible = false;
            ultraChartBatteryInv.Axis.X2.Extent = 0;

            ultraChartBatteryInv.Tooltips.Format = TooltipStyle.CustomWithChartDataColumn;
            // The tooltip shows the series label and the data value with at most two decimals,
            // e.g. a value of 96.3 appears as "Wert: 96.3".
            ultraChartBatteryInv.Tooltips.FormatString = "<SERIES_LABEL> Wert: <DATA_VALUE:##0.##>";
            ultraChartBatteryInv.ScatterLineChart.Scatter.Icon = Infragistics.UltraChart.Shared.Styles.SymbolIcon.Cross;
            ultraChartBatteryInv.ScatterLineChart.Scatter.IconSize = Infragistics.UltraChart.Shared.Styles.SymbolIconSize.Size8;
        }

		void InitializeDataBindings()
		{
            var fieldName = "";
            var vm = ViewModel;

            // Each numeric field follows the same pattern: FieldName turns the property into its
            // name, which is used both to look up the label text and as the binding path for the
            // editor.
            fieldName = vm.FieldName<DBBatterieInvViewModel, float>(x => x.AC_RatedVoltage);
			SetNumericEditorTexts(lblAC_RatedVoltage, fieldName); 
			SetNumericEditorBindings(ueAC_RatedVoltage, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, float>(x => x.AC_RatedPower_25C);
			SetNumericEditorTexts(lblAC_RatedPower_25C, fieldName); 
			SetNumericEditorBindings(ueAC_RatedPower_25C, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, float>(x => x.AC_MaxGenCurrent);
			SetNumericEditorTexts(lblAC_MaxGenCurrent, fieldName); 
			SetNumericEditorBindings(ueAC_MaxGenCurrent, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, float>(x => x.Batt_MaxInputVoltage);
			SetNumericEditorTexts(lblBatt_MaxInputVoltage, fieldName); 
			SetNumericEditorBindings(ueBatt_MaxInputVoltage, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, float>(x => x.Batt_MinInputVoltage);
			SetNumericEditorTexts(lblBatt_MinInputVoltage, fieldName); 
			SetNumericEditorBindings(ueBatt_MinInputVoltage, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, float>(x => x.Batt_RatedInputVoltage);
			SetNumericEditorTexts(lblBatt_RatedInputVoltage, fieldName); 
			SetNumericEditorBindings(ueBatt_RatedInputVoltage, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, float>(x => x.Batt_MaxCurrent);
			SetNumericEditorTexts(lblBatt_MaxCurrent, fieldName); 
			SetNumericEditorBindings(ueBatt_MaxCurrent, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, float>(x => x.Consumption_WithoutLast);
			SetNumericEditorTexts(Consumption_WithoutLast, fieldName); 
			SetNumericEditorBindings(ueConsumption_WithoutLast, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, float>(x => x.Consumption_Standby);
			SetNumericEditorTexts(Consumption_Standby, fieldName); 
			SetNumericEditorBindings(ueConsumption_Standby, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, float>(x => x.AC_30MinPower);
			SetNumericEditorTexts(lblAC_30MinPower, fieldName); 
			SetNumericEditorBindings(ueAC_30MinPower, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, float>(x => x.AC_60MinPower);
			SetNumericEditorTexts(lblAC_60MinPower, fieldName); 
			SetNumericEditorBindings(ueAC_60MinPower, fieldName);

            // The three phase flags get only label texts here; their radio buttons receive no
            // Binding and are set once from the current values at the end of this method.
            fieldName = vm.FieldName<DBBatterieInvViewModel, bool>(x => x.Can1PhaseSystems);
			SetNumericEditorTexts(lblCan1PhaseSystems, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, bool>(x => x.Can2PhaseSystems);
			SetNumericEditorTexts(lblCan2PhaseSystems, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, bool>(x => x.Can3PhaseSystems);
			SetNumericEditorTexts(lblCan3PhaseSystems, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, int>(x => x.MaxNumberParallel1Phase);
			SetNumericEditorTexts(lblMaxNumberParallel1Phase, fieldName); 
			SetNumericEditorBindings(ueMaxNumberParallel1Phase, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, int>(x => x.MaxNumberParallel2Phase);
			SetNumericEditorTexts(lblMaxNumberParallel2Phase, fieldName); 
			SetNumericEditorBindings(ueMaxNumberParallel2Phase, fieldName);

            fieldName = vm.FieldName<DBBatterieInvViewModel, int>(x => x.MaxNumberParallel3Phase);
			SetNumericEditorTexts(lblMaxNumberParallel3Phase, fieldName); 
			SetNumericEditorBindings(ueMaxNumberParallel3Phase, fieldName);

            // Chart
            var Chartpoint = from o in ViewModel.EfficiencyPointsSpline
                             select o;

            // The point with the lowest Value2 sets the lower bound of the Y axis below.
            var minItem = Chartpoint.OrderBy(o => o.Value2).FirstOrDefault();

            ConfigureChart();
            ConfigureScatterChart();

            ultraChartBatteryInv.ColorModel.CustomPalette = ColorsPV.CustomChartPalette;

            // Both axes are fixed to an upper bound of 100 percent; X always starts at 0.
            ultraChartBatteryInv.Axis.X.RangeMin = 0;
            ultraChartBatteryInv.Axis.X.RangeMax = 100;

            // With spline efficiencies of, say, 92.5, 95.1 and 96.3, the Y axis spans 92.5 to 100,
            // so the curve fills the plot height instead of starting at zero.
            ultraChartBatteryInv.Axis.Y.RangeMin = minItem.Value2;
            ultraChartBatteryInv.Axis.Y.RangeMax = 100;

			// Binds this control's ActivePage property to ViewModel.ActivePage, so the selected
			// tab follows the view model's value.
			this.DataBindings.Add(new Binding("ActivePage", ViewModel, ViewModel.FieldName<DBBatterieInvViewModel, int>(x => x.ActivePage)));

            // Runs after all editor bindings exist, so every control created so far is covered by
            // the enable or disable pass.
            SetreadOnlyEnabled(ViewModel.ReadOnly);

            //grid
            ultraGrid1.DataSource = ViewModel.EfficiencyPoints; 
            // Assigning DataSource above creates band 0 from EfficiencyPoints; these captions rely
            // on that band having at least two columns, load first and efficiency second.
            ultraGrid1.DisplayLayout.Bands[0].Columns[0].Header.Caption = QuareTix.Properties.Resources.RS_Auslastung + " in %";
            ultraGrid1.DisplayLayout.Bands[0].Columns[1].Header.Caption = QuareTix.Properties.Resources.RS_Wirkungsgrad + " in %";

            // Both buttons of each pair are set explicitly so the pair shows the view model's flag
            // no matter which one the container unchecks automatically.
            rbnNotUsed1Phase.Checked = !ViewModel.Can1PhaseSystems;
            rbnUsed1Phase.Checked = ViewModel.Can1PhaseSystems;

            rbnUsed2Phase.Checked = ViewModel.Can2PhaseSystems;
            rbnNotUsed2Phase.Checked = !ViewModel.Can2PhaseSystems;

            rbnUsed3Phase.Checked = ViewModel.Can3PhaseSystems;
            rbnNotUsed3Phase.Checked = !ViewModel.Can3PhaseSystems;
        }

		/// <summary>
		/// Looks up the display caption with unit for name in ViewModel.NumericEditViewModels and
		/// writes it to the label.
		/// </summary>
		void SetNumericEditorTexts(Label label, string name)
		{
            var txt = "";
			try
			{
                txt = ViewModel.NumericEditViewModels[name].FieldDescriptionWithUnit;
			}
			catch (Exception)
            {
                // A missing name does not stop initialisation: a message box names the field and
                // the label is left with an empty text.
                MessageBox.Show("Fehler in den ViewModel - Datenbindungen => Name nicht in NumericEditorViewModel gefunden, betroffener Name ist: " + name);
			}
			label.Text = txt;
		}

		/// <summary>
		/// Adds a Binding from the editor's Value property to the view model property called name;
		/// any exception while adding it is reported in a message box that names the control and
		/// the field, and the remaining bindings still run.
		/// </summary>
		void SetNumericEditorBindings(UltraNumericEditor numericEditor, string name)
		{
			try
			{
				numericEditor.DataBindings.Add(new Binding("Value", ViewModel, name));
			}
			catch (Exception)
            {
				MessageBox.Show("Fehler in den ViewModel - Datenbindungen Control Name ist: " + numericEditor.Name + " betroffener Name ist: " + name);
			}
		}

        #endregion // Private Functions
        
        #region Event Handling Functions ========================================================= 

        /// <summary>
        /// Runs when the grid builds its layout, which happens once DataSource is assigned in
        /// InitializeDataBindings.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // These settings replace several designer values: cells lose their dotted border,
            // headers switch to the WindowsVista style and AllowUpdate is set explicitly, so
            // existing efficiency points can be edited but rows cannot be added or deleted.
            ultraGrid1.DisplayLayout.Bands[0].Columns[0].Layout.Override.RowSelectorAppearance.BackColor = ColorsPV.Selection;
            ultraGrid1.DisplayLayout.Bands[0].Columns[0].Layout.Override.SelectedCellAppearance.BackColor = ColorsPV.Selection;
            ultraGrid1.DisplayLayout.Bands[0].Columns[0].Layout.Override.SelectedRowAppearance.BackColor = ColorsPV.Selection;
            ultraGrid1.DisplayLayout.Bands[0].Columns[0].Layout.Override.RowEditTemplateUIType = Infragistics.Win.UltraWinGrid.RowEditTemplateUIType.None;
            ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            ultraGrid1.DisplayLayout.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.None;
            ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
        }

        #endregion // Event Handling Functions ========================================================= 
    }
}
