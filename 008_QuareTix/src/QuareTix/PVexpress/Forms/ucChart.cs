/*
 * Draws a fixed chart of state of charge over one day into an off-screen bitmap, once, in the
 * constructor, and a docked picture box then shows that bitmap. The horizontal axis spans 1440
 * time units, with ticks labelled 4 h to 24 h. The vertical axis runs from 0 to 100 %. Two time
 * points split the day: a green band between them shows the range between the first pair of
 * percentage limits, and yellow bands before and after them show the second pair.
 * InitializeComponent must run first so that the picture box exists when the bitmap is assigned at
 * the end.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.PVSOL.Configuration;
using QuareTix.Properties;
using QuareTix.Common;

namespace QuareTix.PVexpress.Forms
{
    public class ucChart : UserControl
    {

        #region Klassenmerkmale

        /// <summary>
        /// Bild, in das das Diagramm gezeichnet wird
        /// </summary>
        private Bitmap _backBuffer;

        private IContainer components = null;
        private PictureBox pictureBox1;
        #endregion

        #region Konstruktor

        /// <summary>
        /// Im Konstruktor werden alle Übergabeparameter genutzt 
        /// 
        /// </summary>
        /// <param name="uNETimet1"></param>
        /// <param name="uNETimet2"></param>
        /// <param name="uNELimitt1"></param>
        /// <param name="uNELimitt2"></param>
        /// <param name="uNEoLimitt1"></param>
        /// <param name="uNEoLimitt2"></param>
        /// <param name="PanelWidth"></param>
        /// <param name="Panelheight"></param>
        public ucChart(int uNETimet1, int uNETimet2, int uNELimitt1, int uNELimitt2, int uNEoLimitt1, int uNEoLimitt2,
            int PanelWidth, int Panelheight)
        {
            InitializeComponent();
            // The bitmap takes its size from the arguments, but every coordinate below is fixed
            // for a layout of about 478 by 85 pixels, so a smaller bitmap simply clips whatever
            // falls outside it.
            _backBuffer = new Bitmap(PanelWidth, Panelheight);

            using (var backBufferGraphics = Graphics.FromImage(_backBuffer))
            {
                float Float_DauerStunden1 = uNETimet1;
                float Float_MaxEntladetiefe1 = uNELimitt1;
                float Float_MaxOberflaechenladung1 = uNEoLimitt1;
                float Float_DauerStunden2 = uNETimet2;
                float Float_MaxEntladetiefe2 = uNELimitt2;
                float Float_MaxOberflaechenladung2 = uNEoLimitt2;

                float const_width = 478;
                float const_top = 13;
                float const_left = 15;
                float const_down = 85;

                // These values come from the fixed anchors: xs=22, xe=471, ys=20 and ye=81, which
                // give a plot area of dis_x=445 by dis_y=58 pixels.
                float xs = const_left + 5 + 2;
                float xe = const_width - 6 - 1;
                float ys = const_top + 6 + 1;
                float ye = const_down - 3 - 1;
                float dis_x = xe - xs - 4;
                float dis_y = ye - ys - 3;

                // Pixels per time unit, so that 1440 fills dis_x: 445/1440 ≈ 0.309. For example, a
                // time of 720 lands at xs + 222.5, which is the 12 h tick.
                float faktor = dis_x / 1440;
                // Half of each band's thickness in pixels. Subtracting it from the lower limit's y
                // puts the line's centre in the middle of the band, so the pen, which is centred
                // on its line, covers exactly the span from the lower to the upper limit.
                float d_oLimit2 = (Float_MaxOberflaechenladung2 - Float_MaxEntladetiefe2) * dis_y / 200;
                float d_oLimit1 = (Float_MaxOberflaechenladung1 - Float_MaxEntladetiefe1) * dis_y / 200;

                #region Diagramm einzeichnen

                float x_difference_1 = (Float_DauerStunden2 - Float_DauerStunden1) * faktor;
                float x_difference_2 = Float_DauerStunden1 * faktor;
                float x_difference_3 = (1440 - Float_DauerStunden2) * faktor;
                float Float_MaxEntladetiefe1_y = Float_MaxEntladetiefe1 * dis_y / 100;
                float Float_MaxEntladetiefe2_y = Float_MaxEntladetiefe2 * dis_y / 100;

                float xs2 = xs + Float_DauerStunden1 * faktor;
                float xs3 = xs + Float_DauerStunden2 * faktor;
                float prewx = xs;

                SolidBrush blackBrush = new SolidBrush(Color.Black);
                SolidBrush greyBrush = new SolidBrush(ColorsPV.BottomPanelsBordersToolBars);
                Pen blackPen = new Pen(blackBrush);
                blackPen.Width = 1;
                Pen greyPen = new Pen(greyBrush);
                greyPen.Width = 1;
                // These pens are shared through ColorsPV, so changing their width here also
                // changes them for any other code that draws with them. The width equals the band
                // height: limits of 30 and 80 give 50 * 58 / 100 = 29 pixels.
                ColorsPV.PenYellow.Width = (Float_MaxOberflaechenladung2 - Float_MaxEntladetiefe2) * dis_y / 100;
                ColorsPV.PenGreen.Width = (Float_MaxOberflaechenladung1 - Float_MaxEntladetiefe1) * dis_y / 100;

                backBufferGraphics.Clear(Color.White);
                //X-Achse
                backBufferGraphics.DrawLine(blackPen, const_left, const_down - 3, const_width, const_down - 3);
                //Y-Achse
                backBufferGraphics.DrawLine(blackPen, const_left + 5, const_down + 3, const_left + 5, const_top + 3);

                //Beschriftung SOC & Zeit
                backBufferGraphics.DrawString(Resources.RS_SOC + StringTable.StringTable.GetString2(180368),
                    GuiConfig.Instance.SmallFont, blackBrush, 0, 0);
                backBufferGraphics.DrawString(Resources.RS_Zeit, GuiConfig.Instance.SmallFont, blackBrush, const_width,
                    const_down - 10);

                //Y-Achsenbeschriftung 0 % Werte
                backBufferGraphics.DrawLine(blackPen, const_left, ye, const_left + 5,
                    ye);
                backBufferGraphics.DrawString("0%", GuiConfig.Instance.SmallFont, blackBrush, const_left - 13,
                    ye);

                //Y-Achsenbeschriftung 100 % Werte
                backBufferGraphics.DrawLine(blackPen, const_left, ye - dis_y, const_left + 5, ye - dis_y);
                backBufferGraphics.DrawString("100%", GuiConfig.Instance.SmallFont, blackBrush, const_left - 18,
                    ye - dis_y);

                #region X - Achenbeschriftung

                // The ticks split dis_x into six equal parts of 240 time units each, labelled in
                // hours. The label offsets of 9 and 14 pixels roughly centre one-digit and
                // two-digit text under each tick.
                backBufferGraphics.DrawLine(blackPen, xs + dis_x * 1 / 6, const_down, xs + dis_x * 1 / 6,
                    const_down - 5);
                backBufferGraphics.DrawString("4 h", GuiConfig.Instance.SmallFont, blackBrush, xs + dis_x * 1 / 6 - 9,
                    const_down);

                backBufferGraphics.DrawLine(blackPen, xs + dis_x * 2 / 6, const_down, xs + dis_x * 2 / 6,
                    const_down - 5);
                backBufferGraphics.DrawString("8 h", GuiConfig.Instance.SmallFont, blackBrush, xs + dis_x * 2 / 6 - 9,
                    const_down);

                backBufferGraphics.DrawLine(blackPen, xs + dis_x * 3 / 6, const_down, xs + dis_x * 3 / 6,
                    const_down - 5);
                backBufferGraphics.DrawString("12 h", GuiConfig.Instance.SmallFont, blackBrush, xs + dis_x * 3 / 6 - 14,
                    const_down);

                backBufferGraphics.DrawLine(blackPen, xs + dis_x * 4 / 6, const_down, xs + dis_x * 4 / 6,
                    const_down - 5);
                backBufferGraphics.DrawString("16 h", GuiConfig.Instance.SmallFont, blackBrush, xs + dis_x * 4 / 6 - 14,
                    const_down);

                backBufferGraphics.DrawLine(blackPen, xs + dis_x * 5 / 6, const_down, xs + dis_x * 5 / 6,
                    const_down - 5);
                backBufferGraphics.DrawString("20 h", GuiConfig.Instance.SmallFont, blackBrush, xs + dis_x * 5 / 6 - 14,
                    const_down);

                backBufferGraphics.DrawLine(blackPen, xs + dis_x * 6 / 6, const_down, xs + dis_x * 6 / 6,
                    const_down - 5);
                backBufferGraphics.DrawString("24 h", GuiConfig.Instance.SmallFont, blackBrush, xs + dis_x * 6 / 6 - 14,
                    const_down);

                #endregion

                //Markierung des aktiven Bereichs
                backBufferGraphics.DrawLine(ColorsPV.PenGreen, xs2, (ye - Float_MaxEntladetiefe1_y - d_oLimit1),
                    (xs2 + x_difference_1), (ye - Float_MaxEntladetiefe1_y - d_oLimit1));
                // The green band above covers the span from the first to the second time point and
                // uses the first pair of limits. With limits of 30 and 80, its centre is at y = 81
                // - 17.4 - 14.5 = 49.1, so the 29-pixel band spans y 34.6 to 63.6, which is 80 %
                // down to 30 %. The yellow bands cover 0 up to the first time point, and the
                // second time point up to 1440, both with the second pair of limits.
                backBufferGraphics.DrawLine(ColorsPV.PenYellow, prewx, (ye - Float_MaxEntladetiefe2_y - d_oLimit2),
                    prewx + x_difference_2, (ye - Float_MaxEntladetiefe2_y - d_oLimit2));
                backBufferGraphics.DrawLine(ColorsPV.PenYellow, xs3, (ye - Float_MaxEntladetiefe2_y - d_oLimit2),
                    xs3 + x_difference_3, (ye - Float_MaxEntladetiefe2_y - d_oLimit2));

                // Grey vertical lines mark the two time points. They run from y 115, below the
                // 85-pixel layout, up to y 16.
                backBufferGraphics.DrawLine(greyPen, xs2, 115, xs2, (const_top + 3));
                backBufferGraphics.DrawLine(greyPen, xs3, 115, xs3, (const_top + 3));
                #endregion

                // The bitmap stays referenced both by _backBuffer and by the picture box. Because
                // SizeMode is AutoSize, the picture box takes on the bitmap's size.
                this.pictureBox1.Image = _backBuffer;
        }
            #endregion
        }

        #region Designer

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen freigegeben werden sollen</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.ImeMode = ImeMode.NoControl;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Margin = new Padding(4);
            this.pictureBox1.Name = StringTable.StringTable.GetString2(180478);
            this.pictureBox1.Size = new Size(270, 83);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ucChart
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.pictureBox1);
            this.Margin = new Padding(4);
            this.Name = StringTable.StringTable.GetString2(180498);
            this.Size = new Size(270, 83);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
