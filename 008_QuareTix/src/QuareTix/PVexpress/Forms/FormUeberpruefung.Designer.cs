namespace QuareTix.PVexpress.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FormUeberpruefung
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUeberpruefung));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.PBaPruefungPV = new System.Windows.Forms.PictureBox();
            this.PBaPruefungStrom = new System.Windows.Forms.PictureBox();
            this.PBaPruefungSpannung = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.L_PPruef = new System.Windows.Forms.Label();
            this.L_PNenn = new System.Windows.Forms.Label();
            this.L_SollP = new System.Windows.Forms.Label();
            this.OKpar = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.BadPar = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.GoodPar = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.L_cosPW = new System.Windows.Forms.Label();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.BGCollector_bar = new System.Windows.Forms.Label();
            this.BRLabel = new System.Windows.Forms.PictureBox();
            this.BGComponent_bar = new System.Windows.Forms.Label();
            this.BGComponent_B = new System.Windows.Forms.Label();
            this.ultraTabPageControl4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBaPruefungPV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBaPruefungStrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBaPruefungSpannung)).BeginInit();
            this.OKpar.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BRLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.PBaPruefungPV, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.PBaPruefungStrom, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.PBaPruefungSpannung, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label22, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label21, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label20, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.label18, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.label17, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.L_PPruef, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.L_PNenn, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.L_SollP, 2, 7);
            this.tableLayoutPanel2.Controls.Add(this.OKpar, 2, 9);
            this.tableLayoutPanel2.Controls.Add(this.label3, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.L_cosPW, 2, 8);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // PBaPruefungPV
            // 
            resources.ApplyResources(this.PBaPruefungPV, "PBaPruefungPV");
            this.PBaPruefungPV.Name = "PBaPruefungPV";
            this.PBaPruefungPV.TabStop = false;
            // 
            // PBaPruefungStrom
            // 
            resources.ApplyResources(this.PBaPruefungStrom, "PBaPruefungStrom");
            this.PBaPruefungStrom.Name = "PBaPruefungStrom";
            this.PBaPruefungStrom.TabStop = false;
            // 
            // PBaPruefungSpannung
            // 
            resources.ApplyResources(this.PBaPruefungSpannung, "PBaPruefungSpannung");
            this.PBaPruefungSpannung.Name = "PBaPruefungSpannung";
            this.PBaPruefungSpannung.TabStop = false;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // L_PPruef
            // 
            resources.ApplyResources(this.L_PPruef, "L_PPruef");
            this.L_PPruef.Name = "L_PPruef";
            // 
            // L_PNenn
            // 
            resources.ApplyResources(this.L_PNenn, "L_PNenn");
            this.L_PNenn.Name = "L_PNenn";
            // 
            // L_SollP
            // 
            resources.ApplyResources(this.L_SollP, "L_SollP");
            this.L_SollP.Name = "L_SollP";
            // 
            // OKpar
            // 
            resources.ApplyResources(this.OKpar, "OKpar");
            this.OKpar.BackColor = System.Drawing.Color.Transparent;
            this.OKpar.Controls.Add(this.panel4);
            this.OKpar.Controls.Add(this.label26);
            this.OKpar.Controls.Add(this.label23);
            this.OKpar.Controls.Add(this.BadPar);
            this.OKpar.Controls.Add(this.label19);
            this.OKpar.Controls.Add(this.label16);
            this.OKpar.Controls.Add(this.GoodPar);
            this.OKpar.Name = "OKpar";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // BadPar
            // 
            resources.ApplyResources(this.BadPar, "BadPar");
            this.BadPar.Name = "BadPar";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // GoodPar
            // 
            resources.ApplyResources(this.GoodPar, "GoodPar");
            this.GoodPar.Name = "GoodPar";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // L_cosPW
            // 
            resources.ApplyResources(this.L_cosPW, "L_cosPW");
            this.L_cosPW.Name = "L_cosPW";
            // 
            // ultraTabPageControl1
            // 
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // ultraTabPageControl5
            // 
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // ultraTabPageControl7
            // 
            resources.ApplyResources(this.ultraTabPageControl7, "ultraTabPageControl7");
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            // 
            // ultraTabPageControl3
            // 
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            // 
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // ultraTabPageControl6
            // 
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonHelp);
            this.panel2.Controls.Add(this.buttonExit);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Image = Images.help;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.Help);
            // 
            // buttonExit
            // 
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.Ok_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraTabControl1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl7);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.TabButtonStyle = (Infragistics.Win.UIElementButtonStyle)20;
            ultraTab1.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ((Infragistics.Win.UltraWinTabControl.UltraTab)(ultraTab1)).ForceApplyResources = "";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ((Infragistics.Win.UltraWinTabControl.UltraTab)(ultraTab2)).ForceApplyResources = "";
            ultraTab3.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ((Infragistics.Win.UltraWinTabControl.UltraTab)(ultraTab3)).ForceApplyResources = "";
            ultraTab4.TabPage = this.ultraTabPageControl7;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ((Infragistics.Win.UltraWinTabControl.UltraTab)(ultraTab4)).ForceApplyResources = "";
            ultraTab5.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ((Infragistics.Win.UltraWinTabControl.UltraTab)(ultraTab5)).ForceApplyResources = "";
            ultraTab6.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab6, "ultraTab6");
            ((Infragistics.Win.UltraWinTabControl.UltraTab)(ultraTab6)).ForceApplyResources = "";
            ultraTab7.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(ultraTab7, "ultraTab7");
            ((Infragistics.Win.UltraWinTabControl.UltraTab)(ultraTab7)).ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            this.ultraTabControl1.ViewStyle = (Infragistics.Win.UltraWinTabControl.ViewStyle)4;
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.BGCollector_bar, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.BRLabel, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.BGComponent_bar, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.BGComponent_B, 1, 2);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // BGCollector_bar
            // 
            resources.ApplyResources(this.BGCollector_bar, "BGCollector_bar");
            this.BGCollector_bar.Name = "BGCollector_bar";
            // 
            // BRLabel
            // 
            resources.ApplyResources(this.BRLabel, "BRLabel");
            this.BRLabel.Name = "BRLabel";
            this.BRLabel.TabStop = false;
            // 
            // BGComponent_bar
            // 
            resources.ApplyResources(this.BGComponent_bar, "BGComponent_bar");
            this.BGComponent_bar.Name = "BGComponent_bar";
            // 
            // BGComponent_B
            // 
            resources.ApplyResources(this.BGComponent_B, "BGComponent_B");
            this.BGComponent_B.Name = "BGComponent_B";
            // 
            // FormUeberpruefung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUeberpruefung";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBaPruefungPV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBaPruefungStrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBaPruefungSpannung)).EndInit();
            this.OKpar.ResumeLayout(false);
            this.OKpar.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BRLabel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel OKpar;
        private System.Windows.Forms.Panel BadPar;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel GoodPar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label L_cosPW;
        private System.Windows.Forms.PictureBox PBaPruefungSpannung;
        private System.Windows.Forms.Label L_SollP;
        private System.Windows.Forms.Label L_PNenn;
        private System.Windows.Forms.Label L_PPruef;
        private System.Windows.Forms.PictureBox PBaPruefungPV;
        private System.Windows.Forms.Label BGCollector_bar;
        private System.Windows.Forms.PictureBox BRLabel;
        private System.Windows.Forms.Label BGComponent_bar;
        private System.Windows.Forms.Label BGComponent_B;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private System.Windows.Forms.PictureBox PBaPruefungStrom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonExit;
    }
}
