/*
 * Shows and edits the cost inputs of an off-grid economy calculation. Scalar costs and rates are
 * bound to editor controls, and a grid lists one row per priced product with its cost, lifetime
 * and cost over the period under review. The constructor and LoadPage both bind the editors to an
 * EconomyOffGridModel. LoadPage then refills the grid's DataTable from the model's product list,
 * so grid row i stands for ProdukteMitPreis[i]. Edits to the cost or lifetime cells are parsed
 * back into the model and rolled back if they fail. A change of the period recomputes every row
 * through the presenter, which also built the table.
 */
using QuareTix.Common;
using QuareTix.Common.Forms.ucBase;
using QuareTix.Contracts;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVSOL;
using QuareTix.PVSOL.Configuration;
using QuareTix.Source.Deklarationen;
using QuareTix.TelriLor;
using QuareTix.WorkflowManager;
using System;
using System.Data;
using System.Windows.Forms;
using QuareTix.PVexpress.MainPages;

namespace QuareTix.PVexpress.MainPages
{
    /// <summary>
    /// Workflow page that is also the view handed to EconomyOffGridPresenter; the presenter
    /// supplies the table and is called with a row index to refresh that row, while this class owns
    /// the controls and event handlers.
    /// </summary>
    public class ucEconomyOffGrid : QuareTix.WorkflowManager.Page, IEconomyOffGridView
    {
        /// <summary>
        /// Data source of ultraGrid1, filled in columns 0 to 7 with type label, product name,
        /// installed elements, cost, installation cost, lifetime, lifetime count and lifetime cost;
        /// row order follows ProdukteMitPreis.
        /// </summary>
        private DataTable dsEconomyOffGrid;

        /// <summary>
        /// Starts as the singleton's model and is replaced by LoadPage, after which every binding
        /// must point at the new instance.
        /// </summary>
        private EconomyOffGridModel economyOffGridModel;
       
        /// <summary>
        /// Created once with this page as its view and always given dsEconomyOffGrid plus a row
        /// index.
        /// </summary>
        private EconomyOffGridPresenter EconomyOffGridPresenter { get; set; }

        public ucEconomyOffGrid(string anIdentifier, IUpdateStatus obsStatus, IFeaturesManager featuresManager)
            : base(anIdentifier, obsStatus, featuresManager)
        {
            // Must run first, because the controls bound below are created here.
            InitializeComponent();

            // Binding to the singleton's model lets the editors show values before LoadPage
            // supplies a model.
            economyOffGridModel = ModelClass.Instance.EconomyOffGridModel;
            
            EconomyOffGridPresenter = new EconomyOffGridPresenter(this);

            // Edit-Felder mit Variablen verknüpfen
            nPrice.DataBindings.Add("Value", economyOffGridModel.Arbeitskosten, "Value");
            spYear.DataBindings.Add("Value", economyOffGridModel.Betrachtungszeitraum, "Value");
            cPricefuel.DataBindings.Add("Value", economyOffGridModel.Brennstoffkosten, "Value");
            cCapitalinterest.DataBindings.Add("Value", economyOffGridModel.Kapitalzins, "Value");
            cPriceincrease.DataBindings.Add("Value", economyOffGridModel.Preissteigerung, "Value");
            cCablecost.DataBindings.Add("Value", economyOffGridModel.Kabelkosten, "Value");
            cOtherexpenses.DataBindings.Add("Value", economyOffGridModel.SonstigeKosten, "Value");

            // Unit text is the two resource strings joined with no separator.
            lblFuelPriceUnit.Text = QuareTix.Properties.Resources.RS_Jahr + QuareTix.Properties.Resources.RS_duration_usage;
            
            // The table is created once and kept; LoadPage only clears and refills its rows, so
            // the column indices used by the layout and edit handlers stay valid.
            dsEconomyOffGrid = EconomyOffGridPresenter.SetGridFormat();
        }

