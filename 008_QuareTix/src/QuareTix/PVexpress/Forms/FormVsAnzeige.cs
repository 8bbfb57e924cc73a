/*
 * Shows two display settings, an entries-per-page count and a tolerance-range flag, in a modal
 * dialog. The caller sets the properties before showing the dialog and reads them afterwards. Each
 * setter updates both the backing field and its control. The fields take the control values only
 * in the OK handler, so after Cancel the getters return the values set beforehand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
namespace QuareTix.PVexpress.Forms
{
    public class FormVsAnzeige : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both fields are read by the getters and change only through the setters or the OK
        /// handler.
        /// </summary>
        private int anzahlProSeite_;
        private bool imToleranzbereich_;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonAbbrechen;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Panel panelInhalt;
        private System.Windows.Forms.Label labelAnzahl;
        private System.Windows.Forms.ComboBox comboBoxAnzahl;
        private System.Windows.Forms.CheckBox checkBoxImToleranzbereich;

        #region Komponenten
        public int AnzahlProSeite
        {
            get { return anzahlProSeite_; }
            set
            {
                anzahlProSeite_ = value;
                // The selection matches only a combo item whose text equals value.ToString(), for
                // example 20 selects the item "20".
                comboBoxAnzahl.SelectedItem = value.ToString();
            }
        }
        public bool ImToleranzbereich
        {
            get { return imToleranzbereich_; }
            set
            {
                imToleranzbereich_ = value;
                checkBoxImToleranzbereich.Checked = value;
            }
        }
        #endregion
        #region Methoden
        public FormVsAnzeige()
        {
            InitializeComponent();
            QuareTix.Common.GuiConfig.Instance.ConfigureControls(this);
        }
        #endregion
        private void EventhandlerOkClick(object sender, EventArgs e)
        {
            // Parses the selected item's text; with nothing selected, Convert.ToInt32(null) gives
            // 0.
            anzahlProSeite_ = Convert.ToInt32(comboBoxAnzahl.SelectedItem);
            imToleranzbereich_ = checkBoxImToleranzbereich.Checked;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVsAnzeige));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelInhalt = new System.Windows.Forms.Panel();
            this.checkBoxImToleranzbereich = new System.Windows.Forms.CheckBox();
            this.comboBoxAnzahl = new System.Windows.Forms.ComboBox();
            this.labelAnzahl = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelInhalt.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanelMain, StringTable.StringTable.GetString2(231016));
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelInhalt, 0, 0);
            this.tableLayoutPanelMain.Name = StringTable.StringTable.GetString2(231054);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonAbbrechen);
            this.panelButtons.Controls.Add(this.buttonOk);
            resources.ApplyResources(this.panelButtons, StringTable.StringTable.GetString2(231092));
            this.panelButtons.Name = StringTable.StringTable.GetString2(231118);
            // 
            // buttonAbbrechen
            // 
            resources.ApplyResources(this.buttonAbbrechen, StringTable.StringTable.GetString2(231144));
            this.buttonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAbbrechen.Name = StringTable.StringTable.GetString2(231172);
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, StringTable.StringTable.GetString2(231200));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = StringTable.StringTable.GetString2(231214);
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.EventhandlerOkClick);
            // 
            // panelInhalt
            // 
            this.panelInhalt.Controls.Add(this.checkBoxImToleranzbereich);
            this.panelInhalt.Controls.Add(this.comboBoxAnzahl);
            this.panelInhalt.Controls.Add(this.labelAnzahl);
            resources.ApplyResources(this.panelInhalt, StringTable.StringTable.GetString2(231228));
            this.panelInhalt.Name = StringTable.StringTable.GetString2(231256);
            // 
            // checkBoxImToleranzbereich
            // 
            resources.ApplyResources(this.checkBoxImToleranzbereich, StringTable.StringTable.GetString2(231284));
            this.checkBoxImToleranzbereich.Name = StringTable.StringTable.GetString2(231310);
            this.checkBoxImToleranzbereich.UseVisualStyleBackColor = true;
            // 
            // comboBoxAnzahl
            // 
            this.comboBoxAnzahl.FormattingEnabled = true;
            this.comboBoxAnzahl.Items.AddRange(new object[] {
                resources.GetString(StringTable.StringTable.GetString2(231336)),
                resources.GetString(StringTable.StringTable.GetString2(231370)),
                resources.GetString(StringTable.StringTable.GetString2(231406)),
                resources.GetString(StringTable.StringTable.GetString2(231442))});
            resources.ApplyResources(this.comboBoxAnzahl, StringTable.StringTable.GetString2(231478));
            this.comboBoxAnzahl.Name = StringTable.StringTable.GetString2(231500);
            // 
            // labelAnzahl
            // 
            resources.ApplyResources(this.labelAnzahl, StringTable.StringTable.GetString2(231522));
            this.labelAnzahl.Name = StringTable.StringTable.GetString2(231538);
            // 
            // FormVsAnzeige
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(231554));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.StringTable.GetString2(231568);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelInhalt.ResumeLayout(false);
            this.panelInhalt.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
