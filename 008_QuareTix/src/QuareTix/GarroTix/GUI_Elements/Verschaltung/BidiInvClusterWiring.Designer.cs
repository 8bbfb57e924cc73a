using System.Drawing;
using System.Windows.Forms;
using QuareTix.Source.Deklarationen.Entities;
using QuareTix.Source.Deklarationen.ViewModels;

namespace QuareTix.GarroTix.GUI_Elements.Verschaltung
{
    partial class BidiInvClusterWiring
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAnzahl = new System.Windows.Forms.Label();
            this.lblTypName = new System.Windows.Forms.Label();
            this.picConnectSymbol2 = new System.Windows.Forms.PictureBox();
            this.picWarn = new System.Windows.Forms.PictureBox();
            this.picConnectSymbol1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.picBatt1 = new System.Windows.Forms.PictureBox();
            this.lblBattType = new System.Windows.Forms.Label();
            this.lblBattnumber = new System.Windows.Forms.Label();
            this.picBarRow1 = new System.Windows.Forms.PictureBox();
            this.picBarRow0 = new System.Windows.Forms.PictureBox();
            this.lblWarn = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectSymbol2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectSymbol1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBatt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBarRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBarRow0)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.11639F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.79816F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.92474F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.28893F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.87179F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lblAnzahl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTypName, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.picConnectSymbol2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.picWarn, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.picConnectSymbol1, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(285, 27);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblAnzahl
            // 
            this.lblAnzahl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAnzahl.AutoSize = true;
            this.lblAnzahl.Location = new System.Drawing.Point(27, 7);
            this.lblAnzahl.Name = "lblAnzahl";
            this.lblAnzahl.Size = new System.Drawing.Size(13, 13);
            this.lblAnzahl.TabIndex = 0;
            this.lblAnzahl.Text = "x";
            // 
            // lblTypName
            // 
            this.lblTypName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTypName.AutoSize = true;
            this.lblTypName.Location = new System.Drawing.Point(147, 7);
            this.lblTypName.Name = "lblTypName";
            this.lblTypName.Size = new System.Drawing.Size(65, 13);
            this.lblTypName.TabIndex = 1;
            this.lblTypName.Text = "Typ-Bezeich";
            // 
            // picConnectSymbol2
            // 
            this.picConnectSymbol2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picConnectSymbol2.Image = global::QuareTix.Images.mal;
            this.picConnectSymbol2.Location = new System.Drawing.Point(50, 5);
            this.picConnectSymbol2.Name = "picConnectSymbol2";
            this.picConnectSymbol2.Size = new System.Drawing.Size(18, 16);
            this.picConnectSymbol2.TabIndex = 37;
            this.picConnectSymbol2.TabStop = false;
            // 
            // picWarn
            // 
            this.picWarn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picWarn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWarn.Image = global::QuareTix.Images.meldungen_info;
            this.picWarn.Location = new System.Drawing.Point(79, 4);
            this.picWarn.Name = "picWarn";
            this.picWarn.Size = new System.Drawing.Size(24, 18);
            this.picWarn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picWarn.TabIndex = 36;
            this.picWarn.TabStop = false;
            this.picWarn.Tag = "InvalidClusterWiring";
            this.picWarn.Click += new System.EventHandler(this.Inverter_Click);
            // 
            // picConnectSymbol1
            // 
            this.picConnectSymbol1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picConnectSymbol1.Image = global::QuareTix.Images.SI5048_16;
            this.picConnectSymbol1.Location = new System.Drawing.Point(119, 5);
            this.picConnectSymbol1.Name = "picConnectSymbol1";
            this.picConnectSymbol1.Size = new System.Drawing.Size(15, 16);
            this.picConnectSymbol1.TabIndex = 31;
            this.picConnectSymbol1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(23, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(673, 45);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.01059F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.84115F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.630862F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.387292F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.82905F));
            this.tableLayoutPanel2.Controls.Add(this.picBatt1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblBattType, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblBattnumber, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.picBarRow1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.picBarRow0, 2, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(311, 10);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(356, 27);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // picBatt1
            // 
            this.picBatt1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picBatt1.Image = global::QuareTix.Images.mal;
            this.picBatt1.Location = new System.Drawing.Point(83, 5);
            this.picBatt1.Name = "picBatt1";
            this.picBatt1.Size = new System.Drawing.Size(18, 16);
            this.picBatt1.TabIndex = 38;
            this.picBatt1.TabStop = false;
            // 
            // lblBattType
            // 
            this.lblBattType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBattType.AutoSize = true;
            this.lblBattType.Location = new System.Drawing.Point(158, 7);
            this.lblBattType.Name = "lblBattType";
            this.lblBattType.Size = new System.Drawing.Size(58, 13);
            this.lblBattType.TabIndex = 3;
            this.lblBattType.Text = "Typ-Bezeich";
            // 
            // lblBattnumber
            // 
            this.lblBattnumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBattnumber.AutoSize = true;
            this.lblBattnumber.Location = new System.Drawing.Point(37, 7);
            this.lblBattnumber.Name = "lblBattnumber";
            this.lblBattnumber.Size = new System.Drawing.Size(38, 13);
            this.lblBattnumber.TabIndex = 2;
            this.lblBattnumber.Text = "x x = y";
            // 
            // picBarRow1
            // 
            this.picBarRow1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picBarRow1.Image = global::QuareTix.Images.batterie_16;
            this.picBarRow1.Location = new System.Drawing.Point(134, 5);
            this.picBarRow1.Name = "picBarRow1";
            this.picBarRow1.Size = new System.Drawing.Size(16, 16);
            this.picBarRow1.TabIndex = 33;
            this.picBarRow1.TabStop = false;
            // 
            // picBarRow0
            // 
            this.picBarRow0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picBarRow0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBarRow0.Image = global::QuareTix.Images.meldungen_info;
            this.picBarRow0.Location = new System.Drawing.Point(110, 4);
            this.picBarRow0.Name = "picBarRow0";
            this.picBarRow0.Size = new System.Drawing.Size(16, 18);
            this.picBarRow0.TabIndex = 39;
            this.picBarRow0.TabStop = false;
            this.picBarRow0.Click += new System.EventHandler(this.Batt_Click);
            // 
            // lblWarn
            // 
            this.lblWarn.AutoSize = true;
            this.lblWarn.Location = new System.Drawing.Point(702, 26);
            this.lblWarn.Name = "lblWarn";
            this.lblWarn.Size = new System.Drawing.Size(21, 13);
            this.lblWarn.TabIndex = 2;
            this.lblWarn.Text = "[w]";
            // 
            // BidiInvClusterWiring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblWarn);
            this.Controls.Add(this.groupBox1);
            this.Name = "BidiInvClusterWiring";
            this.Size = new System.Drawing.Size(789, 54);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectSymbol2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectSymbol1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBatt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBarRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBarRow0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblAnzahl;
        private System.Windows.Forms.Label lblTypName;
        private System.Windows.Forms.PictureBox picBarRow1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblWarn;
        private System.Windows.Forms.PictureBox picWarn;
        private System.Windows.Forms.PictureBox picConnectSymbol2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox picBatt1;
        private System.Windows.Forms.Label lblBattType;
        private System.Windows.Forms.Label lblBattnumber;
        private System.Windows.Forms.PictureBox picConnectSymbol1;
        private System.Windows.Forms.PictureBox picBarRow0;
    }
}
