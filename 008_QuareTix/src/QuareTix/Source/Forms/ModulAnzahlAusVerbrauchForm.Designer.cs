using QuareTix.Common;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVexpress.Deklarationen;
using System;
using System.Windows.Forms;

namespace QuareTix.Source.Forms {
    /// <summary>
    ///   Berechnung der Modulanzahl nach den Verbrauchsdaten
    /// </summary>
    public class ModulAnzahlAusVerbrauchForm : Form {
        private int mNeueModulanzahl;

        public ModulAnzahlAusVerbrauchForm(IPvFieldView view, IPvFieldPresenter presenter, ModuleArea data) {
            InitializeComponent();
            QuareTix.Common.GuiConfig.Instance.ConfigureControls(this);
            tableLayoutPanelMain.BackColor = QuareTix.PVSOL.Configuration.ColorsPV.BackGround;
            VerbrauchData = ModelClass.Instance.VerbrauchData;
            mPresenter = presenter;
            mView = view;
            mData = data;
            panelPeriod.Visible = ModelClass.Instance.SystemData.HasConsumption;
            panelConsumption.Visible = !ModelClass.Instance.SystemData.HasConsumption;
            Init();
        }

        #region Methods

        private void Init() {
            ultraNumericEditorRatio.MinValue = mData.RatioPVToConsumption.Min.ToFloat();
            ultraNumericEditorRatio.MaxValue = mData.RatioPVToConsumption.Max.ToFloat();
            ultraNumericEditorConsumption.MinValue = mData.OwnConsumtion.Min.ToFloat();
            ultraNumericEditorConsumption.MaxValue = mData.OwnConsumtion.Max.ToFloat();

            labelRatioUnit.Text = mData.RatioPVToConsumption.Unit;
            labelConsumptionUnit.Text = mData.OwnConsumtion.Unit;
            ultraNumericEditorRatio.Value = mData.RatioPVToConsumption.Value;
            ultraNumericEditorConsumption.Value = mData.OwnConsumtion.Value;
            comboBoxPeriod.DataSource = mPresenter.GetZeitRaeume();
            comboBoxPeriod.SelectedIndex = VerbrauchData.SolarAuslegungszeitraum;
        }

        private void AcceptAndClose() {
            mData.Modulanzahl.Value = mNeueModulanzahl == 0 ? 1 : mNeueModulanzahl;
            mView.RefreshData();
            mView.SetInformationText();
            Close();
        }

        #endregion

        #region EventProcessing
        /// <summary>
        ///   Hilfe zur solaren Deckungsrate anzeigen
        /// </summary>
        private void ViewHelpRequested(object sender, HelpEventArgs hlpevent) {
            var configCtrl = new ConfigController();
            configCtrl.ShowHelp(HelpIDs.SolarDeckungsrate);
        }

