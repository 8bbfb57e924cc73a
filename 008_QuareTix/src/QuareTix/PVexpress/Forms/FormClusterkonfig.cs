/*
 * Runs a two-step dialog: the user first picks a battery inverter configuration, then a battery
 * configuration, and the ucSchatten_und_Modul panel shows one selector control at a time.
 * ucSchatten_und_Modul_Resize shows step one and ZurueckB_Click shows step two. The header
 * buttons, the selectors' callbacks and the Weiter button all lead into these two methods, and
 * AktivateTabByTag marks the matching header button. WeiterB_Click ends the dialog by passing the
 * original and the selected configuration to the presenter.
 */
namespace QuareTix.PVexpress.Forms {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Linq;
    using System.IO;

    using Infragistics.Win.Misc;
    using QuareTix.Source.Deklarationen.Entities;
    using QuareTix.MainPages.UserControls;
    using QuareTix.PVexpress.Deklarationen;
    using QuareTix.Common;
    using QuareTix.PVSOL.Configuration;
    using BatteryInverterWiring;

    public class FormClusterkonfig : Form {

        /// <summary>
        /// Always the object passed to the constructor, even if Verschaltung is reassigned later.
        /// </summary>
        readonly ClusterkonfigurationModel oldConfiguration;
        readonly IClustersPresenter clustersPresenter;


        readonly ucBatteriewechselrichterAuswahl batterieInverterSelector;
        /// <summary>
        /// Null until ZurueckB_Click first runs with an inverter configuration selected. It is kept
        /// between visits.
        /// </summary>
        ucBatterieAuswahl batterieSelector;


        /// <summary>
        /// Owns the tooltip, so Dispose releases the tooltip too.
        /// </summary>
        IContainer components = null;

		private System.Windows.Forms.TableLayoutPanel HauptTable;
        private System.Windows.Forms.Panel Unten;
        private System.Windows.Forms.Button Hilfe;
        private System.Windows.Forms.Button WeiterA;
        private System.Windows.Forms.TableLayoutPanel HauptTable1;
        private System.Windows.Forms.Panel ucSchatten_und_Modul;
        private System.Windows.Forms.Button Weiter;
        private System.Windows.Forms.Panel Panel1;
        private Infragistics.Win.Misc.UltraButton WeiterB;
        private Infragistics.Win.Misc.UltraButton ZurueckB;
        private Infragistics.Win.Misc.UltraButton ZurueckA;
        private Infragistics.Win.Misc.UltraButton WeiterA1;
        private System.Windows.Forms.ToolTip _toolTip80;
        private ClusterkonfigurationModel pVVerschaltung;
        private bool visibleToleranz;

        public FormClusterkonfig(IClustersPresenter clustersPresenter, ClusterkonfigurationModel aVerschaltung) {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            this.clustersPresenter = clustersPresenter;

            Verschaltung = aVerschaltung;
            oldConfiguration = aVerschaltung;

            this.VisibleToleranz = IniObj.Instance.IsToleranz;

            // Lets the form's KeyUp handler see keys before the focused child does, so they can be
            // forwarded to the visible selector.
            KeyPreview = true;
            foreach (var item in GuiConfig.GetAllControls(Panel1).OfType<UltraButton>())
                item.Height = 50;

            InitButtonImage(ZurueckB, ConfigInfo.ImageBatterieInvConfigPath);
            InitButtonImage(WeiterB, ConfigInfo.ImageBatterieConfigPath);

            Weiter.Enabled = false;

            // Both callbacks lead back into this form: GoToNextPage opens step two and
            // FoundElements enables Weiter.
            batterieInverterSelector = new ucBatteriewechselrichterAuswahl(new BatteryInvConfigurator()) {
                GoToNextPage = WeiterA_Click,
                FoundElements = ucBatterieAuswahl1_FoundElements
            };

            // Shows step one. It must come after the inverter selector exists because it reads its
            // selection state.
            ucSchatten_und_Modul_Resize(null, null);
        }

        public ClusterkonfigurationModel Verschaltung {
            get { return pVVerschaltung; }
            set { pVVerschaltung = value; }
        }

        public bool VisibleToleranz {
            get { return visibleToleranz; }
            set { visibleToleranz = value; }
        }

