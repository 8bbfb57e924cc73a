/*
 * Lets the user choose battery types and a design target, then asks the controller for
 * battery/inverter cluster layouts and shows them in an embedded ucClusterList. The chosen battery
 * IDs persist in IniObj.Instance.LastBatIDs. On construction, loadBatterieStorageList keeps only
 * the IDs the battery repository still knows and loads their calculation data.
 * buttonBatterie_Click replaces that selection and reloads. buttonVerschaltung_Click passes the
 * bound autonomy time, the selector index, BatterieList and inverterConfig to
 * Controller.GetVerschaltung and shows the result, which the host reads back through
 * ConfigSelected and SelectedConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Deklarationen;
using QuareTix.Deklarationen.Controllers;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Source.Deklarationen.Entities;
using QuareTix.ViewModels;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Xml.Linq;
using System.Data.SqlServerCe;
using QuareTix.DB.PV;
using QuareTix.Common;
using QuareTix.PVSOL.Services;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV3;

namespace QuareTix.MainPages.UserControls
{
    public class ucBatterieAuswahl : UserControl
    {
        #region -   Felder   -

        /// <summary>
        /// IDs of the currently selected batteries, rebuilt from LastBatIDs by
        /// loadBatterieStorageList.
        /// </summary>
        List<Guid> BatterieIDList;
        Dictionary<Guid, XElement> BatterieItems;
        /// <summary>
        /// Calculation data for the selected batteries; a layout can only be computed while this
        /// list is non-empty.
        /// </summary>
        List<BatterieDb2Calc> BatterieList;
        /// <summary>
        /// Layouts from the last computation; reset to an empty list at the start of each
        /// computation.
        /// </summary>
        List<List<Cluster>> BatteryConfig;
        ClusterkonfigurationModel ClusterModel;
        IClustersPresenter presenter;
        public List<Cluster> inverterConfig;
        IBatteryInvConfigurationController Controller;

        /// <summary>
        /// Embedded list that displays the computed layouts and provides the user's pick through
        /// SelItem.
        /// </summary>
        ucClusterList clustersKonfig = new ucClusterList();

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox cbo_SchlechtesterMonat;
        private UltraNumericEditor Ned_Autonomiezeit;
        private Button buttonBatterie;
        private Label label6;
        private Button button1;
        private Label label8;
        private Panel pBatterietyp;
        private Panel panel2;
        private Label label5;
        private Panel panel4;
        #endregion

        #region  -   Eigenschaften   -

        public IBatteryInvConfigurationController Controler { set { Controller = value; } }

        public bool ConfigSelected
        {
            // True only after a computation has returned at least one layout.
            get { return BatteryConfig != null && BatteryConfig.Count > 0; } 
        }

        public List<Cluster> SelectedConfig
        {
            get { return clustersKonfig.SelItem; }
        }

        public Action CloseDialog { get; set; }

        public Action FoundElements { get; set; }
		#endregion


		#region -   Konstruktor   -

		/// <summary>
		/// The order matters here: InitializeComponent must create the child controls before they
		/// are configured, filled and bound below.
		/// </summary>
		public ucBatterieAuswahl(IBatteryInvConfigurationController c, List<Cluster> inverterConfig, ClusterkonfigurationModel ClusterModel)
        {
            components = null;
            Controller = c;
            this.inverterConfig = inverterConfig;
            this.presenter = presenter;
            this.ClusterModel = ClusterModel;
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(pBatterietyp);
            GuiConfig.Instance.ConfigureControls(panel4);
            this.buttonBatterie.Image = Images.batterie_16;
            this.Tag = "ContollerConnector";
            panel4.Controls.Add(clustersKonfig);
            // The size is copied once here, so the embedded list does not follow later resizing of
            // panel4 through this line.
            clustersKonfig.Size = this.panel4.Size;
            // This assigns the CloseWindow method rather than the current CloseDialog value, so
            // the host can set CloseDialog after construction. It must be set before the list
            // invokes it.
            clustersKonfig.CloseDialog = this.CloseWindow;
            loadCombobox();
            loadBatterieStorageList();
            clustersKonfig.Text = Properties.Resources.RS_ErmittelnSieDiePassendenBatterienDurchKlickenAufLtLt;
            clustersKonfig.BatteryVisible = true;
        }

        #endregion


        #region -   Methoden   -

        void CloseWindow()
        {
            this.CloseDialog();
        }

        private void loadCombobox()
        {
            // The order of the items is significant because SelectedIndex is bound to the model.
            // Index 0 is RS_Jahr, 1 is RS_SchlechtesterMonat, and 2 to 13 are January to December,
            // so RS_Mar gives 4.
            cbo_SchlechtesterMonat.Items.AddRange(new object[] { 
                Properties.Resources.RS_Jahr,
                Properties.Resources.RS_SchlechtesterMonat,
                Properties.Resources.RS_Jan,
                Properties.Resources.RS_Feb,
                Properties.Resources.RS_Mar,
                Properties.Resources.RS_Apr,
                Properties.Resources.RS_Mai,
                Properties.Resources.RS_Jun,
                Properties.Resources.RS_Jul,
                Properties.Resources.RS_Aug,
                Properties.Resources.RS_Sep,
                Properties.Resources.RS_Okt,
                Properties.Resources.RS_Nov,
                Properties.Resources.RS_Dez });

            Ned_Autonomiezeit.DataBindings.Add("Value", ClusterModel.Soll_AutonomieZeit, "Value");
            cbo_SchlechtesterMonat.DataBindings.Add("SelectedIndex", ClusterModel.Auslegungsfenster, "Value");

            // These model limits, rounded to two decimals, replace the designer's 0 to 100 range.
            Ned_Autonomiezeit.MaxValue    = Math.Round(ClusterModel.Soll_AutonomieZeit.Max.ToDouble(),2);
            Ned_Autonomiezeit.MinValue    = Math.Round(ClusterModel.Soll_AutonomieZeit.Min.ToDouble(),2);

            // The mask allows up to two integer digits and two decimal digits, for example 12.50.
            this.Ned_Autonomiezeit.MaskInput = "99.99"; //float
            this.Ned_Autonomiezeit.PromptChar = ' ';

            List<List<Cluster>> inverterConfig_;

            inverterConfig_ = new List<List<Cluster>>();
            // The single inverter configuration is shown as the only entry, and the list stays
            // disabled until a computation supplies selectable layouts.
            inverterConfig_.Add(inverterConfig);
            clustersKonfig.ClusterList = inverterConfig_;
            clustersKonfig.Enabled = false;
        }

        private void buttonBatterie_Click(object sender, EventArgs e) 
        {
            BatterieList = new List<BatterieDb2Calc>(); //damit bei Fehler der alte Wert weg ist
            PVDBViewLoader loader1 = new PVDBViewLoader();
            IEnumerable<Guid> list = IniObj.Instance.LastBatIDs.Select(i => i);

            // The previous IDs and a filter built by ClusterControler from inverterConfig produce
            // the new selection, which becomes the persisted LastBatIDs.
            BatterieIDList = loader1.LoadBatterieWithSelectionList(IniObj.Instance.LastBatIDs, new ClusterControler().GetBatterieFilterForAllClusters(true, inverterConfig));

            IniObj.Instance.LastBatIDs = BatterieIDList;

            BatterieService batserv = new BatterieService();
            BatterieList = batserv.GetBatteriesForCalculation(BatterieIDList).ToList();
            BatterieItems = new BatterieService().GetBatteriesForSaving(BatterieIDList);

            // This call rebuilds BatterieIDList and BatterieList against the repository, replacing
            // the lists loaded just above, and refreshes label2.
            this.loadBatterieStorageList();
        }

        private void buttonVerschaltung_Click(object sender, EventArgs e)
        {
            // The result is reset first so that ConfigSelected reads false during the call.
            // buttonBatterie is locked until both branches re-enable it.
            BatteryConfig = new List<List<Cluster>>();
            buttonBatterie.Enabled = false;
            if (BatterieList != null && BatterieList.Count > 0)
            {
                try
                {
                    string Message;
                    BatteryConfig = Controller.GetVerschaltung(
                        Convert.ToDouble(Ned_Autonomiezeit.Value), 
                        cbo_SchlechtesterMonat.SelectedIndex,
                        BatterieList,
                        inverterConfig,
                        out Message);

                    // The computed layouts replace the inverter-only entry and become selectable;
                    // FoundElements then notifies the host.
                    clustersKonfig.ClusterList = BatteryConfig;
                    clustersKonfig.Enabled = true;
                    if (FoundElements != null)
                    {
                        FoundElements();
                    }
                }
                catch (Exception ex)
                {
                    clustersKonfig.Text = Properties.Resources.RS_KeineBatterieWRVerschaltung;
                }
                // An empty result is reported as the autonomy time being too high.
                if (BatteryConfig.Count == 0)
                    clustersKonfig.Text = Properties.Resources.RS_DieEingegebeneAutonomiezeitIstZuHoch;
                buttonBatterie.Enabled = true;
            }
            else {
                clustersKonfig.Text = Properties.Resources.RS_EsWurdeNochKeineBatterieAusgewaehlt;
                buttonBatterie.Enabled = true; 
            }
        }

        private void loadBatterieStorageList()
        {
            ProductRepository3<Products_PVBattery> repository = ProductRepositoryFactory.GetRepositoryForProductType<Products_PVBattery>();
            List<Guid> list = repository.GetEntities().Select(p => p.ID).ToList();
            // This keeps the LastBatIDs order and drops IDs that are missing from the repository.
            // For example, with last IDs A, B, C and a repository holding A and C, the result is
            // A, C.
            IEnumerable<Guid> inc = IniObj.Instance.LastBatIDs.Where(i => 
                list.Contains(i));
            BatterieIDList = inc.ToList();
            // With no batteries selected, label2 shows the input prompt formatted with the plural
            // type name.
            if (BatterieIDList.Count == 0) { this.label2.Text = String.Format(Properties.Resources.RS_DieEingaengeFuerSchlechtestenTagUndMaxLadestrom, Properties.Resources.RS_Batterietypen); }
            else
            {
                BatterieService batserv = new BatterieService();
                BatterieList = batserv.GetBatteriesForCalculation(BatterieIDList).ToList();
                // The label is the count followed by the plural text, for example "3" plus
                // RS_VerschiedeneBatterietypenSind. Exactly one battery switches to the singular
                // resources below.
                this.label2.Text = BatterieList.Count + Properties.Resources.RS_VerschiedeneBatterietypenSind + Properties.Resources.RS_Batterietypen;
                if (BatterieList.Count == 1) { this.label2.Text = BatterieList.Count + Properties.Resources.RS_VerschiedeBatterietypIst + Properties.Resources.RS_Batterietyp; }
            }
        }

        /// <summary>
        /// Forwards key presses from the host to the embedded layout list.
        /// </summary>
        public void VerschaltungsAuswahlKeyUp(KeyEventArgs e)
        {
            clustersKonfig.VerschaltungsAuswahlKeyUp(e);
        }

        #endregion

        private void Ned_Autonomiezeit_ValidationError(object sender, ValidationErrorEventArgs e)
        {
            // A value the editor rejects is replaced by the current maximum, which is the model's
            // limit set in loadCombobox.
            Ned_Autonomiezeit.Value = Ned_Autonomiezeit.MaxValue;
        }

        #region Vom Designer generierter Code

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; child controls are
            // disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucBatterieAuswahl));
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.pBatterietyp = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.Ned_Autonomiezeit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonBatterie = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.cbo_SchlechtesterMonat = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel.SuspendLayout();
			this.pBatterietyp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Ned_Autonomiezeit)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
			this.tableLayoutPanel.Controls.Add(this.pBatterietyp, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.panel4, 0, 2);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			// 
			// pBatterietyp
			// 
			this.pBatterietyp.Controls.Add(this.label8);
			this.pBatterietyp.Controls.Add(this.label3);
			this.pBatterietyp.Controls.Add(this.Ned_Autonomiezeit);
			this.pBatterietyp.Controls.Add(this.label2);
			this.pBatterietyp.Controls.Add(this.buttonBatterie);
			this.pBatterietyp.Controls.Add(this.button1);
			this.pBatterietyp.Controls.Add(this.cbo_SchlechtesterMonat);
			this.pBatterietyp.Controls.Add(this.label4);
			this.pBatterietyp.Controls.Add(this.label5);
			resources.ApplyResources(this.pBatterietyp, "pBatterietyp");
			this.pBatterietyp.Name = "pBatterietyp";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// Ned_Autonomiezeit
			// 
			resources.ApplyResources(this.Ned_Autonomiezeit, "Ned_Autonomiezeit");
			this.Ned_Autonomiezeit.MaxValue = 100D;
			this.Ned_Autonomiezeit.MinValue = 0D;
			this.Ned_Autonomiezeit.Name = "Ned_Autonomiezeit";
			this.Ned_Autonomiezeit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.Ned_Autonomiezeit.PromptChar = ' ';
			this.Ned_Autonomiezeit.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.Ned_Autonomiezeit_ValidationError);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// buttonBatterie
			// 
			this.buttonBatterie.Image = global::QuareTix.Images.batterie_16;
			resources.ApplyResources(this.buttonBatterie, "buttonBatterie");
			this.buttonBatterie.Name = "buttonBatterie";
			this.buttonBatterie.UseVisualStyleBackColor = true;
			this.buttonBatterie.Click += new System.EventHandler(this.buttonBatterie_Click);
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.buttonVerschaltung_Click);
			// 
			// cbo_SchlechtesterMonat
			// 
			this.cbo_SchlechtesterMonat.FormattingEnabled = true;
			resources.ApplyResources(this.cbo_SchlechtesterMonat, "cbo_SchlechtesterMonat");
			this.cbo_SchlechtesterMonat.Name = "cbo_SchlechtesterMonat";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label6);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// panel4
			// 
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// ucBatterieAuswahl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "ucBatterieAuswahl";
			this.tableLayoutPanel.ResumeLayout(false);
			this.pBatterietyp.ResumeLayout(false);
			this.pBatterietyp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Ned_Autonomiezeit)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