        /// <summary>
        /// Rebuilds every row of dsEconomyOffGrid from ProdukteMitPreis in list order, which is
        /// what lets the grid handlers use a row index as a list index. Columns 6 and 7 are
        /// computed from the current Betrachtungszeitraum.
        /// </summary>
        private void refreshProduktDatengrid()
        {
            // Clearing first keeps repeated LoadPage calls from duplicating rows.
            dsEconomyOffGrid.Rows.Clear();
            
            foreach (ProduktMitPreis produktMitPreis in economyOffGridModel.ProdukteMitPreis)
            {
                // Neue Datenzeile
                DataRow dr = dsEconomyOffGrid.NewRow();
                // Produktname
                if (produktMitPreis.TypeOfProduct == TypeOfProduct.Batterie)
                {
                    // Known product types get a localized plural label; the chain falls through to
                    // the raw enum value for any other type.
                    dr[0] = QuareTix.Properties.Resources.RS_Batterien;
                }
                else
                {
                if (produktMitPreis.TypeOfProduct == TypeOfProduct.Batteriewechselrichter)
                {
                    dr[0] = QuareTix.Properties.Resources.RS_BatterieWRplural;
                }
                else
                {
                if (produktMitPreis.TypeOfProduct == TypeOfProduct.PVModule)
                {
                    dr[0] = QuareTix.Properties.Resources.RS_Module;
                }
                else
                {
                if (produktMitPreis.TypeOfProduct == TypeOfProduct.Solarwechselrichter)
                {
                    dr[0] = QuareTix.Properties.Resources.RS_WechselrichterPlural;
                }
                else
                {
                if (produktMitPreis.TypeOfProduct == TypeOfProduct.Zusatzgenerator)
                {
                    dr[0] = QuareTix.Properties.Resources.RS_Zusatzgeneratoren;
                }
                else
                {
                    // Unmapped types write the enum value itself into the cell.
                    dr[0] = produktMitPreis.TypeOfProduct;
                }
                }
                }
                }
                }
                // Name des Herstellers
                dr[1] = produktMitPreis.ProductName;

                // Installierte Elemente bzw. Generatorlast
                dr[2] = produktMitPreis.InstalledElements;
                // Kosten
                dr[3] = produktMitPreis.Kosten;
                // Installationskosten
                dr[4] = produktMitPreis.Installationskosten;
                // Lebensdauer
                dr[5] = produktMitPreis.Lebensdauer;
                // Anzahl Lebensdauer
                dr[6] = produktMitPreis.AnzahlLebensdauer(economyOffGridModel.Betrachtungszeitraum.Value);
                // Kosten Lebensdauer
                dr[7] = produktMitPreis.KostenLebensdauer(economyOffGridModel.Betrachtungszeitraum.Value);

                // neue DataRow in datenquelle (Kostenberechnung fuer Grid) eintragen
                dsEconomyOffGrid.Rows.Add(dr);
            }
        }

        #region Implementation for Page

        /// <summary>
        /// Called with a model instance that may differ from the one bound in the constructor.
        /// SetOrResetDataBinding from the base page is used instead of DataBindings.Add, because
        /// Add throws for a control property that is already bound.
        /// </summary>
        public override void LoadPage(ModelClass data)
        {
            economyOffGridModel = data.EconomyOffGridModel;

            SetOrResetDataBinding(nPrice, new System.Windows.Forms.Binding("Value", economyOffGridModel.Arbeitskosten, "Value"));
            SetOrResetDataBinding(spYear, new System.Windows.Forms.Binding("Value", economyOffGridModel.Betrachtungszeitraum, "Value"));
            SetOrResetDataBinding(cPricefuel, new System.Windows.Forms.Binding("Value", economyOffGridModel.Brennstoffkosten, "Value"));
            SetOrResetDataBinding(cCapitalinterest, new System.Windows.Forms.Binding("Value", economyOffGridModel.Kapitalzins, "Value"));
            SetOrResetDataBinding(cPriceincrease, new System.Windows.Forms.Binding("Value", economyOffGridModel.Preissteigerung, "Value"));
            SetOrResetDataBinding(cCablecost, new System.Windows.Forms.Binding("Value", economyOffGridModel.Kabelkosten, "Value"));
            SetOrResetDataBinding(cOtherexpenses, new System.Windows.Forms.Binding("Value", economyOffGridModel.SonstigeKosten, "Value"));

            // Price increase unit joins the same two resource strings as the fuel price label, in
            // the opposite order.
            lblPriceIncreaseUnit.Text = Properties.Resources.RS_duration_usage + Properties.Resources.RS_Jahr;

            // Refilling after assigning the source keeps the same table object bound to the grid.
            ultraGrid1.DataSource = dsEconomyOffGrid;
            this.refreshProduktDatengrid();
            }

