/*
 * Hosts the economy settings page: the electricity market price, the feed-in (production) tariff
 * and the demand tariff, all read from and written back to the shared ModelClass.Instance
 * singleton. LoadPage raises PageIsLoading and calls DisplayDataToView, which shows or hides the
 * demand tariff group from the passed model's HasConsumption flag and fills the price editor and
 * tariff labels. The edit buttons open tariff views through PVDBViewLoader, store a returned
 * profile in the singleton, refresh the labels and then call FehlerController.SendErrors. Edits to
 * the price editor are written straight into the singleton's EconomyModel.
 */
namespace QuareTix.PVexpress.MainPages
{
    public class ucEconomy : QuareTix.WorkflowManager.Page
    {
        #region Fields

        /// <summary>
        /// Set once in the constructor to the current culture's currency symbol. It is read only
        /// when DisplayEconomyModelData builds the currency label, so a later change shows on the
        /// next load.
        /// </summary>
        public string Currency;

        /// <summary>
        /// Built in the constructor as a concrete EconomyPresenter and used only by the
        /// btnDemandTariff click handler.
        /// </summary>
        private readonly QuareTix.TelriLor.IEconomyPresenter _Presenter;

        /// <summary>
        /// Owns the imageList created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Button btnDemandTariff;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.GroupBox gbProductionTariff;
        private System.Windows.Forms.GroupBox gbConsumptionTariff;
        private System.Windows.Forms.Button btnEditProductionTariff;
        private System.Windows.Forms.Label lblDemandTariffHint;
        private System.Windows.Forms.Button btnEditDemandTariff;
        private System.Windows.Forms.TableLayoutPanel tlpProductionTariff;
        private System.Windows.Forms.Label lblFeedInTariff;
        private System.Windows.Forms.TableLayoutPanel tlpDemandTariff;
        private System.Windows.Forms.PictureBox pbDemandTariffInfo;
        private System.Windows.Forms.Label lblDemandTariffCaption;
        private System.Windows.Forms.Label LblDemandTariff;
        private System.Windows.Forms.DataGridView dgvDemandTariff;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDemandTariffName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDemandTariffValue;
        private System.Windows.Forms.DataGridView dgvProductionTariff;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductionTariffName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductionTariffValue;
        private System.Windows.Forms.Label lblElectricityMarketPrice;
        private System.Windows.Forms.PictureBox pbProductionTariffInfo;
        private System.Windows.Forms.Label lblCurrency;
        /// <summary>
        /// Configured as a Double editor with MinValue 0. Its ValueChanged event copies the value
        /// into the singleton's market price.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numElectricityMarketprice;
        private System.Windows.Forms.Panel pnlElectricityMarketPrice;
        private System.Windows.Forms.Label lblProductionTariff;

        #endregion

        #region Constructors

        public ucEconomy(string anIdentifier, QuareTix.TelriLor.IUpdateStatus obsStatus, QuareTix.Contracts.IFeaturesManager featuresManager)
            : base(anIdentifier, obsStatus, featuresManager)
        {
            InitializeComponent();
            Currency = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
            _Presenter = new PVSOL.EconomyPresenter();
        }

        #endregion

        #region Properties

        /// <summary>
        /// True only while LoadPage is filling the controls.
        /// </summary>
        public bool PageIsLoading { get; set; }

        #endregion

        #region Methods

        public void DisplaySelectedDemandTariff()
        {
            lblDemandTariffCaption.Text = QuareTix.Properties.Resources.RS_Bezugstarif;
            LblDemandTariff.Text = string.Format("Tarifbezeichnung: {0}, Name des Stromanbieters: {1}",
                                             PVexpress.Deklarationen.ModelClass.Instance.DemandTariffModel.Name,
                                             PVexpress.Deklarationen.ModelClass.Instance.DemandTariffModel.UtilityCompanyName);
        }

