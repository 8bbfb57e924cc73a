/*
 * Edits one production tariff in a dialog. Scalar fields of the view model (country, name, city,
 * installation type, payout duration, valid-from date, zoning, availability) are copied into
 * controls. Three lists of range values (feed-in, consumption, generation) are shown in grids
 * bound to BindingLists. The host sets ViewModel and BasicTarifEditViewModel, then calls
 * Initialize, which loads everything and locks the controls when the model is read-only. Add and
 * remove buttons change the bound lists and re-derive which remove buttons are enabled. The save
 * button writes controls and grid rows back and closes with OK only if at least one grid has a
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Data.Entity;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using QuareTix.Common;
using QuareTix.DB;
using QuareTix.ViewModels; 
using QuareTix.TelriLor;


namespace QuareTix.PVSOL.Forms
{
    /// <summary>
    /// All three properties below are expected to be set before Initialize: LoadViewModel reads
    /// BasicTarifEditViewModel.CountryDict, and the view-mode check and button enabling read
    /// ViewModel.IsReadOnly.
    /// </summary>
    public class FormProductionTariff : Form, IDbTarifEditView<ProductionTariffViewModel>
    {
        #region DataBinding Properties
        /// <summary>
        /// Both the source the controls are filled from and the target SaveViewModel writes into;
        /// when null, LoadViewModel leaves the designer defaults in place.
        /// </summary>
        public ProductionTariffViewModel ViewModel { get; set; }
        /// <summary>
        /// Supplies the country dictionary bound to the country combo; its keys are what
        /// SaveViewModel casts to Guid and stores as CountryId.
        /// </summary>
        public DbBasicTarifEditViewModel BasicTarifEditViewModel { get; set; }
        /// <summary>
        /// Called with this form from both the help button and the form's HelpRequested event; when
        /// null, asking for help does nothing.
        /// </summary>
        public Alsavex_ShowHelp OnShowHelp { get; set; }
        #endregion

        #region Controls
        /// <summary>
        /// Disposed in Dispose only when non-null; InitializeComponent assigns nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Panel panelLegend;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLegend;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label labelLegend1;
        private System.Windows.Forms.Label labelLegend2;
        private System.Windows.Forms.Label labelLegend3;
        private System.Windows.Forms.Label labelLegend4;
        private System.Windows.Forms.Label labelLegend5;
        private System.Windows.Forms.Label labelLegend6;
        private System.Windows.Forms.Label labelLegend7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelButtons;
        /// <summary>
        /// Despite its name this is a Button carrying DialogResult.Cancel; in view mode it is
        /// relabelled and moved to become the only close button.
        /// </summary>
        private System.Windows.Forms.Button ultraTextEditorDateOfEntry;
        /// <summary>
        /// The save button: it carries DialogResult.None and runs btnClose_Click, which sets OK
        /// itself only after a successful save; view mode hides it.
        /// </summary>
        private System.Windows.Forms.Button ultraButton2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelContent;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCountry;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCurrency;
        private System.Windows.Forms.Panel panelPayoutDuration;
        private System.Windows.Forms.ComboBox comboBoxcCountryName;
        private System.Windows.Forms.ComboBox comboBoxCurrencyName;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCity;
        private Infragistics.Win.Misc.UltraLabel ultraLabelInstallationType;
        private Infragistics.Win.Misc.UltraLabel ultraLabelName;
        private Infragistics.Win.Misc.UltraLabel ultraLabelPayoutDuration;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorName;
        private Infragistics.Win.Misc.UltraLabel ultraLabelFeedInTariff;
        private Infragistics.Win.Misc.UltraLabel ultraLabelGenerationTariff;
        private Infragistics.Win.Misc.UltraLabel ultraLabelConsumptionTariff;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnEditCurrency;
        private Infragistics.Win.Misc.UltraLabel ultraLabelYears;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorPayoutDuration;
        private Infragistics.Win.Misc.UltraLabel ultraLabelValidFrom;
        private System.Windows.Forms.DataGridView dataGridViewFeedInTariff;
        private System.Windows.Forms.Panel panelValidFrom;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelZoning;
        private System.Windows.Forms.Panel tableLayoutPanelZoning;
        private System.Windows.Forms.RadioButton radioButtonZoningNo;
        private System.Windows.Forms.RadioButton radioButtonZoningYes;
        private System.Windows.Forms.DataGridView dataGridViewGenerationTariff;
        private System.Windows.Forms.DataGridView dataGridViewConsumptionTariff;
        private System.Windows.Forms.Button btnAddRowFeedIn;
        private System.Windows.Forms.Button btnAddRowConsumption;
        private System.Windows.Forms.Button btnAddRowGeneration;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorCityName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorInstallationType;
        /// <summary>
        /// Removes the current row from the feed-in grid.
        /// </summary>
        private System.Windows.Forms.Button btnRemoveRow01;
        /// <summary>
        /// Despite its name this is a Button that removes the current row from the generation grid.
        /// </summary>
        private System.Windows.Forms.Button biogasanlageToolStripMenuItem;
        /// <summary>
        /// Removes the current row from the consumption grid.
        /// </summary>
        private System.Windows.Forms.Button btnRemoveDataGridView1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelInfo;
        private System.Windows.Forms.CheckBox checkBoxIsAvailable;
        private System.Windows.Forms.Label labelUpdatedAt;
        /// <summary>
        /// Read-only display of the view model's UpdatedAt; nothing in the form writes it back.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtb_Aenderung_am;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFeedInFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFeedInValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFeedInRange;
        /// <summary>
        /// The Id columns (feed-in, generation, consumption) are bound to "Id" and hidden by
        /// DisplayValuesinDataGridView, so each row keeps its identity without showing it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFeedInId;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnGenerationFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnGenerationValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnGenerationRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnGenerationId;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnConsumptionFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnConsumptionValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnConsumptionRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnConsumptionId;
        #endregion

        #region Generatred methods

        /// <summary>
        /// Releases the component container only on explicit disposal, then lets the base form
        /// release its controls.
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
        /// Builds the control tree with layout suspended, applies texts, sizes and positions from
        /// the form's resources, and wires events. All three grids share one CellClick handler and
        /// one EditingControlShowing handler. The name and date editors route ValueChanged to their
        /// *_Leave handlers, while installation type uses its real Leave event. Payout duration is
        /// limited to 1–99, the date to 1999 or later, and the Range columns accept at most 3
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProductionTariff));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelLegend = new System.Windows.Forms.Panel();
            this.tableLayoutPanelLegend = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.labelLegend1 = new System.Windows.Forms.Label();
            this.labelLegend2 = new System.Windows.Forms.Label();
            this.labelLegend3 = new System.Windows.Forms.Label();
            this.labelLegend4 = new System.Windows.Forms.Label();
            this.labelLegend5 = new System.Windows.Forms.Label();
            this.labelLegend6 = new System.Windows.Forms.Label();
            this.labelLegend7 = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.ultraLabelInfo = new Infragistics.Win.Misc.UltraLabel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.ultraTextEditorDateOfEntry = new System.Windows.Forms.Button();
            this.ultraButton2 = new System.Windows.Forms.Button();
            this.tableLayoutPanelContent = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabelCountry = new Infragistics.Win.Misc.UltraLabel();
            this.comboBoxcCountryName = new System.Windows.Forms.ComboBox();
            this.ultraLabelCity = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorCityName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.dataGridViewFeedInTariff = new System.Windows.Forms.DataGridView();
            this.columnFeedInFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFeedInValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFeedInRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFeedInId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ultraLabelFeedInTariff = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelGenerationTariff = new Infragistics.Win.Misc.UltraLabel();
            this.dataGridViewGenerationTariff = new System.Windows.Forms.DataGridView();
            this.columnGenerationFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnGenerationValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnGenerationRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnGenerationId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ultraLabelConsumptionTariff = new Infragistics.Win.Misc.UltraLabel();
            this.dataGridViewConsumptionTariff = new System.Windows.Forms.DataGridView();
            this.columnConsumptionFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnConsumptionValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnConsumptionRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnConsumptionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveDataGridView1 = new System.Windows.Forms.Button();
            this.btnAddRowConsumption = new System.Windows.Forms.Button();
            this.btnAddRowFeedIn = new System.Windows.Forms.Button();
            this.btnRemoveRow01 = new System.Windows.Forms.Button();
            this.btnAddRowGeneration = new System.Windows.Forms.Button();
            this.biogasanlageToolStripMenuItem = new System.Windows.Forms.Button();
            this.ultraLabelZoning = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanelZoning = new System.Windows.Forms.Panel();
            this.radioButtonZoningNo = new System.Windows.Forms.RadioButton();
            this.radioButtonZoningYes = new System.Windows.Forms.RadioButton();
            this.panelPayoutDuration = new System.Windows.Forms.Panel();
            this.ultraLabelYears = new Infragistics.Win.Misc.UltraLabel();
            this.ultraNumericEditorPayoutDuration = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelValidFrom = new System.Windows.Forms.Panel();
            this.ultraDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraTextEditorName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditorInstallationType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabelPayoutDuration = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelValidFrom = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelInstallationType = new Infragistics.Win.Misc.UltraLabel();
            this.comboBoxCurrencyName = new System.Windows.Forms.ComboBox();
            this.ultraLabelCurrency = new Infragistics.Win.Misc.UltraLabel();
            this.btnEditCurrency = new System.Windows.Forms.Button();
            this.checkBoxIsAvailable = new System.Windows.Forms.CheckBox();
            this.labelUpdatedAt = new System.Windows.Forms.Label();
            this.txtb_Aenderung_am = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panelLegend.SuspendLayout();
            this.tableLayoutPanelLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.tableLayoutPanelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCityName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFeedInTariff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGenerationTariff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConsumptionTariff)).BeginInit();
            this.tableLayoutPanelZoning.SuspendLayout();
            this.panelPayoutDuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPayoutDuration)).BeginInit();
            this.panelValidFrom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorInstallationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtb_Aenderung_am)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, StringTable.StringTable.GetString2(20320));
            this.tableLayoutPanel1.Name = StringTable.StringTable.GetString2(20358);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, StringTable.StringTable.GetString2(20396));
            this.label1.Name = StringTable.StringTable.GetString2(20412);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, StringTable.StringTable.GetString2(20428));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = StringTable.StringTable.GetString2(20442);
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // panelLegend
            // 
            this.panelLegend.Controls.Add(this.tableLayoutPanelLegend);
            resources.ApplyResources(this.panelLegend, StringTable.StringTable.GetString2(20456));
            this.panelLegend.Name = StringTable.StringTable.GetString2(20472);
            // 
            // tableLayoutPanelLegend
            // 
            resources.ApplyResources(this.tableLayoutPanelLegend, StringTable.StringTable.GetString2(20488));
            this.tableLayoutPanelLegend.Controls.Add(this.pictureBox1, 2, 4);
            this.tableLayoutPanelLegend.Controls.Add(this.pictureBox2, 2, 5);
            this.tableLayoutPanelLegend.Controls.Add(this.pictureBox3, 2, 6);
            this.tableLayoutPanelLegend.Controls.Add(this.pictureBox4, 2, 7);
            this.tableLayoutPanelLegend.Controls.Add(this.pictureBox5, 2, 2);
            this.tableLayoutPanelLegend.Controls.Add(this.pictureBox6, 2, 3);
            this.tableLayoutPanelLegend.Controls.Add(this.labelLegend1, 1, 1);
            this.tableLayoutPanelLegend.Controls.Add(this.labelLegend2, 1, 2);
            this.tableLayoutPanelLegend.Controls.Add(this.labelLegend3, 1, 3);
            this.tableLayoutPanelLegend.Controls.Add(this.labelLegend4, 1, 4);
            this.tableLayoutPanelLegend.Controls.Add(this.labelLegend5, 1, 5);
            this.tableLayoutPanelLegend.Controls.Add(this.labelLegend6, 1, 6);
            this.tableLayoutPanelLegend.Controls.Add(this.labelLegend7, 1, 7);
            this.tableLayoutPanelLegend.Name = StringTable.StringTable.GetString2(20526);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, StringTable.StringTable.GetString2(20564));
            this.pictureBox1.Name = StringTable.StringTable.GetString2(20608);
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, StringTable.StringTable.GetString2(20652));
            this.pictureBox2.Name = StringTable.StringTable.GetString2(20690);
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, StringTable.StringTable.GetString2(20728));
            this.pictureBox3.Name = StringTable.StringTable.GetString2(20756);
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, StringTable.StringTable.GetString2(20784));
            this.pictureBox4.Name = StringTable.StringTable.GetString2(20822);
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, StringTable.StringTable.GetString2(20860));
            this.pictureBox5.Name = StringTable.StringTable.GetString2(20884);
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, StringTable.StringTable.GetString2(20908));
            this.pictureBox6.Name = StringTable.StringTable.GetString2(20938);
            this.pictureBox6.TabStop = false;
            // 
            // labelLegend1
            // 
            resources.ApplyResources(this.labelLegend1, StringTable.StringTable.GetString2(20968));
            this.tableLayoutPanelLegend.SetColumnSpan(this.labelLegend1, 2);
            this.labelLegend1.Name = StringTable.StringTable.GetString2(20984);
            // 
            // labelLegend2
            // 
            resources.ApplyResources(this.labelLegend2, StringTable.StringTable.GetString2(21000));
            this.labelLegend2.Name = StringTable.StringTable.GetString2(21016);
            // 
            // labelLegend3
            // 
            resources.ApplyResources(this.labelLegend3, StringTable.StringTable.GetString2(21032));
            this.labelLegend3.Name = StringTable.StringTable.GetString2(21048);
            // 
            // labelLegend4
            // 
            resources.ApplyResources(this.labelLegend4, StringTable.StringTable.GetString2(21064));
            this.labelLegend4.Name = StringTable.StringTable.GetString2(21080);
            // 
            // labelLegend5
            // 
            resources.ApplyResources(this.labelLegend5, StringTable.StringTable.GetString2(21096));
            this.labelLegend5.Name = StringTable.StringTable.GetString2(21112);
            // 
            // labelLegend6
            // 
            resources.ApplyResources(this.labelLegend6, StringTable.StringTable.GetString2(21128));
            this.labelLegend6.Name = StringTable.StringTable.GetString2(21144);
            // 
            // labelLegend7
            // 
            resources.ApplyResources(this.labelLegend7, StringTable.StringTable.GetString2(21160));
            this.labelLegend7.Name = StringTable.StringTable.GetString2(21176);
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelMain, StringTable.StringTable.GetString2(21192));
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelContent, 0, 0);
            this.tableLayoutPanelMain.Name = StringTable.StringTable.GetString2(21230);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.ultraLabelInfo);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.ultraTextEditorDateOfEntry);
            this.panelButtons.Controls.Add(this.ultraButton2);
            resources.ApplyResources(this.panelButtons, StringTable.StringTable.GetString2(21268));
            this.panelButtons.Name = StringTable.StringTable.GetString2(21294);
            // 
            // ultraLabelInfo
            // 
            resources.ApplyResources(this.ultraLabelInfo, StringTable.StringTable.GetString2(21320));
            this.ultraLabelInfo.Name = StringTable.StringTable.GetString2(21358);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, StringTable.StringTable.GetString2(21396));
            this.btnHelp.Image = QuareTix.Images.help;
            this.btnHelp.Name = StringTable.StringTable.GetString2(21414);
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ultraTextEditorDateOfEntry
            // 
            resources.ApplyResources(this.ultraTextEditorDateOfEntry, StringTable.StringTable.GetString2(21432));
            this.ultraTextEditorDateOfEntry.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraTextEditorDateOfEntry.Name = StringTable.StringTable.GetString2(21460);
            this.ultraTextEditorDateOfEntry.UseVisualStyleBackColor = true;
            // 
            // ultraButton2
            // 
            resources.ApplyResources(this.ultraButton2, StringTable.StringTable.GetString2(21488));
            this.ultraButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ultraButton2.Name = StringTable.StringTable.GetString2(21508);
            this.ultraButton2.UseVisualStyleBackColor = true;
            this.ultraButton2.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tableLayoutPanelContent
            // 
            resources.ApplyResources(this.tableLayoutPanelContent, StringTable.StringTable.GetString2(21528));
            this.tableLayoutPanelContent.Controls.Add(this.ultraLabelCountry, 1, 1);
            this.tableLayoutPanelContent.Controls.Add(this.comboBoxcCountryName, 2, 1);
            this.tableLayoutPanelContent.Controls.Add(this.ultraLabelCity, 1, 2);
            this.tableLayoutPanelContent.Controls.Add(this.ultraTextEditorCityName, 2, 2);
            this.tableLayoutPanelContent.Controls.Add(this.dataGridViewFeedInTariff, 6, 1);
            this.tableLayoutPanelContent.Controls.Add(this.ultraLabelFeedInTariff, 5, 1);
            this.tableLayoutPanelContent.Controls.Add(this.ultraLabelGenerationTariff, 5, 11);
            this.tableLayoutPanelContent.Controls.Add(this.dataGridViewGenerationTariff, 6, 11);
            this.tableLayoutPanelContent.Controls.Add(this.ultraLabelConsumptionTariff, 5, 6);
            this.tableLayoutPanelContent.Controls.Add(this.dataGridViewConsumptionTariff, 6, 6);
            this.tableLayoutPanelContent.Controls.Add(this.btnRemoveDataGridView1, 7, 7);
            this.tableLayoutPanelContent.Controls.Add(this.btnAddRowConsumption, 7, 6);
            this.tableLayoutPanelContent.Controls.Add(this.btnAddRowFeedIn, 7, 1);
            this.tableLayoutPanelContent.Controls.Add(this.btnRemoveRow01, 7, 2);
            this.tableLayoutPanelContent.Controls.Add(this.btnAddRowGeneration, 7, 11);
            this.tableLayoutPanelContent.Controls.Add(this.biogasanlageToolStripMenuItem, 7, 12);
            this.tableLayoutPanelContent.Controls.Add(this.ultraLabelZoning, 1, 11);
            this.tableLayoutPanelContent.Controls.Add(this.tableLayoutPanelZoning, 2, 11);
            this.tableLayoutPanelContent.Controls.Add(this.panelPayoutDuration, 2, 9);
            this.tableLayoutPanelContent.Controls.Add(this.panelValidFrom, 2, 8);
            this.tableLayoutPanelContent.Controls.Add(this.ultraTextEditorName, 2, 7);
            this.tableLayoutPanelContent.Controls.Add(this.ultraTextEditorInstallationType, 2, 6);
            this.tableLayoutPanelContent.Controls.Add(this.ultraLabelPayoutDuration, 1, 9);
            this.tableLayoutPanelContent.Controls.Add(this.ultraLabelValidFrom, 1, 8);
            this.tableLayoutPanelContent.Controls.Add(this.ultraLabelName, 1, 7);
            this.tableLayoutPanelContent.Controls.Add(this.ultraLabelInstallationType, 1, 6);
            this.tableLayoutPanelContent.Controls.Add(this.comboBoxCurrencyName, 2, 3);
            this.tableLayoutPanelContent.Controls.Add(this.ultraLabelCurrency, 1, 3);
            this.tableLayoutPanelContent.Controls.Add(this.btnEditCurrency, 3, 3);
            this.tableLayoutPanelContent.Controls.Add(this.checkBoxIsAvailable, 2, 13);
            this.tableLayoutPanelContent.Controls.Add(this.labelUpdatedAt, 1, 14);
            this.tableLayoutPanelContent.Controls.Add(this.txtb_Aenderung_am, 2, 14);
            this.tableLayoutPanelContent.Name = StringTable.StringTable.GetString2(21578);
            // 
            // ultraLabelCountry
            // 
            resources.ApplyResources(appearance1, StringTable.StringTable.GetString2(21628));
            resources.ApplyResources(appearance1.FontData, StringTable.StringTable.GetString2(21654));
            appearance1.ForceApplyResources = StringTable.StringTable.GetString2(21698);
            this.ultraLabelCountry.Appearance = appearance1;
            resources.ApplyResources(this.ultraLabelCountry, StringTable.StringTable.GetString2(21720));
            this.ultraLabelCountry.Name = StringTable.StringTable.GetString2(21744);
            // 
            // comboBoxcCountryName
            // 
            resources.ApplyResources(this.comboBoxcCountryName, StringTable.StringTable.GetString2(21768));
            this.comboBoxcCountryName.FormattingEnabled = true;
            this.comboBoxcCountryName.Name = StringTable.StringTable.GetString2(21802);
            // 
            // ultraLabelCity
            // 
            resources.ApplyResources(appearance2, StringTable.StringTable.GetString2(21836));
            resources.ApplyResources(appearance2.FontData, StringTable.StringTable.GetString2(21862));
            appearance2.ForceApplyResources = StringTable.StringTable.GetString2(21906);
            this.ultraLabelCity.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabelCity, StringTable.StringTable.GetString2(21928));
            this.ultraLabelCity.Name = StringTable.StringTable.GetString2(21946);
            // 
            // ultraTextEditorCityName
            // 
            resources.ApplyResources(this.ultraTextEditorCityName, StringTable.StringTable.GetString2(21964));
            this.ultraTextEditorCityName.MaxLength = 255;
            this.ultraTextEditorCityName.Name = StringTable.StringTable.GetString2(21982);
            // 
            // dataGridViewFeedInTariff
            // 
            this.dataGridViewFeedInTariff.AllowUserToAddRows = false;
            this.dataGridViewFeedInTariff.AllowUserToResizeColumns = false;
            this.dataGridViewFeedInTariff.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dataGridViewFeedInTariff.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFeedInTariff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.dataGridViewFeedInTariff, StringTable.StringTable.GetString2(22000));
            this.dataGridViewFeedInTariff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewFeedInTariff.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnFeedInFrom,
            this.columnFeedInValue,
            this.columnFeedInRange,
            this.columnFeedInId});
            this.dataGridViewFeedInTariff.Name = StringTable.StringTable.GetString2(22040);
            this.dataGridViewFeedInTariff.RowHeadersVisible = false;
            this.dataGridViewFeedInTariff.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tableLayoutPanelContent.SetRowSpan(this.dataGridViewFeedInTariff, 5);
            this.dataGridViewFeedInTariff.RowTemplate.Height = 20;
            this.dataGridViewFeedInTariff.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellClick);
            this.dataGridViewFeedInTariff.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.EditingControl_Showing);
            // 
            // columnFeedInFrom
            // 
            this.columnFeedInFrom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            this.columnFeedInFrom.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.columnFeedInFrom, StringTable.StringTable.GetString2(22080));
            this.columnFeedInFrom.MaxInputLength = 10;
            this.columnFeedInFrom.Name = StringTable.StringTable.GetString2(22100);
            this.columnFeedInFrom.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // columnFeedInValue
            // 
            this.columnFeedInValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            this.columnFeedInValue.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.columnFeedInValue, StringTable.StringTable.GetString2(22120));
            this.columnFeedInValue.MaxInputLength = 10;
            this.columnFeedInValue.Name = StringTable.StringTable.GetString2(22158);
            this.columnFeedInValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // columnFeedInRange
            // 
            this.columnFeedInRange.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.columnFeedInRange.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.columnFeedInRange, StringTable.StringTable.GetString2(22196));
            this.columnFeedInRange.MaxInputLength = 3;
            this.columnFeedInRange.Name = StringTable.StringTable.GetString2(22220);
            // 
            // columnFeedInId
            // 
            resources.ApplyResources(this.columnFeedInId, StringTable.StringTable.GetString2(22244));
            this.columnFeedInId.Name = StringTable.StringTable.GetString2(22252);
            // 
            // ultraLabelFeedInTariff
            // 
            resources.ApplyResources(appearance3, StringTable.StringTable.GetString2(22260));
            resources.ApplyResources(appearance3.FontData, StringTable.StringTable.GetString2(22286));
            appearance3.ForceApplyResources = StringTable.StringTable.GetString2(22330);
            this.ultraLabelFeedInTariff.Appearance = appearance3;
            resources.ApplyResources(this.ultraLabelFeedInTariff, StringTable.StringTable.GetString2(22352));
            this.ultraLabelFeedInTariff.Name = StringTable.StringTable.GetString2(22386);
            this.ultraLabelFeedInTariff.Padding = new System.Drawing.Size(0, 5);
            this.tableLayoutPanelContent.SetRowSpan(this.ultraLabelFeedInTariff, 2);
            // 
            // ultraLabelGenerationTariff
            // 
            resources.ApplyResources(appearance4, StringTable.StringTable.GetString2(22420));
            resources.ApplyResources(appearance4.FontData, StringTable.StringTable.GetString2(22446));
            appearance4.ForceApplyResources = StringTable.StringTable.GetString2(22490);
            this.ultraLabelGenerationTariff.Appearance = appearance4;
            resources.ApplyResources(this.ultraLabelGenerationTariff, StringTable.StringTable.GetString2(22512));
            this.ultraLabelGenerationTariff.Name = StringTable.StringTable.GetString2(22554);
            this.ultraLabelGenerationTariff.Padding = new System.Drawing.Size(0, 5);
            this.tableLayoutPanelContent.SetRowSpan(this.ultraLabelGenerationTariff, 2);
            // 
            // dataGridViewGenerationTariff
            // 
            this.dataGridViewGenerationTariff.AllowUserToAddRows = false;
            this.dataGridViewGenerationTariff.AllowUserToResizeColumns = false;
            this.dataGridViewGenerationTariff.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewGenerationTariff.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewGenerationTariff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.dataGridViewGenerationTariff, StringTable.StringTable.GetString2(22596));
            this.dataGridViewGenerationTariff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewGenerationTariff.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnGenerationFrom,
            this.columnGenerationValue,
            this.columnGenerationRange,
            this.columnGenerationId});
            this.dataGridViewGenerationTariff.Name = StringTable.StringTable.GetString2(22644);
            this.dataGridViewGenerationTariff.RowHeadersVisible = false;
            this.dataGridViewGenerationTariff.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tableLayoutPanelContent.SetRowSpan(this.dataGridViewGenerationTariff, 5);
            this.dataGridViewGenerationTariff.RowTemplate.Height = 20;
            this.dataGridViewGenerationTariff.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellClick);
            this.dataGridViewGenerationTariff.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.EditingControl_Showing);
            // 
            // columnGenerationFrom
            // 
            this.columnGenerationFrom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            this.columnGenerationFrom.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.columnGenerationFrom, StringTable.StringTable.GetString2(22692));
            this.columnGenerationFrom.Name = StringTable.StringTable.GetString2(22748);
            this.columnGenerationFrom.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // columnGenerationValue
            // 
            this.columnGenerationValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            this.columnGenerationValue.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.columnGenerationValue, StringTable.StringTable.GetString2(22804));
            this.columnGenerationValue.Name = StringTable.StringTable.GetString2(22852);
            this.columnGenerationValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // columnGenerationRange
            // 
            this.columnGenerationRange.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            this.columnGenerationRange.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.columnGenerationRange, StringTable.StringTable.GetString2(22900));
            this.columnGenerationRange.MaxInputLength = 3;
            this.columnGenerationRange.Name = StringTable.StringTable.GetString2(22956);
            // 
            // columnGenerationId
            // 
            resources.ApplyResources(this.columnGenerationId, StringTable.StringTable.GetString2(23012));
            this.columnGenerationId.Name = StringTable.StringTable.GetString2(23068);
            // 
            // ultraLabelConsumptionTariff
            // 
            resources.ApplyResources(appearance5, StringTable.StringTable.GetString2(23124));
            resources.ApplyResources(appearance5.FontData, StringTable.StringTable.GetString2(23150));
            appearance5.ForceApplyResources = StringTable.StringTable.GetString2(23194);
            this.ultraLabelConsumptionTariff.Appearance = appearance5;
            resources.ApplyResources(this.ultraLabelConsumptionTariff, StringTable.StringTable.GetString2(23216));
            this.ultraLabelConsumptionTariff.Name = StringTable.StringTable.GetString2(23260);
            this.ultraLabelConsumptionTariff.Padding = new System.Drawing.Size(0, 5);
            this.tableLayoutPanelContent.SetRowSpan(this.ultraLabelConsumptionTariff, 2);
            // 
            // dataGridViewConsumptionTariff
            // 
            this.dataGridViewConsumptionTariff.AllowUserToAddRows = false;
            this.dataGridViewConsumptionTariff.AllowUserToResizeColumns = false;
            this.dataGridViewConsumptionTariff.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridViewConsumptionTariff.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewConsumptionTariff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.dataGridViewConsumptionTariff, StringTable.StringTable.GetString2(23304));
            this.dataGridViewConsumptionTariff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewConsumptionTariff.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnConsumptionFrom,
            this.columnConsumptionValue,
            this.columnConsumptionRange,
            this.columnConsumptionId});
            this.dataGridViewConsumptionTariff.Name = StringTable.StringTable.GetString2(23354);
            this.dataGridViewConsumptionTariff.RowHeadersVisible = false;
            this.dataGridViewConsumptionTariff.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tableLayoutPanelContent.SetRowSpan(this.dataGridViewConsumptionTariff, 5);
            this.dataGridViewConsumptionTariff.RowTemplate.Height = 20;
            this.dataGridViewConsumptionTariff.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellClick);
            this.dataGridViewConsumptionTariff.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.EditingControl_Showing);
            // 
            // columnConsumptionFrom
            // 
            this.columnConsumptionFrom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            this.columnConsumptionFrom.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.columnConsumptionFrom, StringTable.StringTable.GetString2(23404));
            this.columnConsumptionFrom.Name = StringTable.StringTable.GetString2(23460);
            this.columnConsumptionFrom.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // columnConsumptionValue
            // 
            this.columnConsumptionValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.White;
            this.columnConsumptionValue.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.columnConsumptionValue, StringTable.StringTable.GetString2(23516));
            this.columnConsumptionValue.Name = StringTable.StringTable.GetString2(23564);
            this.columnConsumptionValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // columnConsumptionRange
            // 
            this.columnConsumptionRange.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.White;
            this.columnConsumptionRange.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.columnConsumptionRange, StringTable.StringTable.GetString2(23612));
            this.columnConsumptionRange.MaxInputLength = 3;
            this.columnConsumptionRange.Name = StringTable.StringTable.GetString2(23668);
            // 
            // columnConsumptionId
            // 
            resources.ApplyResources(this.columnConsumptionId, StringTable.StringTable.GetString2(23724));
            this.columnConsumptionId.Name = StringTable.StringTable.GetString2(23780);
            // 
            // btnRemoveDataGridView1
            // 
            resources.ApplyResources(this.btnRemoveDataGridView1, StringTable.StringTable.GetString2(23836));
            this.btnRemoveDataGridView1.Image = QuareTix.Images.zeile_entfernen;
            this.btnRemoveDataGridView1.Name = StringTable.StringTable.GetString2(23898);
            this.btnRemoveDataGridView1.TabStop = false;
            this.btnRemoveDataGridView1.UseVisualStyleBackColor = true;
            this.btnRemoveDataGridView1.Click += new System.EventHandler(this.btnRemoveDataGridView1_Click);
            // 
            // btnAddRowConsumption
            // 
            resources.ApplyResources(this.btnAddRowConsumption, StringTable.StringTable.GetString2(23960));
            this.btnAddRowConsumption.Image = QuareTix.Images.zeile_hinzufuegen;
            this.btnAddRowConsumption.Name = StringTable.StringTable.GetString2(24016);
            this.btnAddRowConsumption.TabStop = false;
            this.btnAddRowConsumption.UseVisualStyleBackColor = true;
            this.btnAddRowConsumption.Click += new System.EventHandler(this.btnAddDataGridView1_Click);
            // 
            // btnAddRowFeedIn
            // 
            resources.ApplyResources(this.btnAddRowFeedIn, StringTable.StringTable.GetString2(24072));
            this.btnAddRowFeedIn.Image = QuareTix.Images.zeile_hinzufuegen;
            this.btnAddRowFeedIn.Name = StringTable.StringTable.GetString2(24118);
            this.btnAddRowFeedIn.TabStop = false;
            this.btnAddRowFeedIn.UseVisualStyleBackColor = true;
            this.btnAddRowFeedIn.Click += new System.EventHandler(this.addRowDataGridVie1_Click);
            // 
            // btnRemoveRow01
            // 
            resources.ApplyResources(this.btnRemoveRow01, StringTable.StringTable.GetString2(24164));
            this.btnRemoveRow01.Image = QuareTix.Images.zeile_entfernen;
            this.btnRemoveRow01.Name = StringTable.StringTable.GetString2(24216);
            this.btnRemoveRow01.TabStop = false;
            this.btnRemoveRow01.UseVisualStyleBackColor = true;
            this.btnRemoveRow01.Click += new System.EventHandler(this.btnRemoveRow01_Click);
            // 
            // btnAddRowGeneration
            // 
            resources.ApplyResources(this.btnAddRowGeneration, StringTable.StringTable.GetString2(24268));
            this.btnAddRowGeneration.Image = QuareTix.Images.zeile_hinzufuegen;
            this.btnAddRowGeneration.Name = StringTable.StringTable.GetString2(24322);
            this.btnAddRowGeneration.TabStop = false;
            this.btnAddRowGeneration.UseVisualStyleBackColor = true;
            this.btnAddRowGeneration.Click += new System.EventHandler(this.addRowDataGridView2_Click);
            // 
            // biogasanlageToolStripMenuItem
            // 
            resources.ApplyResources(this.biogasanlageToolStripMenuItem, StringTable.StringTable.GetString2(24376));
            this.biogasanlageToolStripMenuItem.Image = QuareTix.Images.zeile_entfernen;
            this.biogasanlageToolStripMenuItem.Name = StringTable.StringTable.GetString2(24436);
            this.biogasanlageToolStripMenuItem.TabStop = false;
            this.biogasanlageToolStripMenuItem.UseVisualStyleBackColor = true;
            this.biogasanlageToolStripMenuItem.Click += new System.EventHandler(this.biogasanlageToolStripMenuItem_Click);
            // 
            // ultraLabelZoning
            // 
            resources.ApplyResources(appearance6, StringTable.StringTable.GetString2(24496));
            resources.ApplyResources(appearance6.FontData, StringTable.StringTable.GetString2(24524));
            appearance6.ForceApplyResources = StringTable.StringTable.GetString2(24570);
            this.ultraLabelZoning.Appearance = appearance6;
            resources.ApplyResources(this.ultraLabelZoning, StringTable.StringTable.GetString2(24592));
            this.ultraLabelZoning.Name = StringTable.StringTable.GetString2(24614);
            // 
            // tableLayoutPanelZoning
            // 
            this.tableLayoutPanelZoning.Controls.Add(this.radioButtonZoningNo);
            this.tableLayoutPanelZoning.Controls.Add(this.radioButtonZoningYes);
            resources.ApplyResources(this.tableLayoutPanelZoning, StringTable.StringTable.GetString2(24636));
            this.tableLayoutPanelZoning.Name = StringTable.StringTable.GetString2(24676);
            this.tableLayoutPanelZoning.TabStop = true;
            // 
            // radioButtonZoningNo
            // 
            resources.ApplyResources(this.radioButtonZoningNo, StringTable.StringTable.GetString2(24716));
            this.radioButtonZoningNo.Name = StringTable.StringTable.GetString2(24756);
            this.radioButtonZoningNo.TabStop = true;
            this.radioButtonZoningNo.UseVisualStyleBackColor = true;
            // 
            // radioButtonZoningYes
            // 
            resources.ApplyResources(this.radioButtonZoningYes, StringTable.StringTable.GetString2(24796));
            this.radioButtonZoningYes.Name = StringTable.StringTable.GetString2(24834);
            this.radioButtonZoningYes.TabStop = true;
            this.radioButtonZoningYes.UseVisualStyleBackColor = true;
            // 
            // panelPayoutDuration
            // 
            this.panelPayoutDuration.Controls.Add(this.ultraLabelYears);
            this.panelPayoutDuration.Controls.Add(this.ultraNumericEditorPayoutDuration);
            resources.ApplyResources(this.panelPayoutDuration, StringTable.StringTable.GetString2(24872));
            this.panelPayoutDuration.Name = StringTable.StringTable.GetString2(24928);
            this.panelPayoutDuration.TabStop = true;
            // 
            // ultraLabelYears
            // 
            resources.ApplyResources(this.ultraLabelYears, StringTable.StringTable.GetString2(24984));
            this.ultraLabelYears.Name = StringTable.StringTable.GetString2(25030);
            // 
            // ultraNumericEditorPayoutDuration
            // 
            resources.ApplyResources(this.ultraNumericEditorPayoutDuration, StringTable.StringTable.GetString2(25076));
            this.ultraNumericEditorPayoutDuration.MaxValue = 99D;
            this.ultraNumericEditorPayoutDuration.MinValue = 1;
            this.ultraNumericEditorPayoutDuration.Name = StringTable.StringTable.GetString2(25114);
            // 
            // panelValidFrom
            // 
            this.panelValidFrom.Controls.Add(this.ultraDateTimeEditor1);
            resources.ApplyResources(this.panelValidFrom, StringTable.StringTable.GetString2(25152));
            this.panelValidFrom.Name = StringTable.StringTable.GetString2(25204);
            this.panelValidFrom.TabStop = true;
            // 
            // ultraDateTimeEditor1
            // 
            this.ultraDateTimeEditor1.BorderStyle = (Infragistics.Win.UIElementBorderStyle)12;
            this.ultraDateTimeEditor1.DateTime = new System.DateTime(2012, 2, 7, 0, 0, 0, 0);
            this.ultraDateTimeEditor1.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)8;
            resources.ApplyResources(this.ultraDateTimeEditor1, StringTable.StringTable.GetString2(25256));
            this.ultraDateTimeEditor1.MaskInput = StringTable.StringTable.GetString2(25304);
            this.ultraDateTimeEditor1.MinDate = new System.DateTime(1999, 1, 1, 0, 0, 0, 0);
            this.ultraDateTimeEditor1.Name = StringTable.StringTable.GetString2(25320);
            this.ultraDateTimeEditor1.Value = new System.DateTime(2012, 2, 7, 0, 0, 0, 0);
            this.ultraDateTimeEditor1.ValueChanged += new System.EventHandler(this.ultraDateTimeEditor1_Leave);
            // 
            // ultraTextEditorName
            // 
            resources.ApplyResources(this.ultraTextEditorName, StringTable.StringTable.GetString2(25368));
            this.ultraTextEditorName.MaxLength = 255;
            this.ultraTextEditorName.Name = StringTable.StringTable.GetString2(25408);
            this.ultraTextEditorName.ValueChanged += new System.EventHandler(this.ultraTextEditorName_Leave);
            // 
            // ultraTextEditorInstallationType
            // 
            resources.ApplyResources(this.ultraTextEditorInstallationType, StringTable.StringTable.GetString2(25448));
            this.ultraTextEditorInstallationType.MaxLength = 255;
            this.ultraTextEditorInstallationType.Name = StringTable.StringTable.GetString2(25490);
            this.ultraTextEditorInstallationType.Leave += new System.EventHandler(this.ultraTextEditorInstallationType_Leave);
            // 
            // ultraLabelPayoutDuration
            // 
            resources.ApplyResources(appearance7, StringTable.StringTable.GetString2(25532));
            resources.ApplyResources(appearance7.FontData, StringTable.StringTable.GetString2(25558));
            appearance7.ForceApplyResources = StringTable.StringTable.GetString2(25602);
            this.ultraLabelPayoutDuration.Appearance = appearance7;
            resources.ApplyResources(this.ultraLabelPayoutDuration, StringTable.StringTable.GetString2(25624));
            this.ultraLabelPayoutDuration.Name = StringTable.StringTable.GetString2(25662);
            // 
            // ultraLabelValidFrom
            // 
            resources.ApplyResources(appearance8, StringTable.StringTable.GetString2(25700));
            resources.ApplyResources(appearance8.FontData, StringTable.StringTable.GetString2(25728));
            appearance8.ForceApplyResources = StringTable.StringTable.GetString2(25774);
            this.ultraLabelValidFrom.Appearance = appearance8;
            resources.ApplyResources(this.ultraLabelValidFrom, StringTable.StringTable.GetString2(25796));
            this.ultraLabelValidFrom.Name = StringTable.StringTable.GetString2(25824);
            // 
            // ultraLabelName
            // 
            resources.ApplyResources(appearance9, StringTable.StringTable.GetString2(25852));
            resources.ApplyResources(appearance9.FontData, StringTable.StringTable.GetString2(25878));
            appearance9.ForceApplyResources = StringTable.StringTable.GetString2(25922);
            this.ultraLabelName.Appearance = appearance9;
            resources.ApplyResources(this.ultraLabelName, StringTable.StringTable.GetString2(25944));
            this.ultraLabelName.Name = StringTable.StringTable.GetString2(25984);
            // 
            // ultraLabelInstallationType
            // 
            resources.ApplyResources(appearance10, StringTable.StringTable.GetString2(26024));
            resources.ApplyResources(appearance10.FontData, StringTable.StringTable.GetString2(26050));
            appearance10.ForceApplyResources = StringTable.StringTable.GetString2(26094);
            this.ultraLabelInstallationType.Appearance = appearance10;
            resources.ApplyResources(this.ultraLabelInstallationType, StringTable.StringTable.GetString2(26116));
            this.ultraLabelInstallationType.Name = StringTable.StringTable.GetString2(26158);
            // 
            // comboBoxCurrencyName
            // 
            this.comboBoxCurrencyName.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCurrencyName, StringTable.StringTable.GetString2(26200));
            this.comboBoxCurrencyName.Name = StringTable.StringTable.GetString2(26230);
            // 
            // ultraLabelCurrency
            // 
            resources.ApplyResources(appearance11, StringTable.StringTable.GetString2(26260));
            resources.ApplyResources(appearance11.FontData, StringTable.StringTable.GetString2(26286));
            appearance11.ForceApplyResources = StringTable.StringTable.GetString2(26330);
            this.ultraLabelCurrency.Appearance = appearance11;
            resources.ApplyResources(this.ultraLabelCurrency, StringTable.StringTable.GetString2(26352));
            this.ultraLabelCurrency.Name = StringTable.StringTable.GetString2(26372);
            // 
            // btnEditCurrency
            // 
            resources.ApplyResources(this.btnEditCurrency, StringTable.StringTable.GetString2(26392));
            this.btnEditCurrency.Image = QuareTix.Images.bearbeiten;
            this.btnEditCurrency.Name = StringTable.StringTable.GetString2(26426);
            this.btnEditCurrency.TabStop = false;
            this.btnEditCurrency.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsAvailable
            // 
            resources.ApplyResources(this.checkBoxIsAvailable, StringTable.StringTable.GetString2(26460));
            this.checkBoxIsAvailable.Name = StringTable.StringTable.GetString2(26500);
            this.checkBoxIsAvailable.UseVisualStyleBackColor = true;
            // 
            // labelUpdatedAt
            // 
            resources.ApplyResources(this.labelUpdatedAt, StringTable.StringTable.GetString2(26540));
            this.labelUpdatedAt.Name = StringTable.StringTable.GetString2(26568);
            // 
            // txtb_Aenderung_am
            // 
            resources.ApplyResources(this.txtb_Aenderung_am, StringTable.StringTable.GetString2(26596));
            this.txtb_Aenderung_am.MaxLength = 255;
            this.txtb_Aenderung_am.Name = StringTable.StringTable.GetString2(26632);
            this.txtb_Aenderung_am.ReadOnly = true;
            this.txtb_Aenderung_am.TabStop = false;
            // 
            // FormProductionTariff
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(26668));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = StringTable.StringTable.GetString2(26682);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnown_HelpRequested);
            this.panelLegend.ResumeLayout(false);
            this.tableLayoutPanelLegend.ResumeLayout(false);
            this.tableLayoutPanelLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.tableLayoutPanelContent.ResumeLayout(false);
            this.tableLayoutPanelContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorCityName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFeedInTariff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGenerationTariff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConsumptionTariff)).EndInit();
            this.tableLayoutPanelZoning.ResumeLayout(false);
            this.tableLayoutPanelZoning.PerformLayout();
            this.panelPayoutDuration.ResumeLayout(false);
            this.panelPayoutDuration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorPayoutDuration)).EndInit();
            this.panelValidFrom.ResumeLayout(false);
            this.panelValidFrom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorInstallationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtb_Aenderung_am)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Local Variable
        /// <summary>
        /// Currency symbol of the current culture at construction, used only in the value column
        /// header, e.g. "[€/KWh]" under a euro culture.
        /// </summary>
        public string Currency;

        /// <summary>
        /// datagridview columns position
        /// </summary>
        public int currentColumnEdited { get; set; }  // Property

        /// <summary>
        /// boolean variable that indicate if a celle is editing
        /// </summary>
        public bool isCurrentlyCellEditing { get; set; }  // Property
        #endregion

        /// <summary>
        /// initialize and define global variables
        /// </summary>
        public FormProductionTariff()
        {
            InitializeComponent();
            // Read once, so a culture change after construction does not alter the headers.
            Currency = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
            isCurrentlyCellEditing = false;
          
            //avoid datagridview exeption when a wrong user input is entered
            DataGridViewDataErrorEventHandler dataViewErrorHandler = new DataGridViewDataErrorEventHandler(Tarif_Error);
            // One handler serves all three grids, so a cell entry that cannot be converted to the
            // bound property shows the form's own message instead of the grid's default error
            // dialog.
            dataGridViewFeedInTariff.DataError += dataViewErrorHandler;
            dataGridViewConsumptionTariff.DataError += dataViewErrorHandler;
            dataGridViewGenerationTariff.DataError += dataViewErrorHandler;
            // Runs after InitializeComponent so the GUI configuration sees the complete control
            // tree.
            GuiConfig.Instance.ConfigureControls(this);

            InitTooltips();
        }

        /// <summary>
        /// One ToolTip instance labels the three add buttons and the feed-in remove button; the
        /// other two remove buttons get no tooltip here.
        /// </summary>
        private void InitTooltips()
        {
            ToolTip ToolTip1 = new System.Windows.Forms.ToolTip();
            ToolTip1.SetToolTip(btnAddRowFeedIn, QuareTix.Properties.Resources.RS_Zeile_hinzufuegen);
            ToolTip1.SetToolTip(btnAddRowConsumption, QuareTix.Properties.Resources.RS_Zeile_hinzufuegen);
            ToolTip1.SetToolTip(btnAddRowGeneration, QuareTix.Properties.Resources.RS_Zeile_hinzufuegen);
            ToolTip1.SetToolTip(btnRemoveRow01, QuareTix.Properties.Resources.RS_ZeileLoeschen);
        }

        #region Methods
        /// <summary>
        /// Loads the view model into the controls and switches to view mode if the tariff is read-only.
        /// </summary>
        public void Initialize()
        {
            // Loading comes first so that locking in view mode applies to controls that already
            // hold the model's values.
            LoadViewModel();
            DisplayViewForUserRights();
        }

        private void DisplayViewForUserRights()
        {
            // Only a read-only model changes the form; otherwise the designer's editable state
            // stays.
            if (ViewModel.IsReadOnly)
                SetFormToViewMode();
        }

        /// <summary>
        /// Disables every input, makes the grids read-only, turns the Cancel button into the close
        /// button at x = 500, moves help to x = 1050, and hides the save button. The remove buttons
        /// are not touched here; updatedDatetimes keeps them disabled because it also checks
        /// IsReadOnly.
        /// </summary>
        private void SetFormToViewMode()
        {
            comboBoxcCountryName.Enabled = false;
            ultraTextEditorInstallationType.Enabled = false;
            comboBoxCurrencyName.Enabled = false;
            ultraTextEditorCityName.Enabled = false;
            ultraTextEditorName.Enabled = false;
            ultraDateTimeEditor1.Enabled = false;
            ultraNumericEditorPayoutDuration.Enabled = false;
            tableLayoutPanelZoning.Enabled = false;
            btnAddRowFeedIn.Enabled = false;
            btnAddRowConsumption.Enabled = false;
            btnAddRowGeneration.Enabled = false;
            dataGridViewFeedInTariff.ReadOnly = true;
            dataGridViewConsumptionTariff.ReadOnly = true;
            dataGridViewGenerationTariff.ReadOnly = true;
            checkBoxIsAvailable.Enabled = false;
            txtb_Aenderung_am.Enabled = false;
            ultraTextEditorDateOfEntry.Text = QuareTix.Properties.Resources.RS_Schliessen;
            ultraTextEditorDateOfEntry.Enabled = true;
            ultraTextEditorDateOfEntry.Location = new System.Drawing.Point(500, ultraTextEditorDateOfEntry.Location.Y);
            btnHelp.Location = new System.Drawing.Point(1050, btnHelp.Location.Y);
            ultraButton2.Visible = false;
            dataGridViewFeedInTariff.ReadOnly = true;
            return;
        }

        /// <summary>
        /// Load ViewModel data
        /// </summary>
        public void LoadViewModel()
        {
            // A missing model leaves all controls at their designer defaults.
            if (ViewModel == null)
                return;
            
            // The dictionary's KeyValuePair entries give the "Key"/"Value" members. SelectedValue
            // is set only after the data source and members, so the selection is looked up by
            // CountryId.
            comboBoxcCountryName.DataSource = new BindingSource(BasicTarifEditViewModel.CountryDict, null);
            comboBoxcCountryName.DisplayMember = "Value";
            comboBoxcCountryName.ValueMember = "Key";
            comboBoxcCountryName.SelectedValue = ViewModel.CountryId;
            comboBoxcCountryName.Refresh();

            ultraTextEditorName.Text = ViewModel.Name;
            ultraTextEditorCityName.Text = ViewModel.City;
            ultraTextEditorInstallationType.Text = ViewModel.InstallationType;
            // Assigned as text; the editor itself enforces the 1–99 range.
            ultraNumericEditorPayoutDuration.Text = ViewModel.PayoutDuration.ToString(); 

            ultraDateTimeEditor1.Value = ViewModel.ValidFrom;
            // Both radio buttons are set explicitly so exactly one is checked, whatever the
            // designer state.
            radioButtonZoningYes.Checked = ViewModel.Zoning;
            radioButtonZoningNo.Checked = !radioButtonZoningYes.Checked;

            checkBoxIsAvailable.Checked = ViewModel.IsAvailable;
            // Shown in the current culture's default DateTime format.
            txtb_Aenderung_am.Text = ViewModel.UpdatedAt.ToString();

            // The feed-in and consumption grids show the Range column; the generation grid hides
            // it.
            DisplayValuesinDataGridView(dataGridViewFeedInTariff, ViewModel.FeedInTariff , true);
            DisplayValuesinDataGridView(dataGridViewConsumptionTariff, ViewModel.ConsumptionTariff,true);
            DisplayValuesinDataGridView(dataGridViewGenerationTariff, ViewModel.GenerationTariff,false);

            // Runs only after the grids are bound, so row counts reflect the loaded tariffs.
            updatedDatetimes();
        }

        public void SaveViewModel()
        {
            // When all three grids are empty, DialogResult None keeps the dialog open and nothing
            // is written to the model.
            if (fieldsNullOrEmpty())
            {
                DialogResult = DialogResult.None;
                return;
            }

            // The cast expects a selected country; the combo's values come from CountryDict keys.
            ViewModel.CountryId = (Guid) comboBoxcCountryName.SelectedValue;
            ViewModel.Name = ultraTextEditorName.Text;

            ViewModel.ValidFrom = ultraDateTimeEditor1.DateTime;
            ViewModel.Zoning = radioButtonZoningYes.Checked;
            // ToInt converts the editor's object Value to the stored duration.
            ViewModel.PayoutDuration = ultraNumericEditorPayoutDuration.Value.ToInt();
            ViewModel.City = ultraTextEditorCityName.Text;
            ViewModel.InstallationType = ultraTextEditorInstallationType.Text;
            ViewModel.IsAvailable = checkBoxIsAvailable.Checked;

            // Grid rows go back last, after the scalar fields.
            SaveTariff(dataGridViewFeedInTariff, ViewModel.FeedInTariff);
            SaveTariff(dataGridViewConsumptionTariff, ViewModel.ConsumptionTariff);
            SaveTariff(dataGridViewGenerationTariff, ViewModel.GenerationTariff); 
        }

        /// <summary>
        /// Uses the grid's bound list, so the rows come back in grid order: Key-sorted from
        /// loading, with added rows appended at the end rather than re-sorted.
        /// </summary>
        public void SaveTariff(DataGridView dataGridView, TariffVm tariff)
        {
            BindingList<ProductionTariffRangeValues> tarifdata =
                dataGridView.DataSource as BindingList<ProductionTariffRangeValues>;
            // Clearing first means rows deleted in the grid drop out of the tariff.
            tariff.RangeValues.Clear();
            foreach (ProductionTariffRangeValues val in tarifdata) tariff.RangeValues.Add(val);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only when SaveViewModel took the input (Mono closes a modal
            // form as soon as its DialogResult is set, so the button carries none of its own).
            SaveViewModel();
            // Saving and this check use the same rule. Example: all three grids empty means
            // SaveViewModel returned early, no OK is set, and the dialog stays open.
            if (!fieldsNullOrEmpty()) DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only delegates; the host decides what help to show.
        /// </summary>
        private void ShowHelp()
        {
            if (OnShowHelp != null)
            {
                OnShowHelp(this);
            }
        }

        /// <summary>
        /// Raised when F1 is pressed while the form has focus.
        /// </summary>
        private void btnown_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// Help button and F1 share ShowHelp.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Display ranges and degradation in their corresponding datagridviews
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="tariff"></param>
        /// <param name="displayRanges"></param>
        public void DisplayValuesinDataGridView(DataGridView dataGridView, TariffVm tariff, bool displayRanges)
        {
            // Rows are copied in ascending Key order. Example: keys 30, 0, 10 are shown as 0, 10,
            // 30.
            BindingList<ProductionTariffRangeValues> dtSource =
                new BindingList<ProductionTariffRangeValues>();
            foreach (ProductionTariffRangeValues val in tariff.RangeValues.OrderBy(b => b.Key)) dtSource.Add(val);

            // some configuration
            dataGridView.Columns[0].HeaderText = string.Format(
                QuareTix.Properties.Resources.RS_AbLeistung,
                QuareTix.Properties.Resources.RS_kWp);
            // The header is built from the currency symbol captured in the constructor.
            dataGridView.Columns[1].HeaderText = "[" + Currency + "/KWh]";

            //feed data to datagridview
            dataGridView.Columns[0].DataPropertyName = "Key";
            // Columns are addressed by index, so this relies on the designer order From, Value,
            // Range, Id. The property names are set before DataSource so the existing columns bind
            // to them.
            dataGridView.Columns[1].DataPropertyName = "Value";
            dataGridView.Columns[2].DataPropertyName = "Range";
            dataGridView.Columns[3].DataPropertyName = "Id";
            
            // Id stays bound but is never shown.
            dataGridView.Columns[3].Visible = false;
           
            dataGridView.Columns[2].Visible = displayRanges;
            // Binding last makes the grid fill the configured columns from the new list.
            dataGridView.DataSource = dtSource;
        }

        private bool fieldsNullOrEmpty()
        {
            // Despite the name, only the grids are checked. It returns true only when all three
            // are empty; one row in any grid is enough to allow saving.
            if (dataGridViewFeedInTariff.Rows.Count == 0 && dataGridViewConsumptionTariff.Rows.Count == 0 && dataGridViewGenerationTariff.Rows.Count == 0)
                return true;

            return false;
        }

        #endregion

        #region   Dynamic datagridview events

        //Mouseclick on a cell starts editing the cell.
        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // F2 is queued to the focused control, putting the clicked cell into edit mode on a
            // single click.
            SendKeys.Send("{F2}");
            isCurrentlyCellEditing = true;
        } //end of DataGridView1_CellClick

        /// Add a row to the feed-in tariff grid
        private void addRowDataGridVie1_Click(object sender, EventArgs e)
        {
          
            // Each add handler refreshes the remove buttons afterwards, since a new row can enable
            // one.
            addRow(dataGridViewFeedInTariff);
            updatedDatetimes();
        }

        /// Add a row to the consumption tariff grid
        private void btnAddDataGridView1_Click(object sender, EventArgs e)
        {
            // Same flow for the consumption grid.
            addRow(dataGridViewConsumptionTariff);
            updatedDatetimes();
        }

        /// Add a row to the generation tariff grid
        private void addRowDataGridView2_Click(object sender, EventArgs e)
        {
            // Same flow for the generation grid.
            addRow(dataGridViewGenerationTariff);
            updatedDatetimes();
        }

        /// Delete a row
        private void btnRemoveRow01_Click(object sender, EventArgs e)
        {
            // The grid is bound to a BindingList, so removing the row also removes its item from
            // that list, which SaveTariff later copies back.
            dataGridViewFeedInTariff.Rows.Remove(dataGridViewFeedInTariff.CurrentRow);
            updatedDatetimes();
        }

        /// Delete a row from the generation tariff grid
        private void biogasanlageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same removal for the generation grid.
            dataGridViewGenerationTariff.Rows.Remove(dataGridViewGenerationTariff.CurrentRow);
            updatedDatetimes();
        }

        /// Delete a row from the consumption tariff grid
        private void btnRemoveDataGridView1_Click(object sender, EventArgs e)
        {
            // Same removal for the consumption grid.
            dataGridViewConsumptionTariff.Rows.Remove(dataGridViewConsumptionTariff.CurrentRow);
            updatedDatetimes();
        }

        /// <summary>
        /// check if datagridview has values to know what buttons should be enabled/disabled
        /// </summary>
        private void updatedDatetimes()
        {
            // Each remove button needs at least one row and an editable model. Example: feed-in
            // with 2 rows and IsReadOnly false gives enabled; with IsReadOnly true it is disabled
            // regardless of rows.
            btnRemoveRow01.Enabled = dataGridViewFeedInTariff.Rows.Count > 0 && !ViewModel.IsReadOnly;
            btnRemoveDataGridView1.Enabled = dataGridViewConsumptionTariff.Rows.Count > 0 && !ViewModel.IsReadOnly;
            biogasanlageToolStripMenuItem.Enabled = dataGridViewGenerationTariff.Rows.Count > 0 && !ViewModel.IsReadOnly;
        }

        /// <summary>
        /// Adds an empty row unless the last row is already empty, then focuses the last row
        /// </summary>
        /// <param name="dataGridView"></param>
        private void addRow(DataGridView dataGridView)
        {
            // Works on the BindingList installed by DisplayValuesinDataGridView.
            BindingList<ProductionTariffRangeValues> dataSource =
                dataGridView.DataSource as BindingList<ProductionTariffRangeValues>;

            // A row is added when the list is empty or its last row has any non-zero Key, Value or
            // Range. Example: last row 0/0/0 adds nothing, and focus moves to that blank row
            // instead, so blank rows do not pile up.
            var addNewRow = dataSource.Count == 0 || !(dataSource.Last().Range== 0 && dataSource.Last().Key == 0 && dataSource.Last().Value== 0);

            if (addNewRow)
            {
                dataSource.Add(new ProductionTariffRangeValues());
                // Row counts change here, so button enabling is refreshed at once.
                updatedDatetimes();
            }
            // set focus
            setFocusOnDGV(dataGridView);
        }

        private void setFocusOnDGV(DataGridView dataGridView)
        {
            // Targets the Value column (index 1) of the last row. addRow guarantees a row exists,
            // because it always adds one to an empty list.
            DataGridViewCell cell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[1];
            dataGridView.CurrentCell = cell;
            // Passing true selects the cell's whole text, so typing replaces it.
            dataGridView.BeginEdit(true);
        }

        /// <summary>
        /// Restrict yield column value to Max of 100
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditingControl_Showing(object sender,DataGridViewEditingControlShowingEventArgs e)
        {
            // X of CurrentCellAddress is the column index; it is stored for the key filter, which
            // sees only the editing control.
            Point rowIndex = ((DataGridView) sender).CurrentCellAddress;
            currentColumnEdited = rowIndex.X;
            // Key presses go to the editing control rather than the grid, so the filter is
            // attached there.
            e.Control.KeyPress += new KeyPressEventHandler(dataGridView_KeyPressEvent);
        }

        /// <summary>
        /// /// Restrict yield column value to Max of 100
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"> </param>
        private void dataGridView_KeyPressEvent(object sender, KeyPressEventArgs e)
        {
            // Column 2 (Range) accepts only digits and control keys. A digit is refused when the
            // existing text plus the new digit exceeds 100 and is shorter than 4 characters.
            // Example: "10" + '5' gives 105, which is refused; "9" + '9' gives 99, which is
            // accepted.
            if (currentColumnEdited == 2)
            {
                string tempString = string.Empty;
                string t = ((TextBox)sender).Text;

                if (Char.IsDigit(e.KeyChar))
                {
                    // The text is checked as if the key were appended at the end, whatever the
                    // caret position.
                    foreach (char c in t) tempString += c;

                    var tempString2 = tempString + e.KeyChar;
                    float val2 = tempString2.ToFloat();

                    if (val2 > 100 && tempString2.Length < 4) e.Handled = true;
                    else e.Handled = false;
                }
                else
                {
                    if (Char.IsControl(e.KeyChar))
                        e.Handled = false;
                    else e.Handled = true;
                }
            }
            else
            {
                // Other columns accept digits, control keys, '.' and ','; each separator is
                // refused once the text already contains it. Example: "1.5" refuses another '.'
                // but still accepts ','.
                if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != '.') && (e.KeyChar != ',')) e.Handled = true;

                if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1)) e.Handled = true;

                if ((e.KeyChar == ',') && ((sender as TextBox).Text.IndexOf(',') > -1)) e.Handled = true;
            }
        }

        /// <summary>
        /// Exeption handler for DataGridViews
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="anError"></param>
        private void Tarif_Error(object sender, DataGridViewDataErrorEventArgs anError)
        {
            // The message replaces the grid's default error dialog; the event arguments are left
            // unchanged.
            MessageBox.Show(QuareTix.Properties.Resources.RS_Ungueltige_Tarifeingabe, QuareTix.Properties.Resources.RS_Fehlermeldung);
        }

        #endregion

        /// <summary>
        /// When installation type is left empty, focus is pulled back into it.
        /// </summary>
        private void ultraTextEditorInstallationType_Leave(object sender, EventArgs e)
        {
            if (ultraTextEditorInstallationType.Text.IsEmpty())
                ultraTextEditorInstallationType.Select();
        }

        /// <summary>
        /// Wired to ValueChanged, so clearing the name keeps the cursor in the box.
        /// </summary>
        private void ultraTextEditorName_Leave(object sender, EventArgs e)
        {
            if (ultraTextEditorName.Text.IsEmpty())
                ultraTextEditorName.Select();
        }

        /// <summary>
        /// Wired to ValueChanged; an empty date text returns focus to the editor.
        /// </summary>
        private void ultraDateTimeEditor1_Leave(object sender, EventArgs e)
        {
            if (ultraDateTimeEditor1.Text.IsEmpty())
                ultraDateTimeEditor1.Select();
        }
    }
}  
