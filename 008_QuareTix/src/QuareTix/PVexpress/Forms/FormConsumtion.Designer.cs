namespace QuareTix.PVexpress.Forms
{
    partial class FormConsumtion
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConsumtion));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelMonth2 = new System.Windows.Forms.Label();
            this.labelMonth3 = new System.Windows.Forms.Label();
            this.labelMonth4 = new System.Windows.Forms.Label();
            this.labelMonth6 = new System.Windows.Forms.Label();
            this.labelMonth7 = new System.Windows.Forms.Label();
            this.labelMonth8 = new System.Windows.Forms.Label();
            this.labelMonth12 = new System.Windows.Forms.Label();
            this.labelMonth1 = new System.Windows.Forms.Label();
            this.labelMonth5 = new System.Windows.Forms.Label();
            this.labelMonth9 = new System.Windows.Forms.Label();
            this.labelMonth10 = new System.Windows.Forms.Label();
            this.labelMonth11 = new System.Windows.Forms.Label();
            this.labelUnit1 = new System.Windows.Forms.Label();
            this.labelUnit2 = new System.Windows.Forms.Label();
            this.labelUnit3 = new System.Windows.Forms.Label();
            this.labelUnit4 = new System.Windows.Forms.Label();
            this.labelUnit5 = new System.Windows.Forms.Label();
            this.labelUnit6 = new System.Windows.Forms.Label();
            this.labelUnit7 = new System.Windows.Forms.Label();
            this.labelUnit8 = new System.Windows.Forms.Label();
            this.labelUnit9 = new System.Windows.Forms.Label();
            this.labelUnit10 = new System.Windows.Forms.Label();
            this.labelUnit11 = new System.Windows.Forms.Label();
            this.labelUnit12 = new System.Windows.Forms.Label();
            this.ultraNumericEditor1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor7 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor8 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor9 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor10 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor11 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraNumericEditor12 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, StringTable.StringTable.GetString2(184084));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = StringTable.StringTable.GetString2(184122);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOk);
            resources.ApplyResources(this.panel1, StringTable.StringTable.GetString2(184160));
            this.panel1.Name = StringTable.StringTable.GetString2(184186);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, StringTable.StringTable.GetString2(184212));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = StringTable.StringTable.GetString2(184240);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, StringTable.StringTable.GetString2(184268));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = StringTable.StringTable.GetString2(184282);
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, StringTable.StringTable.GetString2(184296));
            this.tableLayoutPanel2.Controls.Add(this.labelMonth2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelMonth3, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelMonth4, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelMonth6, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelMonth7, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.labelMonth8, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.labelMonth12, 1, 12);
            this.tableLayoutPanel2.Controls.Add(this.labelMonth1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelMonth5, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelMonth9, 1, 9);
            this.tableLayoutPanel2.Controls.Add(this.labelMonth10, 1, 10);
            this.tableLayoutPanel2.Controls.Add(this.labelMonth11, 1, 11);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit1, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit2, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit3, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit4, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit5, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit6, 3, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit7, 3, 7);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit8, 3, 8);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit9, 3, 9);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit10, 3, 10);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit11, 3, 11);
            this.tableLayoutPanel2.Controls.Add(this.labelUnit12, 3, 12);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor1, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor2, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor3, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor4, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor5, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor6, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor7, 2, 7);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor8, 2, 8);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor9, 2, 9);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor10, 2, 10);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor11, 2, 11);
            this.tableLayoutPanel2.Controls.Add(this.ultraNumericEditor12, 2, 12);
            this.tableLayoutPanel2.Name = StringTable.StringTable.GetString2(184346);
            // 
            // labelMonth2
            // 
            resources.ApplyResources(this.labelMonth2, StringTable.StringTable.GetString2(184396));
            this.labelMonth2.Name = StringTable.StringTable.GetString2(184412);
            // 
            // labelMonth3
            // 
            resources.ApplyResources(this.labelMonth3, StringTable.StringTable.GetString2(184428));
            this.labelMonth3.Name = StringTable.StringTable.GetString2(184444);
            // 
            // labelMonth4
            // 
            resources.ApplyResources(this.labelMonth4, StringTable.StringTable.GetString2(184460));
            this.labelMonth4.Name = StringTable.StringTable.GetString2(184476);
            // 
            // labelMonth6
            // 
            resources.ApplyResources(this.labelMonth6, StringTable.StringTable.GetString2(184492));
            this.labelMonth6.Name = StringTable.StringTable.GetString2(184508);
            // 
            // labelMonth7
            // 
            resources.ApplyResources(this.labelMonth7, StringTable.StringTable.GetString2(184524));
            this.labelMonth7.Name = StringTable.StringTable.GetString2(184540);
            // 
            // labelMonth8
            // 
            resources.ApplyResources(this.labelMonth8, StringTable.StringTable.GetString2(184556));
            this.labelMonth8.Name = StringTable.StringTable.GetString2(184572);
            // 
            // labelMonth12
            // 
            resources.ApplyResources(this.labelMonth12, StringTable.StringTable.GetString2(184588));
            this.labelMonth12.Name = StringTable.StringTable.GetString2(184604);
            // 
            // labelMonth1
            // 
            resources.ApplyResources(this.labelMonth1, StringTable.StringTable.GetString2(184620));
            this.labelMonth1.Name = StringTable.StringTable.GetString2(184636);
            // 
            // labelMonth5
            // 
            resources.ApplyResources(this.labelMonth5, StringTable.StringTable.GetString2(184652));
            this.labelMonth5.Name = StringTable.StringTable.GetString2(184668);
            // 
            // labelMonth9
            // 
            resources.ApplyResources(this.labelMonth9, StringTable.StringTable.GetString2(184684));
            this.labelMonth9.Name = StringTable.StringTable.GetString2(184700);
            // 
            // labelMonth10
            // 
            resources.ApplyResources(this.labelMonth10, StringTable.StringTable.GetString2(184716));
            this.labelMonth10.Name = StringTable.StringTable.GetString2(184732);
            // 
            // labelMonth11
            // 
            resources.ApplyResources(this.labelMonth11, StringTable.StringTable.GetString2(184748));
            this.labelMonth11.Name = StringTable.StringTable.GetString2(184764);
            // 
            // labelUnit1
            // 
            resources.ApplyResources(this.labelUnit1, StringTable.StringTable.GetString2(184780));
            this.labelUnit1.Name = StringTable.StringTable.GetString2(184796);
            // 
            // labelUnit2
            // 
            resources.ApplyResources(this.labelUnit2, StringTable.StringTable.GetString2(184812));
            this.labelUnit2.Name = StringTable.StringTable.GetString2(184828);
            // 
            // labelUnit3
            // 
            resources.ApplyResources(this.labelUnit3, StringTable.StringTable.GetString2(184844));
            this.labelUnit3.Name = StringTable.StringTable.GetString2(184860);
            // 
            // labelUnit4
            // 
            resources.ApplyResources(this.labelUnit4, StringTable.StringTable.GetString2(184876));
            this.labelUnit4.Name = StringTable.StringTable.GetString2(184892);
            // 
            // labelUnit5
            // 
            resources.ApplyResources(this.labelUnit5, StringTable.StringTable.GetString2(184908));
            this.labelUnit5.Name = StringTable.StringTable.GetString2(184924);
            // 
            // labelUnit6
            // 
            resources.ApplyResources(this.labelUnit6, StringTable.StringTable.GetString2(184940));
            this.labelUnit6.Name = StringTable.StringTable.GetString2(184958);
            // 
            // labelUnit7
            // 
            resources.ApplyResources(this.labelUnit7, StringTable.StringTable.GetString2(184976));
            this.labelUnit7.Name = StringTable.StringTable.GetString2(184994);
            // 
            // labelUnit8
            // 
            resources.ApplyResources(this.labelUnit8, StringTable.StringTable.GetString2(185012));
            this.labelUnit8.Name = StringTable.StringTable.GetString2(185030);
            // 
            // labelUnit9
            // 
            resources.ApplyResources(this.labelUnit9, StringTable.StringTable.GetString2(185048));
            this.labelUnit9.Name = StringTable.StringTable.GetString2(185066);
            // 
            // labelUnit10
            // 
            resources.ApplyResources(this.labelUnit10, StringTable.StringTable.GetString2(185084));
            this.labelUnit10.Name = StringTable.StringTable.GetString2(185102);
            // 
            // labelUnit11
            // 
            resources.ApplyResources(this.labelUnit11, StringTable.StringTable.GetString2(185120));
            this.labelUnit11.Name = StringTable.StringTable.GetString2(185138);
            // 
            // labelUnit12
            // 
            resources.ApplyResources(this.labelUnit12, StringTable.StringTable.GetString2(185156));
            this.labelUnit12.Name = StringTable.StringTable.GetString2(185174);
            // 
            // ultraNumericEditor1
            // 
            resources.ApplyResources(this.ultraNumericEditor1, StringTable.StringTable.GetString2(185192));
            this.ultraNumericEditor1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor1.Name = StringTable.StringTable.GetString2(185214);
            this.ultraNumericEditor1.PromptChar = ' ';
            this.ultraNumericEditor1.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraNumericEditor2
            // 
            resources.ApplyResources(this.ultraNumericEditor2, StringTable.StringTable.GetString2(185236));
            this.ultraNumericEditor2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor2.Name = StringTable.StringTable.GetString2(185260);
            this.ultraNumericEditor2.PromptChar = ' ';
            this.ultraNumericEditor2.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraNumericEditor3
            // 
            resources.ApplyResources(this.ultraNumericEditor3, StringTable.StringTable.GetString2(185284));
            this.ultraNumericEditor3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor3.Name = StringTable.StringTable.GetString2(185304);
            this.ultraNumericEditor3.PromptChar = ' ';
            this.ultraNumericEditor3.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraNumericEditor4
            // 
            resources.ApplyResources(this.ultraNumericEditor4, StringTable.StringTable.GetString2(185324));
            this.ultraNumericEditor4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor4.Name = StringTable.StringTable.GetString2(185344);
            this.ultraNumericEditor4.PromptChar = ' ';
            this.ultraNumericEditor4.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraNumericEditor5
            // 
            resources.ApplyResources(this.ultraNumericEditor5, StringTable.StringTable.GetString2(185364));
            this.ultraNumericEditor5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor5.Name = StringTable.StringTable.GetString2(185380);
            this.ultraNumericEditor5.PromptChar = ' ';
            this.ultraNumericEditor5.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraNumericEditor6
            // 
            resources.ApplyResources(this.ultraNumericEditor6, StringTable.StringTable.GetString2(185396));
            this.ultraNumericEditor6.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor6.Name = StringTable.StringTable.GetString2(185414);
            this.ultraNumericEditor6.PromptChar = ' ';
            this.ultraNumericEditor6.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraNumericEditor7
            // 
            resources.ApplyResources(this.ultraNumericEditor7, StringTable.StringTable.GetString2(185432));
            this.ultraNumericEditor7.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor7.Name = StringTable.StringTable.GetString2(185450);
            this.ultraNumericEditor7.PromptChar = ' ';
            this.ultraNumericEditor7.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraNumericEditor8
            // 
            resources.ApplyResources(this.ultraNumericEditor8, StringTable.StringTable.GetString2(185468));
            this.ultraNumericEditor8.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor8.Name = StringTable.StringTable.GetString2(185490);
            this.ultraNumericEditor8.PromptChar = ' ';
            this.ultraNumericEditor8.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraNumericEditor9
            // 
            resources.ApplyResources(this.ultraNumericEditor9, StringTable.StringTable.GetString2(185512));
            this.ultraNumericEditor9.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor9.Name = StringTable.StringTable.GetString2(185540);
            this.ultraNumericEditor9.PromptChar = ' ';
            this.ultraNumericEditor9.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraNumericEditor10
            // 
            resources.ApplyResources(this.ultraNumericEditor10, StringTable.StringTable.GetString2(185568));
            this.ultraNumericEditor10.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor10.Name = StringTable.StringTable.GetString2(185592);
            this.ultraNumericEditor10.PromptChar = ' ';
            this.ultraNumericEditor10.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraNumericEditor11
            // 
            resources.ApplyResources(this.ultraNumericEditor11, StringTable.StringTable.GetString2(185616));
            this.ultraNumericEditor11.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor11.Name = StringTable.StringTable.GetString2(185642);
            this.ultraNumericEditor11.PromptChar = ' ';
            this.ultraNumericEditor11.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraNumericEditor12
            // 
            resources.ApplyResources(this.ultraNumericEditor12, StringTable.StringTable.GetString2(185668));
            this.ultraNumericEditor12.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraNumericEditor12.Name = StringTable.StringTable.GetString2(185694);
            this.ultraNumericEditor12.PromptChar = ' ';
            this.ultraNumericEditor12.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            // 
            // FormConsumtion
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(185720));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = StringTable.StringTable.GetString2(185734);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label labelMonth2;
        private System.Windows.Forms.Label labelMonth3;
        private System.Windows.Forms.Label labelMonth4;
        private System.Windows.Forms.Label labelMonth6;
        private System.Windows.Forms.Label labelMonth7;
        private System.Windows.Forms.Label labelMonth8;
        private System.Windows.Forms.Label labelMonth12;
        private System.Windows.Forms.Label labelMonth1;
        private System.Windows.Forms.Label labelMonth5;
        private System.Windows.Forms.Label labelMonth9;
        private System.Windows.Forms.Label labelMonth10;
        private System.Windows.Forms.Label labelMonth11;
        private System.Windows.Forms.Label labelUnit1;
        private System.Windows.Forms.Label labelUnit2;
        private System.Windows.Forms.Label labelUnit3;
        private System.Windows.Forms.Label labelUnit4;
        private System.Windows.Forms.Label labelUnit5;
        private System.Windows.Forms.Label labelUnit6;
        private System.Windows.Forms.Label labelUnit7;
        private System.Windows.Forms.Label labelUnit8;
        private System.Windows.Forms.Label labelUnit9;
        private System.Windows.Forms.Label labelUnit10;
        private System.Windows.Forms.Label labelUnit11;
        private System.Windows.Forms.Label labelUnit12;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor8;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor10;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor11;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor12;
    }
}
