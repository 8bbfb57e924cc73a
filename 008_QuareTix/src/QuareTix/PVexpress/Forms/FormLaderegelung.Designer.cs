namespace QuareTix.PVexpress.Forms
{
    partial class FormLaderegelung
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLaderegelung));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonStandard = new System.Windows.Forms.Button();
            this.buttonUpdateValues = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.P3 = new System.Windows.Forms.CheckBox();
            this.U_Lade_3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.U_Lade_2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.U_Lade = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.U_Lade_1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.CheckBox();
            this.P22 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Zyklus_2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.Zyklus_3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label20 = new System.Windows.Forms.Label();
            this.T_Lade_1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.T_Lade_2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.T_Lade_3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.I_Lade_max = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.P33 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.U_Lade_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.U_Lade_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.U_Lade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.U_Lade_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Zyklus_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Zyklus_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_Lade_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_Lade_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_Lade_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.I_Lade_max)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonStandard);
            this.panel1.Controls.Add(this.buttonUpdateValues);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Image = Images.help;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.OnHelpButtonClick);
            // 
            // buttonStandard
            // 
            resources.ApplyResources(this.buttonStandard, "buttonStandard");
            this.buttonStandard.Name = "buttonStandard";
            this.buttonStandard.UseVisualStyleBackColor = true;
            this.buttonStandard.Click += new System.EventHandler(this.OnStandardButtonClick);
            // 
            // buttonUpdateValues
            // 
            resources.ApplyResources(this.buttonUpdateValues, "buttonUpdateValues");
            this.buttonUpdateValues.Name = "buttonUpdateValues";
            this.buttonUpdateValues.UseVisualStyleBackColor = true;
            this.buttonUpdateValues.Click += new System.EventHandler(this.OnUpdateValuesButtonClick);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOKButtonClick);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.P3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.U_Lade_3, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.label29, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.label28, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.U_Lade_2, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.U_Lade, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.U_Lade_1, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.label27, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.label26, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.P2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.P22, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label5, 5, 4);
            this.tableLayoutPanel2.Controls.Add(this.Zyklus_2, 5, 7);
            this.tableLayoutPanel2.Controls.Add(this.Zyklus_3, 5, 8);
            this.tableLayoutPanel2.Controls.Add(this.label20, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.T_Lade_1, 3, 6);
            this.tableLayoutPanel2.Controls.Add(this.T_Lade_2, 3, 7);
            this.tableLayoutPanel2.Controls.Add(this.T_Lade_3, 3, 8);
            this.tableLayoutPanel2.Controls.Add(this.label30, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.label36, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.label37, 2, 7);
            this.tableLayoutPanel2.Controls.Add(this.label38, 2, 8);
            this.tableLayoutPanel2.Controls.Add(this.label42, 4, 6);
            this.tableLayoutPanel2.Controls.Add(this.label53, 4, 7);
            this.tableLayoutPanel2.Controls.Add(this.label54, 4, 8);
            this.tableLayoutPanel2.Controls.Add(this.label55, 6, 7);
            this.tableLayoutPanel2.Controls.Add(this.label56, 6, 8);
            this.tableLayoutPanel2.Controls.Add(this.I_Lade_max, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.P33, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // P3
            // 
            resources.ApplyResources(this.P3, "P3");
            this.tableLayoutPanel2.SetColumnSpan(this.P3, 6);
            this.P3.Name = "P3";
            this.P3.UseVisualStyleBackColor = true;
            this.P3.CheckedChanged += new System.EventHandler(this.CalculateMaxValueCheckedChangedHandler);
            // 
            // U_Lade_3
            // 
            resources.ApplyResources(this.U_Lade_3, "U_Lade_3");
            this.U_Lade_3.Name = "U_Lade_3";
            this.U_Lade_3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // U_Lade_2
            // 
            resources.ApplyResources(this.U_Lade_2, "U_Lade_2");
            this.U_Lade_2.Name = "U_Lade_2";
            this.U_Lade_2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // U_Lade
            // 
            resources.ApplyResources(this.U_Lade, "U_Lade");
            this.U_Lade.Name = "U_Lade";
            this.U_Lade.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // U_Lade_1
            // 
            resources.ApplyResources(this.U_Lade_1, "U_Lade_1");
            this.U_Lade_1.Name = "U_Lade_1";
            this.U_Lade_1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // P2
            // 
            resources.ApplyResources(this.P2, "P2");
            this.tableLayoutPanel2.SetColumnSpan(this.P2, 4);
            this.P2.Name = "P2";
            this.P2.UseVisualStyleBackColor = true;
            this.P2.CheckedChanged += new System.EventHandler(this.SetLoadValuesEnabled);
            // 
            // P22
            // 
            resources.ApplyResources(this.P22, "P22");
            this.tableLayoutPanel2.SetColumnSpan(this.P22, 7);
            this.P22.Name = "P22";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // Zyklus_2
            // 
            resources.ApplyResources(this.Zyklus_2, "Zyklus_2");
            this.Zyklus_2.Name = "Zyklus_2";
            // 
            // Zyklus_3
            // 
            resources.ApplyResources(this.Zyklus_3, "Zyklus_3");
            this.Zyklus_3.Name = "Zyklus_3";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // T_Lade_1
            // 
            resources.ApplyResources(this.T_Lade_1, "T_Lade_1");
            this.T_Lade_1.Name = "T_Lade_1";
            // 
            // T_Lade_2
            // 
            resources.ApplyResources(this.T_Lade_2, "T_Lade_2");
            this.T_Lade_2.Name = "T_Lade_2";
            // 
            // T_Lade_3
            // 
            resources.ApplyResources(this.T_Lade_3, "T_Lade_3");
            this.T_Lade_3.Name = "T_Lade_3";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // I_Lade_max
            // 
            resources.ApplyResources(this.I_Lade_max, "I_Lade_max");
            this.I_Lade_max.MaxValue = 1000;
            this.I_Lade_max.MinValue = 0;
            this.I_Lade_max.Name = "I_Lade_max";
            this.I_Lade_max.ValueChanged += new System.EventHandler(this.OnBatteryCapacityChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // P33
            // 
            resources.ApplyResources(this.P33, "P33");
            this.tableLayoutPanel2.SetColumnSpan(this.P33, 3);
            this.P33.Name = "P33";
            // 
            // panel2
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.label22);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // FormLaderegelung
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLaderegelung";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Leave += new System.EventHandler(this.OnCancelButtonClick);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.U_Lade_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.U_Lade_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.U_Lade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.U_Lade_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Zyklus_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Zyklus_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_Lade_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_Lade_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_Lade_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.I_Lade_max)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label22;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor T_Lade_3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor T_Lade_2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor Zyklus_2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor T_Lade_1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor U_Lade_3;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor U_Lade_2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor U_Lade;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor U_Lade_1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor Zyklus_3;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor I_Lade_max;
        private System.Windows.Forms.CheckBox P3;
        private System.Windows.Forms.CheckBox P2;
        private System.Windows.Forms.Label P22;
        private System.Windows.Forms.Button buttonStandard;
        private System.Windows.Forms.Button buttonUpdateValues;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label P33;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Panel panel2;
    }
}