        /// <summary>
        /// Fills only column 0 of each row. For three components and the 23-pixel RowTemplate
        /// height set in InitializeComponent, the grid becomes 3 × 23 = 69 pixels high, which is
        /// exactly enough for the rows with no scrolling; with no components it becomes 0 pixels
        /// high.
        /// </summary>
        public void DisplayTariffsInDataGridView(System.Windows.Forms.DataGridView dataGridView, QuareTix.Deklarationen.Interfaces.ITariffModel content)
        {
            dataGridView.SuspendLayout();
            // Clearing first makes repeated calls replace the rows rather than append to them.
            dataGridView.Rows.Clear();
            for (var i = 0; i < content.Components.Count; i++)
            {
                dataGridView.Rows.Add();
                dataGridView.Rows[i].Cells[0].Value = content.Components[i].TariffConcepts.ToString();
            }

            // The height comes from the row count alone, so it only fits when headers stay hidden,
            // as InitializeComponent sets them.
            dataGridView.Height = dataGridView.RowTemplate.Height*dataGridView.Rows.Count;
        }

        public void HideConsumptionTariffs()
        {
            gbConsumptionTariff.Visible = false;
        }

        /// <summary>
        /// The base page load runs before any controls are filled.
        /// </summary>
        public override void LoadPage(QuareTix.PVexpress.Deklarationen.ModelClass data)
        {
            base.LoadPage(data);
            PageIsLoading = true;
            DisplayDataToView(data);
            PageIsLoading = false;
        }

        public void ShowConsumptionTariffs()
        {
            gbConsumptionTariff.Visible = true;
        }

        private void DisplayProductionTariffs()
        {
            lblFeedInTariff.Text = QuareTix.Properties.Resources.RS_Einspeisetarif;
            lblProductionTariff.Text = string.Format("Name der Tarifkomponente: {0}", PVexpress.Deklarationen.ModelClass.Instance.ProductionTariffModel.FullName);
        }

        private void DisplayEconomyModelData(float b)
        {
            // Setting the editor may raise ValueChanged, which writes this price back into
            // ModelClass.Instance.
            numElectricityMarketprice.Value = b;
            lblCurrency.Text = string.Format("Strommarktpreis ({0})", Currency);
        }

        /// <summary>
        /// The consumption flag and the market price come from content, but the tariff labels read
        /// ModelClass.Instance.
        /// </summary>
        private void DisplayDataToView(PVexpress.Deklarationen.ModelClass content)
        {
            if(content.SystemData.HasConsumption)
            {
                DisplaySelectedDemandTariff();
                ShowConsumptionTariffs();
            }
            else
                HideConsumptionTariffs();
         
            DisplayEconomyModelData(content.EconomyModel.SolarElectricityMarketPrice);
            DisplayProductionTariffs();
        }

        private void OnPictureBoxDemandTariffClick(object sender, System.EventArgs e)
        {
            DB.PV.PVDBViewLoader loader = new DB.PV.PVDBViewLoader();
            loader.LoadDemandTarifViewInfo(PVexpress.Deklarationen.ModelClass.Instance.DemandTariffModel);
        }

        private void OnPictureBoxProductionClick(object sender, System.EventArgs e)
        {
            DB.PV.PVDBViewLoader loader = new DB.PV.PVDBViewLoader();
            loader.LoadProductionTariffEditViewInfo(PVexpress.Deklarationen.ModelClass.Instance.ProductionTariffModel);
        }

        /// <summary>
        /// The button stays disabled while ShowInputView runs. The finally block re-enables it even
        /// if the presenter throws.
        /// </summary>
        private void onDemandTariff_Click(object sender, System.EventArgs e)
        {
            btnDemandTariff.Enabled = false;
            try
            {
                _Presenter.ShowInputView();
            }
            finally
            {
                btnDemandTariff.Enabled = true;
            }
        }

        private void onButtonEditDemandTariff_Click(object sender, System.EventArgs e)
        {
            DB.PV.PVDBViewLoader loader = new DB.PV.PVDBViewLoader();
            // A null result keeps the current demand tariff. The label is refreshed and errors are
            // sent in both cases.
            var tariffProfile = loader.LoadDemandTariffView(false, PVexpress.Deklarationen.ModelClass.Instance.DemandTariffModel.ID, true);
            if(tariffProfile != null)
                PVexpress.Deklarationen.ModelClass.Instance.DemandTariffModel = tariffProfile;
            DisplaySelectedDemandTariff();
            PVexpress.Deklarationen.FehlerController.Instance.SendErrors();
        }

