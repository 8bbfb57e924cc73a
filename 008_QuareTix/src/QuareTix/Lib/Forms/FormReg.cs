/*
 * Builds a fixed, top-most dialog from resources, with a picture in the top cell and three buttons
 * stacked beneath it. Each button, the help button and the help request are wired to handlers in
 * the other part of the class.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace QuareTix.Lib.Forms
{
    partial class FormReg
    {
        private System.ComponentModel.IContainer components = null;

        [MethodImpl(MethodImplOptions.NoInlining)] protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The order of the Controls.Add calls, not the row they name, sets each control's index,
        /// and HideBuyNowButton depends on that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReg));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ultraButton2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ultraButton1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraButton3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ultraButton2
            // 
            resources.ApplyResources(this.ultraButton2, "ultraButton2");
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Click += new System.EventHandler(this.cmdBuyNow_Click);
            // 
            // ultraButton1
            // 
            resources.ApplyResources(this.ultraButton1, "ultraButton1");
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Click += new System.EventHandler(this.cmdRegister_Click);
            // 
            // ultraButton3
            // 
            resources.ApplyResources(this.ultraButton3, "ultraButton3");
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Click += new System.EventHandler(this.cmdLater_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Image = Images.logo_gardazo_software_registrierung;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // FormReg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReg";
            this.TopMost = true;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormReg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormReg_HelpRequested);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
    }
}