        /// <summary>
        /// Given to the battery selector as CloseDialog. Step two is showing then, so WeiterB_Click
        /// takes its finishing branch.
        /// </summary>
        void DialogClosing() {
            this.WeiterB_Click(null, null);
        }

        void ucBatterieAuswahl1_FoundElements() {
            Weiter.Enabled = true;
        }

        /// <summary>
        /// F1 and the Hilfe button open the same help topic.
        /// </summary>
        private void FormClusterkonfig_HelpRequested(object sender, HelpEventArgs hlpevent) {
            new ConfigController().ShowHelp(HelpIDs.BatterieInvKonfigurationWaehlen);
        }

        void WeiterA_Click() {
            ZurueckB_Click(null, null);
        }

        /// <summary>
        /// Highlights each header button whose Tag equals r by showing its pressed image, and turns
        /// off any earlier highlight. While a button is highlighted, ImageBackgroundDisabled holds
        /// its normal image. ZurueckA and WeiterB both carry the tag WEITERB, so that tag
        /// highlights both.
        /// </summary>
        void AktivateTabByTag(string r) {
            foreach (var item in Panel1.Controls.OfType<UltraButton>()) {
                // The restore runs before the tag test. A button that stays active is reset first,
                // so it never stores its pressed image as its normal one.
                if (item.Appearance.ImageBackgroundDisabled != null) {
                    item.Appearance.Image = item.Appearance.ImageBackgroundDisabled;
                    item.Appearance.ImageBackgroundDisabled = null;
                    item.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
                }
                if (!item.Tag.ToString().Equals(r))
                    continue;
                item.Appearance.ImageBackgroundDisabled = (Image)item.Appearance.Image;
                item.Appearance.Image = item.PressedAppearance.Image;
                item.UseHotTracking = Infragistics.Win.DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// Loads the normal image from r and, where the files exist, hover and pressed images with
        /// h or c inserted before the extension: for wr.png it tries wr.png, wrh.png and wrc.png. A
        /// missing file leaves that image unchanged.
        /// </summary>
        void InitButtonImage(UltraButtonBase button, string r) {
            FileInfo fileInfo = new FileInfo(r);
            string extension = fileInfo.Extension;
            bool imageExists = System.IO.File.Exists(r);
            if (imageExists) {
                button.Appearance.Image = new Bitmap(r);
            }
            string text = r.Replace(extension, "h" + extension);
            imageExists = System.IO.File.Exists(text);
            if (imageExists) {
                button.HotTrackAppearance.Image = new Bitmap(text);
            }
            text = r.Replace(extension, "c" + extension);
            imageExists = System.IO.File.Exists(text);
            if (imageExists) {
                button.PressedAppearance.Image = new Bitmap(text);
            }
        }

        private void ucSchatten_und_Modul_ClosePopups(object sender, KeyEventArgs e) {
            // The control hosted in the panel decides which step gets the key; the battery
            // selector only exists once step two has been opened.
            if (ucSchatten_und_Modul.Controls[0] == batterieSelector) {
                batterieSelector.VerschaltungsAuswahlKeyUp(e);
            } else {
                batterieInverterSelector.VerschaltungsAuswahlKeyUp(e);
            }
        }

        void ucBatterieInverterAuswahl_InvSelectionFinished(object sender, EventArgs e) {
            ZurueckB_Click(null, null);
        }

        /// <summary>
        /// Handles Weiter clicks and, through DialogClosing, the battery selector's close request.
        /// On step one it only moves to step two and leaves Weiter disabled until the battery
        /// selector calls FoundElements.
        /// </summary>
        private void WeiterB_Click(object sender, EventArgs e) {
            if (ucSchatten_und_Modul.Controls[0] == batterieInverterSelector) {
                ZurueckB_Click(null, null);
                Weiter.Enabled = false;
                return;
            }

            // Without a chosen battery configuration, nothing happens and the dialog stays open.
            if (!batterieSelector.ConfigSelected)
                return;

            // The presenter receives the configuration the form was opened with and the new one.
            // The form itself never replaces Verschaltung.
            clustersPresenter.LeaveDialog(oldConfiguration, batterieSelector.SelectedConfig);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void HilfeA_Click(object sender, EventArgs e) {
            this.BringToFront();
            new ConfigController().ShowHelp(HelpIDs.BatterieInvKonfigurationWaehlen);
        }


        void ZurueckA_Click(object sender, EventArgs e) {
            ucSchatten_und_Modul_Resize(null, null);
        }

        /// <summary>
        /// Opens step two only when the inverter selector has a selection; otherwise nothing
        /// happens. It handles WeiterB clicks and is also reached from ZurueckA and from
        /// GoToNextPage.
        /// </summary>
        void ZurueckB_Click(object sender, EventArgs e) {
            if (batterieInverterSelector.InverterConfigSelected) {
                if (batterieSelector != null) {
                    Weiter.Enabled = batterieSelector.ConfigSelected;
                    // The existing selector is kept only if the inverter choice matches the one it
                    // was built for, judged by the count and the first entry's WRType name. Going
                    // from two configurations to three, for example, rebuilds it and drops the
                    // earlier battery choice.
                    if (batterieInverterSelector.SelectedInvConfig.Count != batterieSelector.inverterConfig.Count || 
                        batterieInverterSelector.SelectedInvConfig.First().WRType.Name != batterieSelector.inverterConfig.First().WRType.Name) {

                        batterieSelector = new ucBatterieAuswahl(new BatteryInvConfigurator(), batterieInverterSelector.SelectedInvConfig, Verschaltung);

                        Weiter.Enabled = false;
                    }
                } else {
                    batterieSelector = new ucBatterieAuswahl(new BatteryInvConfigurator(), batterieInverterSelector.SelectedInvConfig, Verschaltung);

                    Weiter.Enabled = false;
                }
                // Set again on every visit because a newly built selector has no callback yet.
                batterieSelector.FoundElements = ucBatterieAuswahl1_FoundElements;
                ucSchatten_und_Modul.Controls.Clear();
                ucSchatten_und_Modul.Controls.Add(batterieSelector);
                WeiterA1.Enabled = true;
                ZurueckA.Enabled = false;
                AktivateTabByTag("WEITERB");
                Weiter.Text = "Zurück zur Batteriecluster-Auswahl";
                batterieSelector.CloseDialog = () => DialogClosing();
            }
        }

        /// <summary>
        /// Shows step one. It is ZurueckB's Click handler and is also called from the constructor
        /// and from ZurueckA_Click. Weiter mirrors the inverter selection, so an earlier choice
        /// stays usable.
        /// </summary>
        void ucSchatten_und_Modul_Resize(object sender, EventArgs e) {
            Weiter.Enabled = batterieInverterSelector.InverterConfigSelected;
            ucSchatten_und_Modul.Controls.Clear();
            ucSchatten_und_Modul.Controls.Add(batterieInverterSelector);
            WeiterA1.Enabled = false;
            ZurueckA.Enabled = true;
            AktivateTabByTag("ZURUECK");
            Weiter.Text = "Zurück zur Batteriecluster-Auswahl";
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormClusterkonfig)); Infragistics.Win.Appearance ultraButton16_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButton16_HotTrackAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButton16_PressedAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButton17_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButton17_HotTrackAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButton17_PressedAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButton12_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButton12_HotTrackAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButton12_PressedAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButton13_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButton13_HotTrackAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraButton13_PressedAppearance = new Infragistics.Win.Appearance();
            HauptTable = new System.Windows.Forms.TableLayoutPanel();
            Unten = new System.Windows.Forms.Panel();
            Hilfe = new System.Windows.Forms.Button();
            WeiterA = new System.Windows.Forms.Button();
            Weiter = new System.Windows.Forms.Button();
            HauptTable1 = new System.Windows.Forms.TableLayoutPanel();
            ucSchatten_und_Modul = new System.Windows.Forms.Panel();
            Panel1 = new System.Windows.Forms.Panel();
            WeiterB = new Infragistics.Win.Misc.UltraButton();
            ZurueckB = new Infragistics.Win.Misc.UltraButton();
            ZurueckA = new Infragistics.Win.Misc.UltraButton();
            WeiterA1 = new Infragistics.Win.Misc.UltraButton();
            _toolTip80 = new System.Windows.Forms.ToolTip(components);
            HauptTable.SuspendLayout();
            Unten.SuspendLayout();
            HauptTable1.SuspendLayout();
            Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // HauptTable
            // 
            HauptTable.AllowDrop = true;
            HauptTable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(HauptTable, "HauptTable");
            HauptTable.Controls.Add(Unten, 0, 1);
            HauptTable.Controls.Add(HauptTable1, 0, 0);
            HauptTable.Name = "HauptTable";
            // 
            // Unten
            // 
            Unten.Controls.Add(Hilfe);
            Unten.Controls.Add(WeiterA);
            Unten.Controls.Add(Weiter);
            resources.ApplyResources(Unten, "Unten");
            Unten.Name = "Unten";
            // 
            // Hilfe
            // 
            resources.ApplyResources(Hilfe, "Hilfe");
            Hilfe.Image = global::QuareTix.Images.help;
            Hilfe.Name = "Hilfe";
            Hilfe.UseVisualStyleBackColor = true;
            Hilfe.Click += new System.EventHandler(this.HilfeA_Click);
            // 
            // WeiterA
            // 
            resources.ApplyResources(WeiterA, "WeiterA");
            WeiterA.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            WeiterA.Name = "WeiterA";
            WeiterA.UseVisualStyleBackColor = true;
            // 
            // Weiter
            // 
            resources.ApplyResources(Weiter, "Weiter");
            Weiter.Name = "Weiter";
            Weiter.UseVisualStyleBackColor = true;
            Weiter.Click += new System.EventHandler(this.WeiterB_Click);
            // 
            // HauptTable1
            // 
            resources.ApplyResources(HauptTable1, "HauptTable1");
            HauptTable1.Controls.Add(ucSchatten_und_Modul, 0, 0);
            HauptTable1.Name = "HauptTable1";
            // 
            // ucSchatten_und_Modul
            // 
            ucSchatten_und_Modul.CausesValidation = false;
            resources.ApplyResources(ucSchatten_und_Modul, "ucSchatten_und_Modul");
            ucSchatten_und_Modul.Name = "ucSchatten_und_Modul";
            // 
            // Panel1
            // 
            Panel1.BackgroundImage = global::QuareTix.Images.HeaderImage;
            Panel1.Controls.Add(WeiterB);
            Panel1.Controls.Add(ZurueckB);
            Panel1.Controls.Add(ZurueckA);
            Panel1.Controls.Add(WeiterA1);

            resources.ApplyResources(Panel1, "Panel1");
            Panel1.Name = "Panel1";
            ultraButton16_Appearance.BackColor = System.Drawing.Color.Transparent;
            ultraButton16_Appearance.BackColor2 = System.Drawing.Color.Transparent;
            ultraButton16_Appearance.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            ultraButton16_Appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            WeiterB.Appearance = ultraButton16_Appearance;
            WeiterB.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            WeiterB.Cursor = System.Windows.Forms.Cursors.Hand;
            ultraButton16_HotTrackAppearance.BorderColor = System.Drawing.Color.Transparent; 
            WeiterB.HotTrackAppearance = ultraButton16_HotTrackAppearance;
            WeiterB.ImageSize = new System.Drawing.Size(41, 41);
            resources.ApplyResources(WeiterB, "WeiterB");
            WeiterB.Name = "WeiterB";
            ultraButton16_PressedAppearance.BorderColor = System.Drawing.Color.Transparent;
            WeiterB.PressedAppearance = ultraButton16_PressedAppearance;
            WeiterB.ShowFocusRect = false;
            WeiterB.ShowOutline = false;
            WeiterB.Tag = "WEITERB";
            _toolTip80.SetToolTip(WeiterB, resources.GetString("WeiterB.ToolTip81"));
            WeiterB.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            WeiterB.Click += new EventHandler(ZurueckB_Click);
            ultraButton17_Appearance.BackColor = System.Drawing.Color.Transparent;
            ultraButton17_Appearance.BackColor2 = System.Drawing.Color.Transparent;
            ultraButton17_Appearance.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            ultraButton17_Appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            ZurueckB.Appearance = ultraButton17_Appearance;
            ZurueckB.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            ZurueckB.Cursor = System.Windows.Forms.Cursors.Hand;
            ultraButton17_HotTrackAppearance.BorderColor = System.Drawing.Color.Transparent; 
            ZurueckB.HotTrackAppearance = ultraButton17_HotTrackAppearance;
            ZurueckB.ImageSize = new System.Drawing.Size(41, 41);
            resources.ApplyResources(ZurueckB, "ZurueckB");
            ZurueckB.Name = "ZurueckB";
            ultraButton17_PressedAppearance.BorderColor = System.Drawing.Color.Transparent;
            ZurueckB.PressedAppearance = ultraButton17_PressedAppearance;
            ZurueckB.ShowFocusRect = false;
            ZurueckB.ShowOutline = false;
            ZurueckB.Tag = "ZURUECK";
            _toolTip80.SetToolTip(ZurueckB, resources.GetString("ZurueckB.ToolTip81"));
            ZurueckB.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            ZurueckB.Click += new EventHandler(ucSchatten_und_Modul_Resize);
            ultraButton12_Appearance.BackColor = System.Drawing.Color.Transparent;
            ultraButton12_Appearance.Image = global::QuareTix.Images.weiter;
            ultraButton12_Appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            ZurueckA.Appearance = ultraButton12_Appearance;
            ZurueckA.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            ZurueckA.Cursor = System.Windows.Forms.Cursors.Hand;
            ultraButton12_HotTrackAppearance.BorderColor = System.Drawing.Color.Transparent;
            ultraButton12_HotTrackAppearance.Image = global::QuareTix.Images.weiter_ro;
            ZurueckA.HotTrackAppearance = ultraButton12_HotTrackAppearance;
            ZurueckA.ImageSize = new System.Drawing.Size(23, 23);
            resources.ApplyResources(ZurueckA, "ZurueckA");
            ZurueckA.Name = "ZurueckA";
            ultraButton12_PressedAppearance.BorderColor = System.Drawing.Color.Transparent;
            ultraButton12_PressedAppearance.Image = global::QuareTix.Images.weiter_ch;
            ZurueckA.PressedAppearance = ultraButton12_PressedAppearance;
            ZurueckA.ShowFocusRect = false;
            ZurueckA.ShowOutline = false;
            ZurueckA.Tag = "WEITERB";
            _toolTip80.SetToolTip(ZurueckA, resources.GetString("ZurueckA.ToolTip"));
            ZurueckA.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            ZurueckA.Click += new EventHandler(ucBatterieInverterAuswahl_InvSelectionFinished);
            ultraButton13_Appearance.BackColor = System.Drawing.Color.Transparent;
            ultraButton13_Appearance.BackColor2 = System.Drawing.Color.Transparent;
            ultraButton13_Appearance.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            ultraButton13_Appearance.Image = global::QuareTix.Images.zurueck;
            ultraButton13_Appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            WeiterA1.Appearance = ultraButton13_Appearance;
            WeiterA1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            WeiterA1.Cursor = System.Windows.Forms.Cursors.Hand;
            ultraButton13_HotTrackAppearance.BorderColor = System.Drawing.Color.Transparent;
            ultraButton13_HotTrackAppearance.Image = global::QuareTix.Images.zurueck_ro;
            WeiterA1.HotTrackAppearance = ultraButton13_HotTrackAppearance;
            WeiterA1.ImageSize = new System.Drawing.Size(23, 23);
            resources.ApplyResources(WeiterA1, "WeiterA1");
            WeiterA1.Name = "WeiterA1";
            ultraButton13_PressedAppearance.BorderColor = System.Drawing.Color.Transparent;
            ultraButton13_PressedAppearance.Image = global::QuareTix.Images.zurueck_ch;
            WeiterA1.PressedAppearance = ultraButton13_PressedAppearance;
            WeiterA1.ShowFocusRect = false;
            WeiterA1.ShowOutline = false;
            WeiterA1.Tag = "WEITERA";
            _toolTip80.SetToolTip(WeiterA1, resources.GetString("WeiterA1.ToolTip81"));
            WeiterA1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            WeiterA1.Click += new EventHandler(ZurueckA_Click);
            // 
            // FormClusterkonfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(HauptTable);
            this.Controls.Add(Panel1);
            this.Name = "FormClusterkonfig";
            this.ShowIcon = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormClusterkonfig_HelpRequested);
            this.KeyUp += new KeyEventHandler(ucSchatten_und_Modul_ClosePopups);
            HauptTable.ResumeLayout(false);
            Unten.ResumeLayout(false);
            HauptTable1.ResumeLayout(false);
            Panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
