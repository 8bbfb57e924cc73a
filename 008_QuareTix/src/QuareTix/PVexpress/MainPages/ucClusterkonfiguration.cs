using System;
using System.Collections.Generic;
using System.ComponentModel;
using QuareTix.Common;
using QuareTix.Common.GUI;
using QuareTix.Contracts.Model;
using QuareTix.Properties;
using QuareTix.PV.Extensions.Contracts;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.PVexpress.Services;
using QuareTix.PVSOL;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVSOL.Services;
using System.Windows.Forms;

namespace QuareTix.PVexpress.MainPages
{
    public class ucClusterkonfiguration : UserControl
    {
        #region Felder

        /// <summary>
        /// Objektfeld für Model-Objekt.
        /// </summary>
        private ClusterkonfigurationModel _model;

        /// <summary>
        /// Feld des Präsentationsobjektes
        /// </summary>
        private IClustersPresenter _presenter;

        /// <summary>
        /// Hilfsfeld bei ComboboxMulticlusterbox getriggerten Methodenaufrufe
        /// </summary>
        private bool _comboEventsIgnored;

        private IContainer components = null;
        private Panel panelMain;
        private Button buttonAutomaticWiring;
        private Label label2;
        private Label label1;
        private BindingSource mcBoxBindingSource;
        private ComboBox cboMulticlusterbox;

        #endregion

        #region Konstruktor 

        #region Konstruktor mit Presenter

        /// <summary>
        /// Konstruktor mit Presenter für die Cluster
        /// </summary>
        public ucClusterkonfiguration(IClustersPresenter ClustersPresenter)
        {
            // While this flag is true, cboMulticlusterbox_SelectedIndexChanged ignores the combo,
            // so assigning DataSource and SelectedIndex during setup does not write back into the
            // model.
            _comboEventsIgnored = false;
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            GuiConfig.Instance.ConfigureControls(this);
            //Button Bild wird geladen
            buttonAutomaticWiring.Image = Images.batterieWR;
            // Kept true across UpdateMultiClusterBoxCombo so the automatic SelectedIndexChanged
            // events from rebinding are ignored; the handler only reacts once the flag is false
            // again.
            _comboEventsIgnored = true;

            _model = ModelClass.Instance.Clusterkonfiguration;
            this._presenter = ClustersPresenter;

            //configuriere Multicluster Box Combobox
            UpdateMultiClusterBoxCombo();

            // From here on, user selections in the combo update the model.
            _comboEventsIgnored = false;
        }
        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Wird ausgelöst, nachdem eine automatische Verschaltung übernommen wurde
        /// </summary>
        public event EventHandler AutomaticWiringFired;

        #endregion

        #region Klassenmethoden

        /// <summary>
        /// Multicluster Box Combobox wird neu initialisiert
        /// </summary>
        public void UpdateMultiClusterBoxCombo()
        {
            // The fallback below indexes element 0 only when the filtered list contains at least
            // one box.
            bool comboEventsWereIgnored = _comboEventsIgnored;
            _comboEventsIgnored = true;
            List<McBox> AvailableMCBoxes;
            AvailableMCBoxes = GetAvailableMCBoxInformation();
            this.cboMulticlusterbox.DataSource = AvailableMCBoxes;
            this.cboMulticlusterbox.DisplayMember = nameof(McBox.Name);
            //Setze Wert vom Model in Combo
            if (AvailableMCBoxes.Contains(_model.selectedMcBox))
                this.cboMulticlusterbox.SelectedIndex = AvailableMCBoxes.FindIndex(
                    b => b.Id == _model.selectedMcBox.Id);
            else if (AvailableMCBoxes.Count > 0)
            {
                // If the stored box is not allowed for the current grid, the first allowed box
                // replaces it in the model, not only in the combo.
                this.cboMulticlusterbox.SelectedIndex = 0;
                _model.selectedMcBox = AvailableMCBoxes[0];
            }
            _comboEventsIgnored = comboEventsWereIgnored;

        }
        #endregion

        #region ActionHandler

