/*
 * Shows a one-line summary for a list of clusters. The constructor totals their use percentage,
 * weighted inverter count and repetitions, draws the percentage as a filled bar bitmap in picBox
 * and writes the two counts into the labels. InitializeComponent has to run first, because the bar
 * size is read from picBox and the labels must exist. The two write-only event properties let a
 * parent hook clicks on the box without reaching into its child controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Source.Deklarationen.Entities;
using QuareTix.GarroTix;
using QuareTix.PVSOL.Configuration;

namespace QuareTix.GarroTix.GUI_Elements.Verschaltung
{
    public class BidiInvHeaderBox : UserControl
    {
        public BidiInvHeaderBox(List<Cluster> Liste)
        {
            InitializeComponent();

            double percentUse = 0.0;
            int inverterCount = 0, Haeufigkeit = 0;
            // An empty list leaves all sums at zero, and paintComBar then draws an empty bar.
            foreach (Cluster cluster in Liste)
            {
                percentUse += cluster.PercentigeUse;
                // Each cluster's inverters count once per repetition, so clusters with 2 inverters
                // ×3 and 1 inverter ×4 give 10, while the repetition label shows 7. Percentages
                // are summed without weighting.
                inverterCount += cluster.AnzahlWR * cluster.Haeufigkeit;
                Haeufigkeit += cluster.Haeufigkeit;
            }
            paintComBar(percentUse);
            LabelWR.Text = inverterCount.ToString();
            LabelAnzWiederholung.Text = Haeufigkeit.ToString();
        }

        /// <summary>
        /// Each assignment adds the handler to the group box, LabelWR and the control itself, so
        /// assigning twice subscribes twice; this property offers no way to remove a handler.
        /// </summary>
        public EventHandler ClickEvent
        {
            set 
            {
                OberkastenInfo.Click += value;
                LabelWR.Click += value;
                this.Click += value;
            }

        }
        public EventHandler DoubleClickEvent
        {
            set
            {
                OberkastenInfo.DoubleClick += value;
                LabelWR.DoubleClick += value;
                this.DoubleClick += value;
            }

        }

        private void paintComBar(double perc)
        {
            int width = picBox.Width;
            int height = picBox.Height;

            // Each call draws a new bitmap matching picBox's current size and then assigns it as
            // the picture box's image.
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp)) 
            {
                g.Clear(Color.White);

                SolidBrush myBrush = new SolidBrush(ColorsPV.BorderAndHeaderWiring);
                SolidBrush otherBrush = new SolidBrush(ColorsPV.BordersMainMenuFonts);
                SolidBrush otherBrush2 = new SolidBrush(ColorsPV.HeadersAndDiagram);

                Pen otherPen = new Pen((Brush)otherBrush);
                g.DrawRectangle(otherPen, 0, 0, width - 1, height - 1);
                // The fill width is the inner width scaled by perc as a percentage. With a
                // 100 px box and perc 50, the bar is 49 px wide. When perc is 0, the bar is empty.
                g.FillRectangle(myBrush, 1, 1, Convert.ToInt32((width - 2) * perc / 100), height - 2);
                // The number uses the current culture's default double format, so 12.5 gives
                // "12.5%" or "12,5%", and it is drawn at a fixed x of 35 on top of the bar.
                g.DrawString(string.Format("{0}%", perc), GuiConfig.Instance.SmallFont, otherBrush2,
                     new PointF(35, 1));
            }
            picBox.Image = bmp;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.OberkastenInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.picBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.LabelAnzWiederholung = new System.Windows.Forms.Label();
            this.LabelWR = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.OberkastenInfo)).BeginInit();
            this.OberkastenInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // OberkastenInfo
            // 
            appearance.BackColor = System.Drawing.Color.Transparent;
            appearance.BackColor2 = System.Drawing.Color.White;
            appearance.BorderColor = System.Drawing.Color.Transparent;
            appearance.ForeColor = System.Drawing.Color.Transparent;
            this.OberkastenInfo.Appearance = appearance;
            this.OberkastenInfo.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.OberkastenInfo.ContentAreaAppearance = appearance2;
            this.OberkastenInfo.Controls.Add(this.picBox);
            this.OberkastenInfo.Controls.Add(this.LabelAnzWiederholung);
            this.OberkastenInfo.Controls.Add(this.LabelWR);
            this.OberkastenInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.OberkastenInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.OberkastenInfo.Location = new System.Drawing.Point(0, 0);
            this.OberkastenInfo.Name = "OberkastenInfo";
            this.OberkastenInfo.Size = new System.Drawing.Size(480, 20);
            this.OberkastenInfo.TabIndex = 4;
            // 
            // picBox
            // 
            this.picBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.picBox.Location = new System.Drawing.Point(199, 4);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(100, 13);
            this.picBox.TabIndex = 10;
            // 
            // LabelAnzWiederholung
            // 
            this.LabelAnzWiederholung.AutoSize = true;
            this.LabelAnzWiederholung.Location = new System.Drawing.Point(370, 4);
            this.LabelAnzWiederholung.Name = "LabelAnzWiederholung";
            this.LabelAnzWiederholung.Size = new System.Drawing.Size(19, 13);
            this.LabelAnzWiederholung.TabIndex = 9;
            this.LabelAnzWiederholung.Text = "25";
            // 
            // LabelWR
            // 
            this.LabelWR.AutoSize = true;
            this.LabelWR.Location = new System.Drawing.Point(12, 4);
            this.LabelWR.Name = "LabelWR";
            this.LabelWR.Size = new System.Drawing.Size(19, 13);
            this.LabelWR.TabIndex = 0;
            this.LabelWR.Text = "WR";
            // 
            // BidiInvHeaderBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OberkastenInfo);
            this.Name = "BidiInvHeaderBox";
            this.Size = new System.Drawing.Size(609, 20);
            ((System.ComponentModel.ISupportInitialize)(this.OberkastenInfo)).EndInit();
            this.OberkastenInfo.ResumeLayout(false);
            this.OberkastenInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        private IContainer components = null;

        private Infragistics.Win.Misc.UltraGroupBox OberkastenInfo;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox picBox;
        private Label LabelAnzWiederholung;
        private Label LabelWR;
    }
}
