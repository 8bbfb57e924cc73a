namespace QuareTix.MeteoSynModul
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MeteoSynModul
    {
        #region Fields

        /// <summary>
        /// The components
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label SelectedWbv;

        private TabControl tabControl1;

        private TabPage tbSelect;

        private TabPage tbImport;

        private GroupBox groupBox1;

        private TextBox MessageContainer;

        private GroupBox groupBox2;

        private Button btnCancel;

        private Button btnOK;

        private TabPage tbList;

        private Button btnHelp;

        private Button btnShowLogFile;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MeteoSynModul));
            this.SelectedWbv = new Label();
            this.tabControl1 = new TabControl();
            this.tbSelect = new TabPage();
            this.tbList = new TabPage();
            this.tbImport = new TabPage();
            this.btnShowLogFile = new Button();
            this.groupBox1 = new GroupBox();
            this.MessageContainer = new TextBox();
            this.groupBox2 = new GroupBox();
            this.btnHelp = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.tabControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();

            // 
            // SelectedWbv
            // 
            resources.ApplyResources(this.SelectedWbv, "SelectedWbv");
            this.SelectedWbv.ForeColor = Color.Green;
            this.SelectedWbv.Name = "SelectedWbv";

            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbSelect);
            this.tabControl1.Controls.Add(this.tbList);
            this.tabControl1.Controls.Add(this.tbImport);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += this.tabControl1_SelectedIndexChanged;

            // 
            // tbSelect
            // 
            this.tbSelect.BackColor = SystemColors.Control;
            resources.ApplyResources(this.tbSelect, "tbSelect");
            this.tbSelect.Name = "tbSelect";

            // 
            // tbList
            // 
            resources.ApplyResources(this.tbList, "tbList");
            this.tbList.Name = "tbList";
            this.tbList.UseVisualStyleBackColor = true;
            this.tbList.Click += this.tbList_Click;

            // 
            // tbImport
            // 
            this.tbImport.BackColor = Color.Transparent;
            resources.ApplyResources(this.tbImport, "tbImport");
            this.tbImport.Name = "tbImport";
            this.tbImport.UseVisualStyleBackColor = true;
            this.tbImport.Click += this.tbImport_Click;

            // 
            // btnShowLogFile
            // 
            resources.ApplyResources(this.btnShowLogFile, "btnShowLogFile");
            this.btnShowLogFile.Name = "btnShowLogFile";
            this.btnShowLogFile.UseVisualStyleBackColor = true;
            this.btnShowLogFile.Click += this.btnShowLogFile_Click;

            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.MessageContainer);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;

            // 
            // MessageContainer
            // 
            this.MessageContainer.Cursor = Cursors.Default;
            resources.ApplyResources(this.MessageContainer, "MessageContainer");
            this.MessageContainer.Name = "MessageContainer";
            this.MessageContainer.ReadOnly = true;

            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnShowLogFile);
            this.groupBox2.Controls.Add(this.btnHelp);
            this.groupBox2.Controls.Add(this.SelectedWbv);
            this.groupBox2.Controls.Add(this.btnCancel);
            this.groupBox2.Controls.Add(this.btnOK);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;

            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += this.btnHelp_Click;

            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += this.CancelClick;

            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += this.OK_Click;

            // 
            // MeteoSynModul
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeteoSynModul";
            this.Load += this.MeteoSynModul_Load;
            this.tabControl1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