        #endregion

        public void ultraGrid1_Cellchanged(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // The grid row index doubles as the index into ProdukteMitPreis because rows were
            // added in list order.
            int rowIndex = e.Cell.Row.Index;
            double oldValueAsDouble = 1;

            if ((e.Cell.Column.Index == 3) || (e.Cell.Column.Index == 5))
            {
                try
                {
                    if (e.Cell.Column.Index == 3)
                    {
                        oldValueAsDouble = economyOffGridModel.ProdukteMitPreis[rowIndex].Kosten;
                        // Cell Text is parsed with the current culture, so under a German culture
                        // "1.234,5" becomes 1234.5; the model is updated before the presenter
                        // recomputes the row.
                        economyOffGridModel.ProdukteMitPreis[rowIndex].Kosten = Convert.ToDouble(ultraGrid1.Rows[e.Cell.Row.Index].Cells[e.Cell.Column.Index].Text);
                    }
                    else
                    {
                        oldValueAsDouble = economyOffGridModel.ProdukteMitPreis[rowIndex].Lebensdauer;
                        economyOffGridModel.ProdukteMitPreis[rowIndex].Lebensdauer = Convert.ToDouble(ultraGrid1.Rows[e.Cell.Row.Index].Cells[e.Cell.Column.Index].Text);
                    }
                    // Exceptions from the presenter's recalculation also land in the catch and
                    // trigger the rollback.
                    EconomyOffGridPresenter.update_Row(dsEconomyOffGrid, rowIndex);
                }
                catch (Exception)
                {
                    if (e.Cell.Column.Index == 3)
                    {
                        economyOffGridModel.ProdukteMitPreis[rowIndex].Kosten = oldValueAsDouble;
                        // Writing the restored model value into the cell replaces the rejected
                        // text.
                        ultraGrid1.Rows[e.Cell.Row.Index].Cells[e.Cell.Column.Index].Value = economyOffGridModel.ProdukteMitPreis[rowIndex].Kosten;
                    }
                    else
                    {
                        economyOffGridModel.ProdukteMitPreis[rowIndex].Lebensdauer = oldValueAsDouble;
                        ultraGrid1.Rows[e.Cell.Row.Index].Cells[e.Cell.Column.Index].Value = economyOffGridModel.ProdukteMitPreis[rowIndex].Lebensdauer;
                    }

                    // The row is recomputed from the restored value so derived columns match the
                    // model again.
                    EconomyOffGridPresenter.update_Row(dsEconomyOffGrid, rowIndex);
                }
            }
        }

        /// <summary>
        /// Handles spYear.ValueChanged. The value is copied into the model explicitly, so the
        /// period is current before rows are recomputed rather than only when the binding pushes
        /// it.
        /// </summary>
        private void ultraSpinEditor2_PreviousValueChanged(object sender, EventArgs e)
        {
            // Wert von Edit-Feld an Variable übergeben
            economyOffGridModel.Betrachtungszeitraum.Value = spYear.Value.ToInt();

            // Lifetime count and lifetime cost of each product depend on the period, so every row
            // is refreshed; the product count matches the table's row count after a refill.
            for (int i = 0; i < economyOffGridModel.ProdukteMitPreis.Count; i++)
            {
                EconomyOffGridPresenter.update_Row(dsEconomyOffGrid, i);
            }
        }

