/*
 * Edits the interconnection criteria held in
 * ModelClass.Instance.InverterData.Verschaltungskriterien through a fixed dialog. The constructor
 * builds the controls and then copies the model's values into them. Only the OK handler writes
 * control states back into that shared model object, and Cancel closes without storing. The two
 * global buttons swap values with separate storage through fresh criteria objects: loading updates
 * only the controls until OK, and setting exports the current control states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuareTix.PVexpress.Deklarationen;
namespace QuareTix.PVexpress.Forms
{
    public class FormVKedit : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonAbbrechen;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Panel panelInhalt;
        private System.Windows.Forms.GroupBox groupBoxKriterien;
        /// <summary>
        /// A checkbox outside the radio pair, so its state is independent; it maps straight to
        /// IsFreeMPP.
        /// </summary>
        private System.Windows.Forms.CheckBox rb_freeMPP;
        private System.Windows.Forms.ComboBox comboBoxTypenanzahl;
        private System.Windows.Forms.Label labelTypenanzahl;
        private System.Windows.Forms.RadioButton rb_sameManufacturer;
        private System.Windows.Forms.RadioButton rb_maxBelegen;
        private System.Windows.Forms.Button buttonGlobalSetzen;
        private System.Windows.Forms.Button buttonGlobalLaden;

        #region Methoden
        public FormVKedit()
        {
            // Must run first, because loadValues selects among the combo items created here.
            InitializeComponent();
            QuareTix.Common.GuiConfig.Instance.ConfigureControls(this);
            loadValues(ModelClass.Instance.InverterData.Verschaltungskriterien);
        }
        private void loadValues(VerschaltungsKriterien verschKrit)
        {
            rb_freeMPP.Checked = verschKrit.IsFreeMPP;
            rb_maxBelegen.Checked = verschKrit.IsMaxBelegen;
            // Both radio buttons are derived from IsMaxBelegen, so exactly one of them ends up
            // checked.
            rb_sameManufacturer.Checked = !verschKrit.IsMaxBelegen;
            // Items are compared as integers against AnzahlWRTypen.Value; if none matches, the
            // previous selection stays.
            foreach (var item in comboBoxTypenanzahl.Items)
            {
                if (Convert.ToInt32(item) == verschKrit.AnzahlWRTypen.Value)
                {
                    comboBoxTypenanzahl.SelectedItem = item;
                    break;
                }
            }
        }

        private void storeValues(VerschaltungsKriterien verschKrit)
        {
            verschKrit.IsFreeMPP = this.rb_freeMPP.Checked;
            verschKrit.IsMaxBelegen = this.rb_maxBelegen.Checked;
            // With no item selected, SelectedItem is null and Convert.ToInt32 returns 0.
            verschKrit.AnzahlWRTypen.Value = Convert.ToInt32(comboBoxTypenanzahl.SelectedItem);
        }
        private void EventhandlerOkClick(object sender, EventArgs e)
        {
            // Writes into the shared model instance; the OK button's DialogResult then closes the
            // dialog.
            storeValues(ModelClass.Instance.InverterData.Verschaltungskriterien);
        }
        private void EventhandlerGlobalClick(object sender, EventArgs e)
        {
            // A fresh object keeps the loaded values out of the model; they reach it only if OK is
            // pressed later.
            VerschaltungsKriterien krit = new VerschaltungsKriterien();
            PvProjectLoading.ModelLoader.LoadInterconnectionCriteria(krit);
            loadValues(krit);
        }
        private void EventhandlerGlobalSetClick(object sender, EventArgs e)
        {
            VerschaltungsKriterien krit = new VerschaltungsKriterien();
            // Exports what the controls currently show, which may differ from the model if OK has
            // not been pressed.
            storeValues(krit);
            ModelPersistence.ProjectExporter.ExportWiringCriteria(krit);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVKedit));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonGlobalSetzen = new System.Windows.Forms.Button();
            this.buttonGlobalLaden = new System.Windows.Forms.Button();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelInhalt = new System.Windows.Forms.Panel();
            this.comboBoxTypenanzahl = new System.Windows.Forms.ComboBox();
            this.labelTypenanzahl = new System.Windows.Forms.Label();
            this.groupBoxKriterien = new System.Windows.Forms.GroupBox();
            this.rb_sameManufacturer = new System.Windows.Forms.RadioButton();
            this.rb_maxBelegen = new System.Windows.Forms.RadioButton();
            this.rb_freeMPP = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelInhalt.SuspendLayout();
            this.groupBoxKriterien.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelMain, StringTable.StringTable.GetString2(231598));
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelInhalt, 0, 0);
            this.tableLayoutPanelMain.Name = StringTable.StringTable.GetString2(231636);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonGlobalSetzen);
            this.panelButtons.Controls.Add(this.buttonGlobalLaden);
            this.panelButtons.Controls.Add(this.buttonAbbrechen);
            this.panelButtons.Controls.Add(this.buttonOk);
            resources.ApplyResources(this.panelButtons, StringTable.StringTable.GetString2(231674));
            this.panelButtons.Name = StringTable.StringTable.GetString2(231700);
            // 
            // buttonGlobalSetzen
            // 
            resources.ApplyResources(this.buttonGlobalSetzen, StringTable.StringTable.GetString2(231726));
            this.buttonGlobalSetzen.Name = StringTable.StringTable.GetString2(231744);
            this.buttonGlobalSetzen.UseVisualStyleBackColor = true;
            this.buttonGlobalSetzen.Click += new System.EventHandler(this.EventhandlerGlobalSetClick);
            // 
            // buttonGlobalLaden
            // 
            resources.ApplyResources(this.buttonGlobalLaden, StringTable.StringTable.GetString2(231762));
            this.buttonGlobalLaden.Name = StringTable.StringTable.GetString2(231780);
            this.buttonGlobalLaden.UseVisualStyleBackColor = true;
            this.buttonGlobalLaden.Click += new System.EventHandler(this.EventhandlerGlobalClick);
            // 
            // buttonAbbrechen
            // 
            resources.ApplyResources(this.buttonAbbrechen, StringTable.StringTable.GetString2(231798));
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbbrechen.Name = StringTable.StringTable.GetString2(231826);
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, StringTable.StringTable.GetString2(231854));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = StringTable.StringTable.GetString2(231868);
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.EventhandlerOkClick);
            // 
            // panelInhalt
            // 
            this.panelInhalt.Controls.Add(this.comboBoxTypenanzahl);
            this.panelInhalt.Controls.Add(this.labelTypenanzahl);
            this.panelInhalt.Controls.Add(this.groupBoxKriterien);
            resources.ApplyResources(this.panelInhalt, StringTable.StringTable.GetString2(231882));
            this.panelInhalt.Name = StringTable.StringTable.GetString2(231910);
            // 
            // comboBoxTypenanzahl
            // 
            this.comboBoxTypenanzahl.FormattingEnabled = true;
            this.comboBoxTypenanzahl.Items.AddRange(new object[] {
                resources.GetString(StringTable.StringTable.GetString2(231938)),
                resources.GetString(StringTable.StringTable.GetString2(231974)),
                resources.GetString(StringTable.StringTable.GetString2(232012))});
            resources.ApplyResources(this.comboBoxTypenanzahl, StringTable.StringTable.GetString2(232050));
            this.comboBoxTypenanzahl.Name = StringTable.StringTable.GetString2(232074);
            // 
            // labelTypenanzahl
            // 
            resources.ApplyResources(this.labelTypenanzahl, StringTable.StringTable.GetString2(232098));
            this.labelTypenanzahl.Name = StringTable.StringTable.GetString2(232114);
            // 
            // groupBoxKriterien
            // 
            this.groupBoxKriterien.Controls.Add(this.rb_sameManufacturer);
            this.groupBoxKriterien.Controls.Add(this.rb_maxBelegen);
            this.groupBoxKriterien.Controls.Add(this.rb_freeMPP);
            resources.ApplyResources(this.groupBoxKriterien, StringTable.StringTable.GetString2(232130));
            this.groupBoxKriterien.Name = StringTable.StringTable.GetString2(232152);
            this.groupBoxKriterien.TabStop = false;
            // 
            // rb_sameManufacturer
            // 
            resources.ApplyResources(this.rb_sameManufacturer, StringTable.StringTable.GetString2(232174));
            this.rb_sameManufacturer.Name = StringTable.StringTable.GetString2(232214);
            this.rb_sameManufacturer.TabStop = true;
            this.rb_sameManufacturer.UseVisualStyleBackColor = true;
            // 
            // rb_maxBelegen
            // 
            resources.ApplyResources(this.rb_maxBelegen, StringTable.StringTable.GetString2(232254));
            this.rb_maxBelegen.Name = StringTable.StringTable.GetString2(232284);
            this.rb_maxBelegen.TabStop = true;
            this.rb_maxBelegen.UseVisualStyleBackColor = true;
            // 
            // rb_freeMPP
            // 
            resources.ApplyResources(this.rb_freeMPP, StringTable.StringTable.GetString2(232314));
            this.rb_freeMPP.Name = StringTable.StringTable.GetString2(232338);
            this.rb_freeMPP.UseVisualStyleBackColor = true;
            // 
            // FormVKedit
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(232362));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.StringTable.GetString2(232376);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelInhalt.ResumeLayout(false);
            this.panelInhalt.PerformLayout();
            this.groupBoxKriterien.ResumeLayout(false);
            this.groupBoxKriterien.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
