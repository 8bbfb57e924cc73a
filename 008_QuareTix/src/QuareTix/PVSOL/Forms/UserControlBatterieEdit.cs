/*
 * Edits one battery record held in a DBBatterieViewModel across five tabs: general data,
 * classification combo boxes, electrical values, a capacity table with a chart, and dimensions.
 * Initialize must be called once after ViewModel is assigned, because every setup step reads from
 * it. Numeric editors are bound to view model properties by name, and each editor's range, mask
 * and caption come from NumericEditViewModels under that same name. Combo selections, capacity
 * grid edits and voltage-related editors each write back to the view model, then trigger its
 * recalculation commands and refresh the chart or the resulting-voltage label.
 */
namespace QuareTix.PVSOL.Forms
{
	#region Using directives

	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using QuareTix.Common;
	using QuareTix.PVSOL.Configuration;
	using QuareTix.ViewModels;
	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.Win.UltraWinChart;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinTabControl;
	using QuareTix.DB;
	#endregion

	/// <summary>
	/// Editieren der allg. Daten
	/// </summary>
	public partial class UserControlBatterieEdit : UserControl, IDbEditView<DBBatterieViewModel>
	{
		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the UserControlBatterieEdit class.
		/// </summary>
		public UserControlBatterieEdit()
		{
			// InitializeComponent runs first so that the designer-created child controls already
			// exist when the control is passed to GuiConfig.
			this.InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Maps the selected tab to its index among the five designer tabs. It is a property so
		/// that InitUserControl can bind it by name to the view model's ActivePage.
		/// </summary>
		public int ActivePage
		{
			get { return this.ultraTabControl.Tabs.IndexOf(this.ultraTabControl.SelectedTab); }
			set { this.ultraTabControl.SelectedTab = this.ultraTabControl.Tabs[value]; }
		}

		/// <summary>
		/// Must be set before Initialize. InitUserControl, ReadOnly and every event handler
		/// dereference it without a null check.
		/// </summary>
		public DBBatterieViewModel ViewModel { get; set; }

		#endregion

		#region Private properties

		/// <summary>
		/// Gets or sets a value indicating whether ReadOnly.
		/// </summary>
		private bool ReadOnly
		{
			get { return this.ViewModel.ReadOnly; }
			// The setter only toggles controls and never writes back to the view model. Labels are
			// skipped so their text keeps its normal look while every other control returned by
			// GetAllControls is disabled or re-enabled.
			set
			{
				foreach (var ctrl in GuiConfig.GetAllControls(this))
				{
					if (ctrl is System.Windows.Forms.Label)
					{
					}
					else
						ctrl.Enabled = !value;
				}
			}
		}

		#endregion

		#region Public methods and operators

		/// <summary>
		/// Adds all information user controls to the userControl tab
		/// </summary>
		/// <param name="uc">
		/// </param>
		public void AddAllgemeineDatenUC(UserControl uc)
		{
			// Tab 0 holds no designer controls, so the caller's general-data control becomes its
			// only content.
			this.ultraTabControl.Tabs[0].TabPage.Controls.Add(uc);
		}

		/// <summary>
		/// The initialize.
		/// </summary>
		public void Initialize()
		{
			// Call once. A second call adds a second Binding for the same properties, which
			// WinForms rejects with an ArgumentException.
			this.InitUserControl();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Runs before InitChart. InitChart then switches the chart type, and
		/// ConfigureCurrentCapactitySpline later overwrites the X range maximum set by the
		/// designer.
		/// </summary>
		private void ConfigureChart()
		{
			this.ultraChart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
			this.ultraChart.Axis.Y.NumericAxisType = NumericAxisType.Linear;

			this.ultraChart.Axis.X.Visible = true;
			this.ultraChart.TitleLeft.Visible = true;
			this.ultraChart.TitleBottom.Visible = true;
			this.ultraChart.TitleLeft.HorizontalAlign = StringAlignment.Center;
			this.ultraChart.TitleBottom.HorizontalAlign = StringAlignment.Center;
			this.ultraChart.TitleBottom.Text = "%";
			this.ultraChart.TitleLeft.Text = QuareTix.Properties.Resources.RS_Kapazitaet + " [Ah]";
			this.ultraChart.TitleBottom.Margins.Bottom = 2;
			this.ultraChart.TitleBottom.Margins.Top = 2;
			this.ultraChart.TitleBottom.Margins.Left = 2;
			this.ultraChart.TitleBottom.Margins.Right = 2;
			this.ultraChart.Axis.X.RangeMin = 0;

		}

		/// <summary>
		/// Rebuilds the chart from ViewModel.CapactiyCurrentSpline. Each spline item becomes a row
		/// (Value1, Value2 rounded to two decimals), so (50, 12.3456) is plotted as (50, 12.35).
		/// </summary>
		private void InitChart()
		{
			ultraChart.ChartType = ChartType.ScatterLineChart;
			var line = new DataTable();
			var points = new DataTable();

			points.Columns.Add("1", typeof(double));
			points.Columns.Add("2", typeof(double));

			foreach (var item in ViewModel.CapactiyCurrentSpline)
			{
				if (ViewModel.CapactiyCurrentSpline.FirstOrDefault(ep => ep.Value1.Equals(item.Value1)) != null)
				{
					points.Rows.Add(item.Value1, Math.Round(item.Value2, 2));
				}
				else
				{
					points.Rows.Add(0, Math.Round(item.Value2, 2));
				}
			}

			// The line table has no columns or rows, so only the scatter points produce visible
			// marks.
			ultraChart.ScatterLineChart.LineData.DataSource = line;
			ultraChart.ScatterLineChart.LineData.SwapRowsAndColumns = true;
			ultraChart.ScatterLineChart.LineData.DataBind();

			ultraChart.ScatterLineChart.ScatterData.DataSource = points;
			ultraChart.ScatterLineChart.ScatterData.DataBind();

			// Columns are chosen by position, so "1" supplies X and "2" supplies Y.
			ultraChart.ScatterLineChart.Scatter.ColumnX = 0;
			ultraChart.ScatterLineChart.Scatter.ColumnY = 1;

			ultraChart.Data.DataBind();

			// Runs after binding, because the axis ranges are derived from the same spline data.
			this.ConfigureCurrentCapactitySpline();
		}

		/// <summary>
		/// Setup order: numeric labels and editors in pairs, combo labels, chart, page binding,
		/// combo boxes, read-only state, capacity grid, and finally the resulting-voltage label.
		/// </summary>
		private void InitUserControl()
		{
			//Get binding information from viewmodel
			var prop = string.Empty;

			// FieldName yields the property name as a string. That string is both the key into
			// NumericEditViewModels and the data member of the editor's Binding, so both lookups
			// must agree.
			prop =
						this.ViewModel.FieldName<DBBatterieViewModel, double>(
							vm => vm.ChargeEfficiency);
			this.AddNumericFieldDescriptions(this.lblkWirkGrLadung, prop);
			this.AddNumericEditBinding(this.uneAusnutzbareKapazitaet, prop);
			prop =
				this.ViewModel.FieldName<DBBatterieViewModel, double>(
					vm => vm.DischargeEfficiency);
			this.AddNumericFieldDescriptions(this.lblkWirkGrEntladung, prop);
			this.AddNumericEditBinding(this.uneSMAWirkungsgradEntladung, prop);
			prop =
				this.ViewModel.FieldName<DBBatterieViewModel, double>(
					vm => vm.Selfdischarge);
			this.AddNumericFieldDescriptions(this.lblSelbstentladungsrate, prop);
			this.AddNumericEditBinding(this.uneSelbstdmonat, prop);
			prop =
				this.ViewModel.FieldName<DBBatterieViewModel, double>(
					vm => vm.RatedVoltage);
			this.AddNumericFieldDescriptions(this.lblNennSpannungEinzelzelle, prop);
			this.AddNumericEditBinding(this.uneSMANennspannung, prop);
			prop = this.ViewModel.FieldName<DBBatterieViewModel, double>(
				vm => vm.InternalResistance);
			this.AddNumericFieldDescriptions(this.lblInnenwiderstand, prop);
			this.AddNumericEditBinding(this.uneSMAInnenwiderstand, prop);
			prop = this.ViewModel.FieldName<DBBatterieViewModel, double>(
				vm => vm.LifeCycles);
			this.AddNumericFieldDescriptions(this.lblLebensdauerzyklen, prop);
			this.AddNumericEditBinding(this.uneLebensdauerzyklen, prop);
			prop = this.ViewModel.FieldName<DBBatterieViewModel, double>(
				vm => vm.Width);
			this.AddNumericFieldDescriptions(this.lblBreite, prop);
			this.AddNumericEditBinding(this.uneSMABreite, prop);
			prop = this.ViewModel.FieldName<DBBatterieViewModel, double>(
				vm => vm.Height);
			this.AddNumericFieldDescriptions(this.lblHoehe, prop);
			this.AddNumericEditBinding(this.uneSMAHoehe, prop);
			prop = this.ViewModel.FieldName<DBBatterieViewModel, double>(
				vm => vm.Length);
			this.AddNumericFieldDescriptions(this.lblLaenge, prop);
			this.AddNumericEditBinding(this.uneSMALaenge, prop);
			prop = this.ViewModel.FieldName<DBBatterieViewModel, double>(
				vm => vm.Weight);
			this.AddNumericFieldDescriptions(this.lblGewicht, prop);
			this.AddNumericEditBinding(this.uneSMAGewicht, prop);
			prop = this.ViewModel.FieldName<DBBatterieViewModel, double>(
				vm => vm.NumberOfCellsSerie);
			this.AddNumericFieldDescriptions(this.lblAnzahlzellenSerie, prop);
			this.AddNumericEditBinding(this.uneAnzEinzelzellenInSetStromzweig, prop);

			// These captions come straight from resources, not from the numeric field metadata.
			lblBauart.Text = QuareTix.Properties.Resources.RS_Bauart;
			lblBatterietyp.Text = QuareTix.Properties.Resources.RS_Batterietyp;
			lblAnwendung.Text = QuareTix.Properties.Resources.RS_Anwendung;
			lblGitterbauart.Text = QuareTix.Properties.Resources.RS_Gitterbauart;

			//Get DataSources
			var spline =
				ViewModel.CapactiyCurrentSpline.Select(o => o).OrderBy(
					f => f.Value2).FirstOrDefault();

			//Configire chart control - not part of mvvm
			this.ConfigureChart();
			// ConfigureChart must precede InitChart.
			this.InitChart();
			// The palette is applied only after the data is bound.
			ultraChart.ColorModel.CustomPalette = ColorsPV.CustomChartPalette;

			// 1. Biding options, please don't change the order
			var binding = ViewModel.FieldName<DBBatterieViewModel, int>(vm => vm.ActivePage);
			// The data member and the control property share the name ActivePage, so the same
			// string serves for both.
			this.DataBindings.Add(new Binding(binding, this.ViewModel, binding));
			// For each combo, SelectedValue is assigned only after DataSource, DisplayMember and
			// ValueMember are set, because lookup by value needs ValueMember. The
			// SelectedValueChanged events raised here do not write back, since the combos are not
			// focused during setup.
			this.cboBatterieTyp.DataSource =
				new BindingSource(this.ViewModel.AvailableTypes, null);
			this.cboBatterieTyp.DisplayMember = "Value";
			this.cboBatterieTyp.ValueMember = "Key";
			this.cboBatterieTyp.SelectedValue =
						this.ViewModel.SelBatterieTypeID;
			this.cboBauart.DataSource =
				new BindingSource(this.ViewModel.AvailableConstructions, null);
			this.cboBauart.DisplayMember = "Value";
			this.cboBauart.ValueMember = "Key";
			this.cboBauart.SelectedValue =
						this.ViewModel.SelConstructionID;
			this.cboAnwendung.DataSource =
				new BindingSource(this.ViewModel.AvailableApplications, null);
			this.cboAnwendung.DisplayMember = "Value";
			this.cboAnwendung.ValueMember = "Key";
			this.cboAnwendung.SelectedValue =
						this.ViewModel.SelApplicationID;
			this.cboGitterbauart.DataSource =
				new BindingSource(this.ViewModel.AvailableFenceConstruction, null);
			this.cboGitterbauart.DisplayMember = "Value";
			this.cboGitterbauart.ValueMember = "Key";
			this.cboGitterbauart.SelectedValue = this.ViewModel.SelFenceConstructionID;
			// 1e. Biding options, please don't change the order

			//Set Readonly
			this.ReadOnly = this.ViewModel.ReadOnly;

			// Assigning DataSource raises InitializeLayout. The column indexing below assumes the
			// source exposes at least two columns: a percentage column, which is locked, and an
			// editable capacity column in Ah.
			this.ultraGridCapacitCurrent.DataSource = ViewModel.CapactiyCurrent;
			this.ultraGridCapacitCurrent.Tag = "CapactiyCurrent";
			this.ultraGridCapacitCurrent.DisplayLayout.Bands[0].Columns[0].CellActivation = Activation.NoEdit;
			this.ultraGridCapacitCurrent.DisplayLayout.Bands[0].Columns[0].Header.Caption = "% nom. capacity";
			this.ultraGridCapacitCurrent.DisplayLayout.Bands[0].Columns[1].Header.Caption = QuareTix.Properties.Resources.RS_Kapazitaet + " [Ah]";

			this.InitRatedVoltageField();
		}

		private void InitRatedVoltageField()
		{
			// The resource string is used as a format pattern, and RatedVoltageCalculated is
			// inserted through ToInvString.
			lblSerieschaltung.Text = string.Format(QuareTix.Properties.Resources.RS_ResultierendeNennspannung,
																				this.ViewModel.RatedVoltageCalculated.ToInvString());
		}

		/// <summary>
		/// Sets the axis ranges from the spline extremes. Last throws InvalidOperationException on
		/// an empty spline, so the spline must hold at least one point.
		/// </summary>
		private void ConfigureCurrentCapactitySpline()
		{
			var maxX = ViewModel.CapactiyCurrentSpline.Select(o => o).OrderBy(
					f => f.Value1).Last();

			this.ultraChart.Axis.X.RangeMax = maxX.Value1;
			this.ultraChart.Axis.Y.RangeMin = 0;
			this.ultraChart.Axis.Y2.Visible = false;
			this.ultraChart.Axis.X2.Extent = 0;
			this.ultraChart.Tooltips.Format = TooltipStyle.Custom;
			this.ultraChart.Tooltips.FormatString = "<DATA_X:F0> % / <PERCENT:F0> %";

			this.ultraChart.ScatterLineChart.Scatter.Icon = SymbolIcon.Cross;
			this.ultraChart.ScatterLineChart.Scatter.IconSize = SymbolIconSize.ExtraExtraExtraLarge;

			var maxY = ViewModel.CapactiyCurrentSpline.Select(o => o).OrderBy(
					f => f.Value2).Last();

			// Adds 20% headroom above the largest capacity, so 80 Ah yields a Y maximum of 96.
			this.ultraChart.Axis.Y.RangeMax = maxY.Value2 * 1.2;
		}

		/// <summary>
		/// Adds the binding of the fields description
		/// </summary>
		/// <param name="label">
		/// </param>
		/// <param name="binding">
		/// </param>
		private void AddNumericFieldDescriptions(Label label, string binding)
		{
			// The label text stays empty if the lookup fails. The failure is reported to the user
			// with the field name appended to the message.
			var NumericEditFielDescription = string.Empty;

			try
			{
				NumericEditFielDescription =
					this.ViewModel.NumericEditViewModels[binding].FieldDescriptionWithUnit;
			}
			catch (Exception)
			{
				MessageBox.Show(global::StringTable.StringTable.GetString2(66810) + binding);
			}

			label.Text = NumericEditFielDescription;
		}

		/// <summary>
		/// Adds the binding of the specific field
		/// </summary>
		/// <param name="NumericEdit">
		/// </param>
		/// <param name="binding">
		/// </param>
		private void AddNumericEditBinding(UltraNumericEditor NumericEdit, string binding)
		{
			try
			{
				// Tag keeps the bound field name on the editor. Range, numeric type and mask all
				// come from the same metadata entry.
				NumericEdit.Tag = binding;
				NumericEdit.MinValue = this.ViewModel.NumericEditViewModels[binding].Min;
				NumericEdit.MaxValue = this.ViewModel.NumericEditViewModels[binding].Max;
				NumericEdit.PromptChar = ' ';
				NumericEdit.Nullable = true;

				// Any field type other than Double, such as int, gets an integer editor.
				if (!this.ViewModel.NumericEditViewModels[binding].FieldType.Equals(typeof(Double)))
				{
					NumericEdit.NumericType = NumericType.Integer;
				}
				else
				{
					NumericEdit.NumericType = NumericType.Double;
				}

				NumericEdit.MaskInput = this.ViewModel.NumericEditViewModels[binding].FieldMask;

				// Binds the editor's Value to the view model property of the same name. If any
				// step above throws, the binding is never added and only a message box reports it.
				NumericEdit.DataBindings.Add(
					new Binding("Value", this.ViewModel, binding));
			}
			catch (Exception e)
			{
				MessageBox.Show(
					"Error while binding on: " + NumericEdit.Name + " with value: " +
					binding + " Exception: \n" + e.Message);
			}
		}

		/// <summary>
		/// The Focused guard means only user selections write back, not programmatic ones. The Guid
		/// cast requires the combo keys to be Guid values, and a null SelectedValue throws on
		/// unboxing.
		/// </summary>
		private void cboAnwendung_ValueChanged(object sender, EventArgs e)
		{
			if ((sender as Control).Focused)
				this.ViewModel.SelApplicationID = (Guid)(sender as ComboBox).SelectedValue;
		}

		private void cboBatterieTyp_ValueChanged(object sender, EventArgs e)
		{
			if ((sender as Control).Focused)
				this.ViewModel.SelBatterieTypeID = (Guid)(sender as ComboBox).SelectedValue;
		}

		/// <summary>
		/// Attached to cboBauart in the designer, so it sets the construction ID.
		/// </summary>
		private void cboGitterbauart_ValueChanged(object sender, EventArgs e)
		{
			if ((sender as Control).Focused)
				this.ViewModel.SelConstructionID = (Guid)(sender as ComboBox).SelectedValue;
		}

		/// <summary>
		/// Attached to cboGitterbauart in the designer.
		/// </summary>
		private void cboGitterstruktur_ValueChanged(object sender, EventArgs e)
		{
			if ((sender as Control).Focused)
				this.ViewModel.SelFenceConstructionID = (Guid)(sender as ComboBox).SelectedValue;
		}

		private void cboZelltechnologie_ValueChanged(object sender, EventArgs e)
		{
			if ((sender as Control).Focused)
				this.ViewModel.SelNormID = (Guid)(sender as ComboBox).SelectedValue;
		}

		/// <summary>
		/// After a capacity cell is committed, the view model recomputes the spline and the chart
		/// is rebuilt. The finally block ensures the grid is repainted even if recalculation
		/// throws.
		/// </summary>
		private void ultraGridCapacitCurrent_AfterExitEditMode(object sender, EventArgs e)
		{
			ultraGridCapacitCurrent.BeginUpdate();

			try
			{
				this.ViewModel.ReCalculateCapactiyCurrentSpline.Execute(null);
				this.InitChart();
			}
			finally
			{
				ultraGridCapacitCurrent.EndUpdate();
			}
		}

		/// <summary>
		/// Parses with the current culture. Text that does not parse, such as "abc", leaves value
		/// at 0 and restores OriginalValue. A negative entry such as "-5" is also restored, while
		/// "0" is kept.
		/// </summary>
		private void ultraGridCapacitCurrent_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
		{
			ultraGridCapacitCurrent.BeginUpdate();
			var cell = this.ultraGridCapacitCurrent.ActiveCell;

			double value = 0;
			if (!double.TryParse(cell.Text, out value))
				cell.Value = cell.OriginalValue;

			if (value < 0)
				cell.Value = cell.OriginalValue;

			ultraGridCapacitCurrent.EndUpdate();
		}

		/// <summary>
		/// Runs when DataSource is set and overrides several designer settings: header clicks
		/// select, highlight colours become transparent, and the percentage column header is fixed.
		/// </summary>
		private void ultraGridCapacitCurrent_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			this.ultraGridCapacitCurrent.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.SelectTypeCol = SelectType.None;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.ActiveRowAppearance.BackColor = Color.Transparent;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.SelectedCellAppearance.BackColor = Color.Transparent;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.SelectedRowAppearance.BackColor = Color.Transparent;
			this.ultraGridCapacitCurrent.DisplayLayout.Bands[0].Columns[0].Header.Fixed = true;
			this.ultraGridCapacitCurrent.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraGridCapacitCurrent.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
		}

		/// <summary>
		/// Attached to Leave on the nominal voltage editor. Its Validated event triggers the same
		/// recalculation again.
		/// </summary>
		private void ultraNumericEditor1_Leave(object sender, EventArgs e)
		{
			this.ViewModel.ReCalculateRatedVoltage.Execute(null);
			this.InitRatedVoltageField();
		}

		private void ultraNumericEditor2_Validated(object sender, System.EventArgs e)
		{
			this.ViewModel.ReCalculateRatedVoltage.Execute(null);
			this.InitRatedVoltageField();
		}

		/// <summary>
		/// Attached to Validated on the cell-count editor, so changing the number of series cells
		/// also refreshes the resulting voltage.
		/// </summary>
		private void uneSMAWirkungsgradEntladung_Validated(object sender, EventArgs e)
		{
			this.ViewModel.ReCalculateRatedVoltage.Execute(null);
			this.InitRatedVoltageField();
		}

		#endregion
	}
}