        /// <summary>
        ///   Dialog nach vorne holen und Hilfe zur solaren Deckungsrate anzeigen
        /// </summary>
        private void OnHelp_Click(object sender, EventArgs e) {
            BringToFront();
            var configCtrl = new ConfigController();
            configCtrl.ShowHelp(HelpIDs.SolarDeckungsrate);
        }
        #endregion
        #region Eventhandling
        /// <summary>
        ///  Eingaben übernehmen und Modulanzahl berechnen
        /// </summary>
        private void OnOk_Click(object sender, EventArgs e) {
            mData.RatioPVToConsumption.Value = (double)ultraNumericEditorRatio.Value;
            mData.OwnConsumtion.Value = (double)ultraNumericEditorConsumption.Value;
            VerbrauchData.SolarAuslegungszeitraum = comboBoxPeriod.SelectedIndex;
            string info;
            mNeueModulanzahl = mPresenter.ModulAnzahlAusVerbrauchBerechnen(comboBoxPeriod.SelectedIndex, out info);
            if (info != null) {
                ultraNumericEditorRatio.Value = mData.RatioPVToConsumption.Value;
                labelInfo.Text = info;
            }
            else {
                AcceptAndClose();
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //=========================================================================================================
        // member variables
        private readonly VerbrauchModel VerbrauchData;
        private readonly ModuleArea mData;
        private readonly IPvFieldPresenter mPresenter;
        private readonly IPvFieldView mView;

        #region Windows Form Designer generierter Code
        private System.ComponentModel.IContainer components = null;

        private void OnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModulAnzahlAusVerbrauchForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.tableLayoutPanelInput = new System.Windows.Forms.TableLayoutPanel();
            this.panelConsumptionOrPeriod = new System.Windows.Forms.Panel();
            this.panelConsumption = new System.Windows.Forms.Panel();
            this.tableLayoutPanelConsumption = new System.Windows.Forms.TableLayoutPanel();
            this.labelConsumptionUnit = new System.Windows.Forms.Label();
            this.ultraNumericEditorConsumption = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelConsumption = new System.Windows.Forms.Label();
            this.panelPeriod = new System.Windows.Forms.Panel();
            this.tableLayoutPanelPeriod = new System.Windows.Forms.TableLayoutPanel();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.comboBoxPeriod = new System.Windows.Forms.ComboBox();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.labelInfo = new System.Windows.Forms.Label();
            this.ultraNumericEditorRatio = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelRatio = new System.Windows.Forms.Label();
            this.labelRatioUnit = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.tableLayoutPanelInput.SuspendLayout();
            this.panelConsumptionOrPeriod.SuspendLayout();
            this.panelConsumption.SuspendLayout();
            this.tableLayoutPanelConsumption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorConsumption)).BeginInit();
            this.panelPeriod.SuspendLayout();
            this.tableLayoutPanelPeriod.SuspendLayout();
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorRatio)).BeginInit();
            this.SuspendLayout();
            // tableLayoutPanelMain
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelInput, 0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // panelButtons
            this.panelButtons.Controls.Add(this.buttonHelp);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOk);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // buttonHelp
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Image = global::QuareTix.Images.help;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.OnHelp_Click);
            // buttonCancel
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel_Click);
            // buttonOk
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.OnOk_Click);
            // tableLayoutPanelInput
            resources.ApplyResources(this.tableLayoutPanelInput, "tableLayoutPanelInput");
            this.tableLayoutPanelInput.Controls.Add(this.panelConsumptionOrPeriod, 1, 2);
            this.tableLayoutPanelInput.Controls.Add(this.panelInfo, 1, 3);
            this.tableLayoutPanelInput.Controls.Add(this.ultraNumericEditorRatio, 2, 1);
            this.tableLayoutPanelInput.Controls.Add(this.labelRatio, 1, 1);
            this.tableLayoutPanelInput.Controls.Add(this.labelRatioUnit, 3, 1);
            this.tableLayoutPanelInput.Name = "tableLayoutPanelInput";
            // panelConsumptionOrPeriod
            resources.ApplyResources(this.panelConsumptionOrPeriod, "panelConsumptionOrPeriod");
            this.tableLayoutPanelInput.SetColumnSpan(this.panelConsumptionOrPeriod, 3);
            this.panelConsumptionOrPeriod.Controls.Add(this.panelConsumption);
            this.panelConsumptionOrPeriod.Controls.Add(this.panelPeriod);
            this.panelConsumptionOrPeriod.Name = "panelConsumptionOrPeriod";
            // panelConsumption
            this.panelConsumption.Controls.Add(this.tableLayoutPanelConsumption);
            resources.ApplyResources(this.panelConsumption, "panelConsumption");
            this.panelConsumption.Name = "panelConsumption";
            // tableLayoutPanelConsumption
            resources.ApplyResources(this.tableLayoutPanelConsumption, "tableLayoutPanelConsumption");
            this.tableLayoutPanelConsumption.Controls.Add(this.labelConsumptionUnit, 2, 0);
            this.tableLayoutPanelConsumption.Controls.Add(this.ultraNumericEditorConsumption, 1, 0);
            this.tableLayoutPanelConsumption.Controls.Add(this.labelConsumption, 0, 0);
            this.tableLayoutPanelConsumption.Name = "tableLayoutPanelConsumption";
            // labelConsumptionUnit
            resources.ApplyResources(this.labelConsumptionUnit, "labelConsumptionUnit");
            this.labelConsumptionUnit.Name = "labelConsumptionUnit";
            // ultraNumericEditorConsumption
            resources.ApplyResources(this.ultraNumericEditorConsumption, "ultraNumericEditorConsumption");
            this.ultraNumericEditorConsumption.MaxValue = 100000;
            this.ultraNumericEditorConsumption.MinValue = 0;
            this.ultraNumericEditorConsumption.Name = "ultraNumericEditorConsumption";
            this.ultraNumericEditorConsumption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // labelConsumption
            resources.ApplyResources(this.labelConsumption, "labelConsumption");
            this.labelConsumption.Name = "labelConsumption";
            // panelPeriod
            this.panelPeriod.Controls.Add(this.tableLayoutPanelPeriod);
            resources.ApplyResources(this.panelPeriod, "panelPeriod");
            this.panelPeriod.Name = "panelPeriod";
            // tableLayoutPanelPeriod
            resources.ApplyResources(this.tableLayoutPanelPeriod, "tableLayoutPanelPeriod");
            this.tableLayoutPanelPeriod.Controls.Add(this.labelPeriod, 0, 0);
            this.tableLayoutPanelPeriod.Controls.Add(this.comboBoxPeriod, 1, 0);
            this.tableLayoutPanelPeriod.Name = "tableLayoutPanelPeriod";
            // labelPeriod
            resources.ApplyResources(this.labelPeriod, "labelPeriod");
            this.labelPeriod.Name = "labelPeriod";
            // comboBoxPeriod
            resources.ApplyResources(this.comboBoxPeriod, "comboBoxPeriod");
            this.comboBoxPeriod.FormattingEnabled = true;
            this.comboBoxPeriod.Name = "comboBoxPeriod";
            // panelInfo
            this.tableLayoutPanelInput.SetColumnSpan(this.panelInfo, 3);
            this.panelInfo.Controls.Add(this.labelInfo);
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.Name = "panelInfo";
            // labelInfo
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Name = "labelInfo";
            // ultraNumericEditorRatio
            resources.ApplyResources(this.ultraNumericEditorRatio, "ultraNumericEditorRatio");
            this.ultraNumericEditorRatio.MaskInput = "{LOC}nnn.nn";
            this.ultraNumericEditorRatio.MaxValue = 1000D;
            this.ultraNumericEditorRatio.MinValue = 0;
            this.ultraNumericEditorRatio.Name = "ultraNumericEditorRatio";
            this.ultraNumericEditorRatio.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ultraNumericEditorRatio.PromptChar = ' ';
            // labelRatio
            resources.ApplyResources(this.labelRatio, "labelRatio");
            this.labelRatio.Name = "labelRatio";
            // labelRatioUnit
            resources.ApplyResources(this.labelRatioUnit, "labelRatioUnit");
            this.labelRatioUnit.Name = "labelRatioUnit";
            // ModulAnzahlAusVerbrauchForm
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModulAnzahlAusVerbrauchForm";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ViewHelpRequested);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.tableLayoutPanelInput.ResumeLayout(false);
            this.tableLayoutPanelInput.PerformLayout();
            this.panelConsumptionOrPeriod.ResumeLayout(false);
            this.panelConsumption.ResumeLayout(false);
            this.tableLayoutPanelConsumption.ResumeLayout(false);
            this.tableLayoutPanelConsumption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorConsumption)).EndInit();
            this.panelPeriod.ResumeLayout(false);
            this.tableLayoutPanelPeriod.ResumeLayout(false);
            this.tableLayoutPanelPeriod.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditorRatio)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private TableLayoutPanel tableLayoutPanelMain;
        private Panel panelButtons;
        private Button buttonCancel;
        private Button buttonOk;
        private TableLayoutPanel tableLayoutPanelInput;
        private Panel panelConsumptionOrPeriod;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorRatio;
        private Label labelRatio;
        private ComboBox comboBoxPeriod;
        private Label labelPeriod;
        private Panel panelPeriod;
        private Panel panelConsumption;
        private Label labelConsumption;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditorConsumption;
        private Label labelConsumptionUnit;
        private Panel panelInfo;
        private Label labelInfo;
        private TableLayoutPanel tableLayoutPanelConsumption;
        private TableLayoutPanel tableLayoutPanelPeriod;
        private Button buttonHelp;
        private Label labelRatioUnit;
    }
}