        // Grid Settings
        private void ucOnGrid_DLineInitLftEconomyGridlayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Walks columns 0 to 7 of the table; once the band has any columns, Columns[x] needs
            // at least eight of them.
            for (int x = 0; x < 8; x++)
            {
                // Layout can be raised while the band has no columns yet, in which case nothing is
                // configured.
                if (ultraGrid1.DisplayLayout.Bands[0].Columns.Count == 0)
                    break;
                
                ultraGrid1.DisplayLayout.Bands[0].Columns[x].Width = 88;
                ultraGrid1.DisplayLayout.Bands[0].Columns[x].Hidden = false;

                // generall settings
                ultraGrid1.DisplayLayout.Bands[0].Columns[x].Layout.Override.RowSelectorAppearance.BackColor = ColorsPV.Selection;
                ultraGrid1.DisplayLayout.Bands[0].Columns[x].Layout.Override.SelectedCellAppearance.BackColor = ColorsPV.Selection;
                ultraGrid1.DisplayLayout.Bands[0].Columns[x].Layout.Override.SelectedRowAppearance.BackColor = ColorsPV.Selection;

                // Cost column is editable; committed edits reach ultraGrid1_Cellchanged.
                if (x == 3)  // cost column
                {
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].CellAppearance.BackColor = ColorsPV.BorderAndHeaderWiring;
                }
                else if (x == 5)  // duration column
                {
                    // Lifetime is limited to 0 to 100 with a two-digit mask using locale symbols;
                    // Raw display shows the value without mask literals.
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].MinValue = 0;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].MaxValue = 100;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].MaskInput = "{LOC}nn";
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].PromptChar = ' ';
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].CellAppearance.BackColor = ColorsPV.BorderAndHeaderWiring;
                }
                else
                {
                    // Every other column, including the computed columns 6 and 7, is read-only.
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;                    
                }

                // custom formatting
                if (x == 3 || x == 4 || x == 7)  // Cost column, installation cost column, total cost column
                {
                    // Cost, installation cost and total cost share a range of 0 to 999999999999, a
                    // ten-digit input mask and N2 display, so 1234.5 shows with two decimals and a
                    // culture group separator.
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].MinValue = 0;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].MaxValue = 999999999999.0;
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].MaskInput = "{LOC}nnnnnnnnnn";
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].PromptChar = ' ';
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].Format = "N2";
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
                }

                if (x >= 2)  // number columns
                {
                    // Columns from installed elements onward hold numbers and are right-aligned.
                    ultraGrid1.DisplayLayout.Bands[0].Columns[x].CellAppearance.TextHAlignAsString = "Right";
                }
            }
        }

        /// <summary>
        /// Releases the designer container and its components, then lets the base page dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer code: creates the controls, places them in nested table layouts, and loads
        /// localized text and positions from resources. It hooks AfterCellUpdate, InitializeLayout
        /// and spYear.ValueChanged to the handlers above. It limits spYear, cPriceincrease and
        /// cCapitalinterest to 0 to 100, the latter two with an nn.nn mask.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEconomyOffGrid));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPriceIncreaseUnit = new System.Windows.Forms.Label();
            this.cPriceincrease = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.lblPriceIncrease = new System.Windows.Forms.Label();
            this.lblCableCost = new System.Windows.Forms.Label();
            this.cCablecost = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.cPricefuel = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.lblFuelPriceUnit = new System.Windows.Forms.Label();
            this.lblFuelPrice = new System.Windows.Forms.Label();
            this.nPrice = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.lblLabourCost = new System.Windows.Forms.Label();
            this.lblOtherExpenses = new System.Windows.Forms.Label();
            this.cOtherexpenses = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCapitalInterestUnit = new System.Windows.Forms.Label();
            this.cCapitalinterest = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.lblCapitalInterest = new System.Windows.Forms.Label();
            this.spYear = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblPeriodUnit = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cPriceincrease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCablecost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cPricefuel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cOtherexpenses)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cCapitalinterest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spYear)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "economy.png");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AllowDrop = true;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 4);
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox1, 4);
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.ultraGrid1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // ultraGrid1
            // 
            resources.ApplyResources(this.ultraGrid1, "ultraGrid1");
            this.tableLayoutPanel2.SetColumnSpan(this.ultraGrid1, 6);
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "FontData|";
            this.ultraGrid1.DisplayLayout.Appearance = appearance1;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance3, "appearance3");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance4, "appearance4");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "FontData|";
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance6, "appearance6");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            appearance6.ForceApplyResources = "FontData|";
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance7, "appearance7");
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            appearance7.ForceApplyResources = "FontData|";
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.LightGray;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance8, "appearance8");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            appearance8.ForceApplyResources = "FontData|";
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance9, "appearance9");
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            appearance9.ForceApplyResources = "FontData|";
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance10, "appearance10");
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            appearance10.ForceApplyResources = "FontData|";
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance10;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance11, "appearance11");
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            appearance11.ForceApplyResources = "FontData|";
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Name = "ultraGrid1";
            this.tableLayoutPanel2.SetRowSpan(this.ultraGrid1, 3);
            this.ultraGrid1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ultraGrid1.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_Cellchanged);
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ucOnGrid_DLineInitLftEconomyGridlayout);
            // 
            // panel1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel1, 6);
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.tableLayoutPanel2.SetRowSpan(this.panel1, 2);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.lblPriceIncreaseUnit, 5, 1);
            this.tableLayoutPanel3.Controls.Add(this.cPriceincrease, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblPriceIncrease, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblCableCost, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cCablecost, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.cPricefuel, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblFuelPriceUnit, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblFuelPrice, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.nPrice, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblLabourCost, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblOtherExpenses, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.cOtherexpenses, 1, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lblPriceIncreaseUnit
            // 
            resources.ApplyResources(this.lblPriceIncreaseUnit, "lblPriceIncreaseUnit");
            this.lblPriceIncreaseUnit.Name = "lblPriceIncreaseUnit";
            // 
            // cPriceincrease
            // 
            resources.ApplyResources(this.cPriceincrease, "cPriceincrease");
            this.cPriceincrease.MaskInput = "nn.nn";
            this.cPriceincrease.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cPriceincrease.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cPriceincrease.Name = "cPriceincrease";
            this.cPriceincrease.PromptChar = ' ';
            // 
            // lblPriceIncrease
            // 
            resources.ApplyResources(this.lblPriceIncrease, "lblPriceIncrease");
            this.lblPriceIncrease.Name = "lblPriceIncrease";
            // 
            // lblCableCost
            // 
            resources.ApplyResources(this.lblCableCost, "lblCableCost");
            this.lblCableCost.Name = "lblCableCost";
            // 
            // cCablecost
            // 
            resources.ApplyResources(this.cCablecost, "cCablecost");
            this.cCablecost.Name = "cCablecost";
            // 
            // cPricefuel
            // 
            resources.ApplyResources(this.cPricefuel, "cPricefuel");
            this.cPricefuel.Name = "cPricefuel";
            // 
            // lblFuelPriceUnit
            // 
            resources.ApplyResources(this.lblFuelPriceUnit, "lblFuelPriceUnit");
            this.lblFuelPriceUnit.Name = "lblFuelPriceUnit";
            // 
            // lblFuelPrice
            // 
            resources.ApplyResources(this.lblFuelPrice, "lblFuelPrice");
            this.lblFuelPrice.Name = "lblFuelPrice";
            // 
            // nPrice
            // 
            resources.ApplyResources(this.nPrice, "nPrice");
            this.nPrice.Name = "nPrice";
            // 
            // lblLabourCost
            // 
            resources.ApplyResources(this.lblLabourCost, "lblLabourCost");
            this.lblLabourCost.Name = "lblLabourCost";
            // 
            // lblOtherExpenses
            // 
            resources.ApplyResources(this.lblOtherExpenses, "lblOtherExpenses");
            this.lblOtherExpenses.Name = "lblOtherExpenses";
            // 
            // cOtherexpenses
            // 
            resources.ApplyResources(this.cOtherexpenses, "cOtherexpenses");
            this.cOtherexpenses.Name = "cOtherexpenses";
            // 
            // panel2
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel2, 6);
            this.panel2.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.lblCapitalInterestUnit, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.cCapitalinterest, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblPeriod, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblCapitalInterest, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.spYear, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblPeriodUnit, 2, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lblCapitalInterestUnit
            // 
            resources.ApplyResources(this.lblCapitalInterestUnit, "lblCapitalInterestUnit");
            this.lblCapitalInterestUnit.Name = "lblCapitalInterestUnit";
            // 
            // cCapitalinterest
            // 
            resources.ApplyResources(this.cCapitalinterest, "cCapitalinterest");
            this.cCapitalinterest.MaskInput = "nn.nn";
            this.cCapitalinterest.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cCapitalinterest.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cCapitalinterest.Name = "cCapitalinterest";
            this.cCapitalinterest.PromptChar = ' ';
            // 
            // lblPeriod
            // 
            resources.ApplyResources(this.lblPeriod, "lblPeriod");
            this.lblPeriod.Name = "lblPeriod";
            // 
            // lblCapitalInterest
            // 
            resources.ApplyResources(this.lblCapitalInterest, "lblCapitalInterest");
            this.lblCapitalInterest.Name = "lblCapitalInterest";
            // 
            // spYear
            // 
            resources.ApplyResources(this.spYear, "spYear");
            this.spYear.MaxValue = 100;
            this.spYear.MinValue = 0;
            this.spYear.Name = "spYear";
            this.spYear.PromptChar = ' ';
            this.spYear.ValueChanged += new System.EventHandler(this.ultraSpinEditor2_PreviousValueChanged);
            // 
            // lblPeriodUnit
            // 
            resources.ApplyResources(this.lblPeriodUnit, "lblPeriodUnit");
            this.lblPeriodUnit.Name = "lblPeriodUnit";
            // 
            // ucEconomyOffGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucEconomyOffGrid";
            this.Tag = "EconomyOffGrid";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cPriceincrease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCablecost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cPricefuel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cOtherexpenses)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cCapitalinterest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spYear)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Container created in InitializeComponent that owns imageList1 and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Label lblFuelPrice;
        private System.Windows.Forms.Label lblLabourCost;
        /// <summary>
        /// Period editor; bound to Betrachtungszeitraum, and its ValueChanged drives the per-row
        /// refresh.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor spYear;
        private System.Windows.Forms.Label lblPeriodUnit;
        private System.Windows.Forms.Label lblFuelPriceUnit;
        private System.Windows.Forms.Label lblCableCost;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor cCapitalinterest;
        private System.Windows.Forms.Label lblCapitalInterest;
        private System.Windows.Forms.Label lblCapitalInterestUnit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblOtherExpenses;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor nPrice;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor cOtherexpenses;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor cCablecost;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor cPricefuel;
        /// <summary>
        /// Grid bound to dsEconomyOffGrid whose cost and lifetime edits flow back into the model.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private System.Windows.Forms.Label lblPriceIncrease;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor cPriceincrease;
        private System.Windows.Forms.Label lblPriceIncreaseUnit;
    }
}