        /// <summary>
        /// Implementierung Klick Ereignis für automatische Verschaltung
        /// </summary>
        /// <param name="sender">Sender der Ereignisfeuers</param>
        /// <param name="e">Übermitteltes Ereignisargument</param>
        private void buttonAutomaticWiring_Click(object sender, EventArgs e)
        {
            // The dialog receives the current model; its result replaces the model only when it
            // closes with OK.
            var automatischeVerschaltungenDialog =
                new FormClusterkonfig(_presenter, ModelClass.Instance.Clusterkonfiguration) {
                };
            automatischeVerschaltungenDialog.ShowDialog();

            // On any result other than OK, the model stays untouched and only SendErrors runs.
            if (automatischeVerschaltungenDialog.DialogResult == DialogResult.OK) {

                //Battwechselrichter und Batterie Units Werte Zwischenspeichern
                var battWechselRichterUnitsValues =
                    ModelClass.Instance.Clusterkonfiguration.Clusters[0].BattWechselrichter.Parameter.Units;
                // Units are read from the first cluster before the model is replaced, then copied
                // onto every new cluster. This requires at least one cluster in the old
                // configuration.
                var batterieUnitsValues = ModelClass.Instance.Clusterkonfiguration.Clusters[0].Batterie.Parameter.Units;

                //Übernehme Änderungen ins Model
                ModelClass.Instance.Clusterkonfiguration = automatischeVerschaltungenDialog.Verschaltung;

                //Änderungen der Battwechselrichter Units, Batterie Units, bzw neue Komponenten werden in die SaveandLoad Datei eingetragen
                foreach (var cluster in ModelClass.Instance.Clusterkonfiguration.Clusters) {

                    //Battwechselrichter
                    //Units wird gesetzt
                    cluster.BattWechselrichter.Parameter.Units = battWechselRichterUnitsValues;
                    // Each inverter and battery is looked up by its ID and registered for the save
                    // file, so devices added by the wiring are stored with the project.
                    Guid id = cluster.BattWechselrichter.Parameter.ID;
                    Products_PVInvBidirectional batteryConverterEntry = new BatterieInvService().GetBatterieInverter(id);
                    Save.AddDbEntryToSaveXmlList(id, batteryConverterEntry);

                    //Batterie
                    //Units wird gesetzt
                    cluster.Batterie.Parameter.Units = batterieUnitsValues;
                    id = cluster.Batterie.Parameter.ID;
                    Products_PVBattery pvBatterie = new BatterieService().GetPVBatterie(id);
                    Save.AddDbEntryToSaveXmlList(id, pvBatterie);

                }

                //Event für Cluster verfeuern
                if (AutomaticWiringFired != null) {
                    AutomaticWiringFired(this, new EventArgs());
                }

            }

            // Runs whether or not the wiring was accepted.
            FehlerController.Instance.SendErrors();
        }

        /// <summary>
        /// Implementierung SelectedIndexChanged Ereignis der Multicluster Combobox.
        /// Setzt die ausgewählte Multicluster Box im Model
        /// </summary>
        /// <param name="sender">Sender des umgeleiteten SelectedIndexChanged Ereignisses</param>
        /// <param name="e">Übermitteltes Ereignisargument des umgeleiteten SelectedIndexChanged Ereignisses</param>
        private void cboMulticlusterbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue comes from the ValueMember set in InitializeComponent and must parse
            // as a Guid. The Id must exist in _model.McBoxes, otherwise FindIndex returns -1 and
            // the indexer throws.
            if (!_comboEventsIgnored && cboMulticlusterbox.SelectedItem != null) {
                //abhängig von der Selektion wird die ausgewählte Mulicluster Box im Model gesetzt
                int mCBoxIndex =
                    _model.McBoxes.FindIndex(
                        b => b.Id == new Guid(cboMulticlusterbox.SelectedValue.ToString()));
                _model.selectedMcBox = _model.McBoxes[mCBoxIndex];
                FehlerController.Instance.SendErrors();
            }
        }
        #endregion

        #region Private Mehtoden