        private void onButtonEditProductionTariff_Click(object sender, System.EventArgs e)
        {
            DB.PV.PVDBViewLoader loader = new DB.PV.PVDBViewLoader();
            // As with the demand tariff, a null result leaves the model unchanged. Tariff
            // validation state is cleared only when a new profile replaces the old one.
            var tariffProfile = loader.LoadProductionTarifView(false, PVexpress.Deklarationen.ModelClass.Instance.ProductionTariffModel.ID, true);
            if(tariffProfile != null)
            {
                PVexpress.Deklarationen.ModelClass.Instance.ProductionTariffModel = tariffProfile;
                ProjectValidation.ValidationState.GetInstance().ClearTariff();
            }          
            DisplayProductionTariffs();
            PVexpress.Deklarationen.FehlerController.Instance.SendErrors();
        }

        private void onNumElectricitymarketValueChanged(object sender, System.EventArgs e)
        {
            // The editor holds a Double, and the model stores a float, so the value is narrowed to
            // float precision.
            PVexpress.Deklarationen.ModelClass.Instance.EconomyModel.SolarElectricityMarketPrice = QuareTix.Common.AlsavexExtensionMethods.ToFloat(numElectricityMarketprice.Value);
        }

        /// <summary>
        /// Disposes the designer container, and with it the image list, only on an explicit
        /// dispose, before the base control's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources. Both tariff grids are set to be read-only, with
        /// headers hidden and 23-pixel rows. It attaches the click handlers for the info pictures,
        /// the edit buttons and btnDemandTariff, plus the price editor's ValueChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEconomy));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbProductionTariff = new System.Windows.Forms.GroupBox();
            this.dgvProductionTariff = new System.Windows.Forms.DataGridView();
            this.colProductionTariffName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductionTariffValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpProductionTariff = new System.Windows.Forms.TableLayoutPanel();
            this.pbProductionTariffInfo = new System.Windows.Forms.PictureBox();
            this.lblFeedInTariff = new System.Windows.Forms.Label();
            this.btnEditProductionTariff = new System.Windows.Forms.Button();
            this.lblProductionTariff = new System.Windows.Forms.Label();
            this.gbConsumptionTariff = new System.Windows.Forms.GroupBox();
            this.tlpDemandTariff = new System.Windows.Forms.TableLayoutPanel();
            this.pbDemandTariffInfo = new System.Windows.Forms.PictureBox();
            this.lblDemandTariffCaption = new System.Windows.Forms.Label();
            this.LblDemandTariff = new System.Windows.Forms.Label();
            this.btnEditDemandTariff = new System.Windows.Forms.Button();
            this.dgvDemandTariff = new System.Windows.Forms.DataGridView();
            this.colDemandTariffName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDemandTariffValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblElectricityMarketPrice = new System.Windows.Forms.Label();
            this.btnDemandTariff = new System.Windows.Forms.Button();
            this.pnlElectricityMarketPrice = new System.Windows.Forms.Panel();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.numElectricityMarketprice = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblDemandTariffHint = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.gbProductionTariff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductionTariff)).BeginInit();
            this.tlpProductionTariff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProductionTariffInfo)).BeginInit();
            this.gbConsumptionTariff.SuspendLayout();
            this.tlpDemandTariff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDemandTariffInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDemandTariff)).BeginInit();
            this.pnlElectricityMarketPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numElectricityMarketprice)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.StringTable.GetString2(280608))));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, StringTable.StringTable.GetString2(280656));
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, StringTable.StringTable.GetString2(280704));
            this.tlpMain.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tlpMain.Controls.Add(this.gbProductionTariff, 1, 3);
            this.tlpMain.Controls.Add(this.gbConsumptionTariff, 1, 4);
            this.tlpMain.Controls.Add(this.lblElectricityMarketPrice, 1, 2);
            this.tlpMain.Controls.Add(this.btnDemandTariff, 2, 1);
            this.tlpMain.Controls.Add(this.pnlElectricityMarketPrice, 2, 2);
            this.tlpMain.Controls.Add(this.lblDemandTariffHint, 1, 1);
            this.tlpMain.Name = StringTable.StringTable.GetString2(280728);
            // 
            // gbProductionTariff
            // 
            this.tlpMain.SetColumnSpan(this.gbProductionTariff, 2);
            this.gbProductionTariff.Controls.Add(this.dgvProductionTariff);
            this.gbProductionTariff.Controls.Add(this.tlpProductionTariff);
            resources.ApplyResources(this.gbProductionTariff, StringTable.StringTable.GetString2(280752));
            this.gbProductionTariff.Name = StringTable.StringTable.GetString2(280804);
            this.gbProductionTariff.TabStop = false;
            // 
            // dgvProductionTariff
            // 
            this.dgvProductionTariff.AllowUserToAddRows = false;
            this.dgvProductionTariff.AllowUserToDeleteRows = false;
            this.dgvProductionTariff.AllowUserToResizeColumns = false;
            this.dgvProductionTariff.AllowUserToResizeRows = false;
            this.dgvProductionTariff.BackgroundColor = System.Drawing.Color.White;
            this.dgvProductionTariff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductionTariff.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(280856), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductionTariff.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductionTariff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProductionTariff.ColumnHeadersVisible = false;
            this.dgvProductionTariff.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProductionTariffName,
            this.colProductionTariffValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(280872), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProductionTariff.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvProductionTariff, StringTable.StringTable.GetString2(280888));
            this.dgvProductionTariff.Name = StringTable.StringTable.GetString2(280952);
            this.dgvProductionTariff.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(281016), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductionTariff.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProductionTariff.RowHeadersVisible = false;
            this.dgvProductionTariff.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvProductionTariff.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            this.dgvProductionTariff.RowTemplate.Height = 23;
            this.dgvProductionTariff.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colProductionTariffName
            // 
            resources.ApplyResources(this.colProductionTariffName, StringTable.StringTable.GetString2(281032));
            this.colProductionTariffName.Name = StringTable.StringTable.GetString2(281088);
            this.colProductionTariffName.ReadOnly = true;
            // 
            // colProductionTariffValue
            // 
            resources.ApplyResources(this.colProductionTariffValue, StringTable.StringTable.GetString2(281144));
            this.colProductionTariffValue.Name = StringTable.StringTable.GetString2(281200);
            this.colProductionTariffValue.ReadOnly = true;
            // 
            // tlpProductionTariff
            // 
            resources.ApplyResources(this.tlpProductionTariff, StringTable.StringTable.GetString2(281256));
            this.tlpProductionTariff.Controls.Add(this.pbProductionTariffInfo, 0, 0);
            this.tlpProductionTariff.Controls.Add(this.lblFeedInTariff, 0, 0);
            this.tlpProductionTariff.Controls.Add(this.lblProductionTariff, 2, 0);
            this.tlpProductionTariff.Controls.Add(this.btnEditProductionTariff, 3, 0);
            this.tlpProductionTariff.Name = StringTable.StringTable.GetString2(281304);
            // 
            // pbProductionTariffInfo
            // 
            resources.ApplyResources(this.pbProductionTariffInfo, StringTable.StringTable.GetString2(281352));
            this.pbProductionTariffInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbProductionTariffInfo.Image = Images.meldungen_info;
            this.pbProductionTariffInfo.Name = StringTable.StringTable.GetString2(281408);
            this.pbProductionTariffInfo.TabStop = false;
            this.pbProductionTariffInfo.Click += new System.EventHandler(this.OnPictureBoxProductionClick);
            // 
            // lblFeedInTariff
            // 
            resources.ApplyResources(this.lblFeedInTariff, StringTable.StringTable.GetString2(281464));
            this.lblFeedInTariff.Name = StringTable.StringTable.GetString2(281524);
            // 
            // btnEditProductionTariff
            // 
            resources.ApplyResources(this.btnEditProductionTariff, StringTable.StringTable.GetString2(281584));
            this.btnEditProductionTariff.Image = Images.bearbeiten;
            this.btnEditProductionTariff.Name = StringTable.StringTable.GetString2(281626);
            this.btnEditProductionTariff.UseVisualStyleBackColor = true;
            this.btnEditProductionTariff.Click += new System.EventHandler(this.onButtonEditProductionTariff_Click);
            // 
            // lblProductionTariff
            // 
            resources.ApplyResources(this.lblProductionTariff, StringTable.StringTable.GetString2(281668));
            this.lblProductionTariff.Name = StringTable.StringTable.GetString2(281726);
            // 
            // gbConsumptionTariff
            // 
            this.tlpMain.SetColumnSpan(this.gbConsumptionTariff, 2);
            this.gbConsumptionTariff.Controls.Add(this.tlpDemandTariff);
            this.gbConsumptionTariff.Controls.Add(this.dgvDemandTariff);
            resources.ApplyResources(this.gbConsumptionTariff, StringTable.StringTable.GetString2(281784));
            this.gbConsumptionTariff.Name = StringTable.StringTable.GetString2(281828);
            this.gbConsumptionTariff.TabStop = false;
            // 
            // tlpDemandTariff
            // 
            resources.ApplyResources(this.tlpDemandTariff, StringTable.StringTable.GetString2(281872));
            this.tlpDemandTariff.Controls.Add(this.pbDemandTariffInfo, 0, 0);
            this.tlpDemandTariff.Controls.Add(this.lblDemandTariffCaption, 0, 0);
            this.tlpDemandTariff.Controls.Add(this.LblDemandTariff, 2, 0);
            this.tlpDemandTariff.Controls.Add(this.btnEditDemandTariff, 3, 0);
            this.tlpDemandTariff.Name = StringTable.StringTable.GetString2(281934);
            // 
            // pbDemandTariffInfo
            // 
            resources.ApplyResources(this.pbDemandTariffInfo, StringTable.StringTable.GetString2(281996));
            this.pbDemandTariffInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbDemandTariffInfo.Image = Images.meldungen_info;
            this.pbDemandTariffInfo.Name = StringTable.StringTable.GetString2(282044);
            this.pbDemandTariffInfo.TabStop = false;
            this.pbDemandTariffInfo.Click += new System.EventHandler(this.OnPictureBoxDemandTariffClick);
            // 
            // lblDemandTariffCaption
            // 
            resources.ApplyResources(this.lblDemandTariffCaption, StringTable.StringTable.GetString2(282092));
            this.lblDemandTariffCaption.Name = StringTable.StringTable.GetString2(282146);
            // 
            // LblDemandTariff
            // 
            resources.ApplyResources(this.LblDemandTariff, StringTable.StringTable.GetString2(282200));
            this.LblDemandTariff.Name = StringTable.StringTable.GetString2(282252);
            // 
            // btnEditDemandTariff
            // 
            resources.ApplyResources(this.btnEditDemandTariff, StringTable.StringTable.GetString2(282304));
            this.btnEditDemandTariff.Image = Images.bearbeiten;
            this.btnEditDemandTariff.Name = StringTable.StringTable.GetString2(282338);
            this.btnEditDemandTariff.UseVisualStyleBackColor = true;
            this.btnEditDemandTariff.Click += new System.EventHandler(this.onButtonEditDemandTariff_Click);
            // 
            // dgvDemandTariff
            // 
            this.dgvDemandTariff.AllowUserToAddRows = false;
            this.dgvDemandTariff.AllowUserToDeleteRows = false;
            this.dgvDemandTariff.AllowUserToResizeColumns = false;
            this.dgvDemandTariff.AllowUserToResizeRows = false;
            this.dgvDemandTariff.BackgroundColor = System.Drawing.Color.White;
            this.dgvDemandTariff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDemandTariff.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(282372), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDemandTariff.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDemandTariff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDemandTariff.ColumnHeadersVisible = false;
            this.dgvDemandTariff.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDemandTariffName,
            this.colDemandTariffValue});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(282388), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDemandTariff.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.dgvDemandTariff, StringTable.StringTable.GetString2(282404));
            this.dgvDemandTariff.Name = StringTable.StringTable.GetString2(282452);
            this.dgvDemandTariff.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(282500), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDemandTariff.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvDemandTariff.RowHeadersVisible = false;
            this.dgvDemandTariff.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvDemandTariff.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDemandTariff.RowTemplate.Height = 23;
            this.dgvDemandTariff.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colDemandTariffName
            // 
            resources.ApplyResources(this.colDemandTariffName, StringTable.StringTable.GetString2(282516));
            this.colDemandTariffName.Name = StringTable.StringTable.GetString2(282572);
            this.colDemandTariffName.ReadOnly = true;
            // 
            // colDemandTariffValue
            // 
            resources.ApplyResources(this.colDemandTariffValue, StringTable.StringTable.GetString2(282628));
            this.colDemandTariffValue.Name = StringTable.StringTable.GetString2(282684);
            this.colDemandTariffValue.ReadOnly = true;
            // 
            // lblElectricityMarketPrice
            // 
            resources.ApplyResources(this.lblElectricityMarketPrice, StringTable.StringTable.GetString2(282740));
            this.lblElectricityMarketPrice.Name = StringTable.StringTable.GetString2(282794);
            // 
            // btnDemandTariff
            // 
            resources.ApplyResources(this.btnDemandTariff, StringTable.StringTable.GetString2(282848));
            this.btnDemandTariff.Image = Images.wirtschaftlichkeit;
            this.btnDemandTariff.Name = StringTable.StringTable.GetString2(282876);
            this.btnDemandTariff.UseVisualStyleBackColor = true;
            this.btnDemandTariff.Click += new System.EventHandler(this.onDemandTariff_Click);
            // 
            // pnlElectricityMarketPrice
            // 
            this.pnlElectricityMarketPrice.Controls.Add(this.lblCurrency);
            this.pnlElectricityMarketPrice.Controls.Add(this.numElectricityMarketprice);
            resources.ApplyResources(this.pnlElectricityMarketPrice, StringTable.StringTable.GetString2(282904));
            this.pnlElectricityMarketPrice.Name = StringTable.StringTable.GetString2(282952);
            // 
            // lblCurrency
            // 
            resources.ApplyResources(this.lblCurrency, StringTable.StringTable.GetString2(283000));
            this.lblCurrency.Name = StringTable.StringTable.GetString2(283046);
            // 
            // numElectricityMarketprice
            // 
            resources.ApplyResources(this.numElectricityMarketprice, StringTable.StringTable.GetString2(283092));
            this.numElectricityMarketprice.MaskInput = StringTable.StringTable.GetString2(283134);
            this.numElectricityMarketprice.MinValue = 0;
            this.numElectricityMarketprice.Name = StringTable.StringTable.GetString2(283162);
            this.numElectricityMarketprice.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numElectricityMarketprice.ValueChanged += new System.EventHandler(this.onNumElectricitymarketValueChanged);
            // 
            // lblDemandTariffHint
            // 
            resources.ApplyResources(this.lblDemandTariffHint, StringTable.StringTable.GetString2(283204));
            this.lblDemandTariffHint.Name = StringTable.StringTable.GetString2(283246);
            // 
            // ucEconomy
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(283288));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.tlpMain);
            this.Name = StringTable.StringTable.GetString2(283302);
            this.Tag = StringTable.StringTable.GetString2(283324);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbProductionTariff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductionTariff)).EndInit();
            this.tlpProductionTariff.ResumeLayout(false);
            this.tlpProductionTariff.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProductionTariffInfo)).EndInit();
            this.gbConsumptionTariff.ResumeLayout(false);
            this.tlpDemandTariff.ResumeLayout(false);
            this.tlpDemandTariff.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDemandTariffInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDemandTariff)).EndInit();
            this.pnlElectricityMarketPrice.ResumeLayout(false);
            this.pnlElectricityMarketPrice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numElectricityMarketprice)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