        /// <summary>
        /// Liste von verfügbaren Multicluster Boxen
        /// </summary>
        /// <returns>Verfügbare Multicluster Boxen</returns>
        private List<McBox> GetAvailableMCBoxInformation()
        {
            // Allowed boxes depend on phase count, grid voltage and terminals needed, which is
            // three per cluster. For example, with a three-phase grid above 120 V: 1 cluster needs
            // 3 terminals, allowing none, 6, 12 and 36; 2 clusters need 6, allowing 6, 12 and 36;
            // 3 or 4 clusters allow 12 and 36; 5 or more allow only 36.
            double netzSpannung = ModelClass.Instance.KabelData.NetzSpannung.Value;

            var mCBoxes = new List<McBox>();

            //Prüft ob dreiphasig 
            bool isThreePhase = ModelClass.Instance.KabelData.IsDreiPhasig;

            //Alle MCBoxen
            foreach (McBox mcBox in _model.McBoxes) {
                //wenn nicht dreiphasig
                if (!isThreePhase) {
                    //dann nur MCBox in Liste, wenn MCBox -> Ohne MCBox
                    if (mcBox.Id == ClusterkonfigurationModel.OhneMcBox)
                        mCBoxes.Add(mcBox);
                }
                else //wenn dreiphasig
                {
                    //Wenn Netzwerkspannung > 120 V
                    if (netzSpannung > 120) {
                        //Wenn Anzahl der Klemmein unter oder gleich 3 ist
                        if (_model.Clusters.Count * 3 <= 3) {
                            //dann MCBox in Liste, falls MCBox->OhneMCBox
                            if (mcBox.Id == ClusterkonfigurationModel.OhneMcBox)
                                mCBoxes.Add(mcBox);
                        }
                        //Wenn Anzahl der Klemmein unter oder gleich 6 ist
                        if (_model.Clusters.Count * 3 <= 6) {
                            //dann MCBox in Liste, falls MCBox von MCBox6
                            if (mcBox.Id == ClusterkonfigurationModel.McBox6)
                                mCBoxes.Add(mcBox);
                        }
                        //Wenn Anzahl der Klemmein unter oder gleich 12 ist
                        if (_model.Clusters.Count * 3 <= 12) {
                            //dann MCBox in Liste, falls MCBox von MCBox12
                            if (mcBox.Id == ClusterkonfigurationModel.McBox12)
                                mCBoxes.Add(mcBox);
                        }
                        //dann MCBox in Liste, falls MCBox von MCBox36 -Keine Anzahl der Klemmen Prüfung da dies die letze Box ist
                        if (mcBox.Id == ClusterkonfigurationModel.McBox36)
                            mCBoxes.Add(mcBox);
                    }
                    else {
                        //Wenn Netzwerkspannung = 120 V
                        if (netzSpannung == 120) {
                            //Wenn Anzahl der Klemmein unter oder gleich 3 ist
                            if (_model.Clusters.Count * 3 <= 3) {
                                //dann MCBox in Liste, falls MCBox->OhneMCBox
                                if (mcBox.Id == ClusterkonfigurationModel.OhneMcBox)
                                    mCBoxes.Add(mcBox);
                            }

                            //dann MCBox in Liste, falls MCBox von MCBox12 -Keine Anzahl der Klemmen Prüfung da dies die letze Box ist
                            if (mcBox.Id == ClusterkonfigurationModel.McBox12)
                                mCBoxes.Add(mcBox);
                        }
                    }
                }
            }
            // The order follows _model.McBoxes. A three-phase grid below 120 V adds nothing and
            // returns an empty list. At exactly 120 V, one cluster allows none and 12, and more
            // clusters allow only 12. A single-phase grid allows only the entry without a box.
            return mCBoxes;
        }
        #endregion

        #region Designer

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen freigegeben werden sollen</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucClusterkonfiguration));
            this.panelMain = new Panel();
            this.cboMulticlusterbox = new ComboBox();
            this.mcBoxBindingSource = new BindingSource(this.components);
            this.label1 = new Label();
            this.label2 = new Label();
            this.buttonAutomaticWiring = new Button();
            this.panelMain.SuspendLayout();
            ((ISupportInitialize)(this.mcBoxBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            resources.ApplyResources(this.panelMain, StringTable.StringTable.GetString2(179926));
            this.panelMain.Controls.Add(this.cboMulticlusterbox);
            this.panelMain.Controls.Add(this.label1);
            this.panelMain.Controls.Add(this.label2);
            this.panelMain.Controls.Add(this.buttonAutomaticWiring);
            this.panelMain.Name = StringTable.StringTable.GetString2(179942);
            // 
            // cboMulticlusterbox
            // 
            this.cboMulticlusterbox.DataSource = this.mcBoxBindingSource;
            this.cboMulticlusterbox.DisplayMember = StringTable.StringTable.GetString2(179958);
            this.cboMulticlusterbox.FormattingEnabled = true;
            resources.ApplyResources(this.cboMulticlusterbox, StringTable.StringTable.GetString2(179970));
            this.cboMulticlusterbox.Name = StringTable.StringTable.GetString2(180016);
            this.cboMulticlusterbox.ValueMember = StringTable.StringTable.GetString2(180062);
            this.cboMulticlusterbox.SelectedIndexChanged += new EventHandler(this.cboMulticlusterbox_SelectedIndexChanged);
            // 
            // mcBoxBindingSource
            // 
            this.mcBoxBindingSource.DataSource = typeof(McBox);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, StringTable.StringTable.GetString2(180070));
            this.label1.Name = StringTable.StringTable.GetString2(180118);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, StringTable.StringTable.GetString2(180166));
            this.label2.Name = StringTable.StringTable.GetString2(180204);
            // 
            // buttonAutomaticWiring
            // 
            resources.ApplyResources(this.buttonAutomaticWiring, StringTable.StringTable.GetString2(180242));
            this.buttonAutomaticWiring.Name = StringTable.StringTable.GetString2(180274);
            this.buttonAutomaticWiring.UseVisualStyleBackColor = true;
            this.buttonAutomaticWiring.Click += new EventHandler(this.buttonAutomaticWiring_Click);
            // 
            // ucClusterkonfiguration
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(180306));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.panelMain);
            this.Name = StringTable.StringTable.GetString2(180320);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((ISupportInitialize)(this.mcBoxBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
