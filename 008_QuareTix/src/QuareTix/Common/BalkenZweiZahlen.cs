/*
 * A WinForms user control that draws a horizontal scale bar into a picture box, with one numeric
 * editor above each of two markers. The left editor's value marks where the green section ends,
 * and the right editor's value marks where the red section starts. A value change in either editor
 * runs PaintModulanzahl. That method first ties each editor's limits to the other's value, then
 * redraws the bitmap and places each editor above its marker, and last nudges the editors so they
 * don't overlap and stay within the left half. _absWidth is written during painting and read by
 * GetXPos.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using QuareTix.PVSOL.Configuration;

namespace QuareTix.Common
{
    public class BalkenZweiZahlen : UserControl
    {
        /// <summary>
        /// Pixel width of one scale step of 10 units, recomputed on each paint before any marker
        /// position is taken.
        /// </summary>
        private double _absWidth;
        private System.ComponentModel.IContainer components;
        private UltraNumericEditor numRight;
        private UltraNumericEditor numLeft;
        private PictureBox pictureBox1;

        public BalkenZweiZahlen()
        {
            components = null;
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            PaintModulanzahl();
        }

        /// <summary>
        /// Maps to the right editor's value, which sets where the red section begins.
        /// </summary>
        public double AbsVal
        {
            get
            {
                double result = Convert.ToDouble(numRight.Value);
                return result;
            }
            set
            {
                numRight.Value = value;
            }
        }

        /// <summary>
        /// Maps to the left editor's lower limit, which is also the scale origin used by the tick
        /// labels and GetXPos.
        /// </summary>
        public double From
        {
            get
            {
                double result = Convert.ToDouble(numLeft.MinValue);
                return result;
            }
            set
            {
                numLeft.MinValue = value;
            }
        }

        public double RelVal
        {
            get
            {
                double result = Convert.ToDouble(numLeft.Value);
                return result;
            }
            set
            {
                numLeft.Value = value;
            }
        }

        /// <summary>
        /// Maps to the right editor's upper limit; the drawn scale always spans From to From + 80,
        /// so To does not affect the drawing.
        /// </summary>
        public double To
        {
            get
            {
                double result = Convert.ToDouble(numRight.MaxValue);
                return result;
            }
            set
            {
                numRight.MaxValue = value;
            }
        }

        public void PaintModulanzahl()
        {
            // Limits are set first so neither editor can move past the other's current value.
            EinstellenMinMax();

            var modOut = new Bitmap(pictureBox1.Width, pictureBox1.Height);

            using (Graphics g = Graphics.FromImage(modOut))
            {
                var solidBrush = new SolidBrush(QuareTix.PVSOL.Configuration.ColorsPV.BordersMainMenuFonts);
                Pen penRed;
                var thickPen = new Pen(solidBrush);
                thickPen.Width = 3f;
                penRed = thickPen;
                Pen patPenGreenThick;
                var thinPen = new Pen(solidBrush);
                thinPen.Width = 1f;
                patPenGreenThick = thinPen;

                // The bar ends at half the picture width minus 8; with width 451 this is 225 - 8 =
                // 217.
                int whal = pictureBox1.Width / 2 - 8;

                g.Clear(Color.White);

                //Liniatur:
                ColorsPV.PenYellow.Width = 1;

                //volle metallleiste:
                g.DrawRectangle(ColorsPV.PenYellow, 4, 35, whal - 4, 10);
                g.FillRectangle(ColorsPV.BrushYellow, 4, 35, whal - 4, 10);

                // The integer division happens before the result is stored as a double, so 217 / 8
                // gives 27 and not 27.125.
                _absWidth = whal / 8;

                //einteilung
                for (int i = 0; i <= 8; i += 1)
                {
                    // Ticks fall at 4, 31, 58 and on up to 220 when _absWidth is 27.
                    int divx = 4 + Convert.ToInt32(_absWidth * i);
                    g.DrawLine(patPenGreenThick, new Point(divx, 50), new Point(divx, 52));
                    g.DrawString((this.From + (i * 10)).ToString(), GuiConfig.Instance.SmallFont, solidBrush, new PointF(divx - 5, 55));
                }

                //green
                int x2 = GetXPos(numLeft.Value);
                // Green fills from the bar's left edge up to the left marker.
                g.FillRectangle(ColorsPV.BrushGreen, 4, 35, x2 - 4, 10);
                g.DrawLine(patPenGreenThick, new Point(x2, 31), new Point(x2, 45));
                VerschiebeAnzeige(numLeft, x2);

                //red
                int x1 = GetXPos(numRight.Value);
                // Red fills from the right marker to the bar's end at whal.
                g.FillRectangle(ColorsPV.BrushRed, x1, 35, whal - x1, 10);
                g.DrawLine(penRed, new Point(x1, 28), new Point(x1, 45));
                VerschiebeAnzeige(numRight, x1);

                GeneriereRichtigesTextLayout();
            }

            pictureBox1.Image = modOut;
        }

        /// <summary>
        /// Wired to ValidationError on both editors.
        /// </summary>
        private void UltraNumericEditor2_ValidationError(object sender, ValidationErrorEventArgs e)
        {
            UltraNumericEditor editor = (UltraNumericEditor)sender;
            editor.Value = editor.Value;
        }

        /// <summary>
        /// Shared ValueChanged handler for both editors, so any edit redraws the whole control.
        /// </summary>
        private void Ultragerate_ValueChanged(object sender, EventArgs e)
        {
            PaintModulanzahl();
        }

        private int GetXPos(object value)
        {
            // One scale step per 10 units above From. Example: value 30 with From 0 and _absWidth 27 gives 4 + 81 = 85.
            double absSize = (Convert.ToDouble(value) - this.From) / 10;
            int xpos = 4 + Convert.ToInt32(_absWidth * absSize);
            return xpos;
        }


        /// <summary>
        /// With left at 20 and width 45 against right at 60, 20 + 45 - 60 = 5 &gt; 0, so this
        /// returns true.
        /// </summary>
        private bool IsLeftBorderOverlap(Control left, Control right)
        {
            int r = left.Left + left.Width - right.Left;
            bool result = r > 0;
            return result;
        }

        /// <summary>
        /// The steps run in order. First, the right editor is pushed clear of the left one. Next, a
        /// negative left position is shifted to zero, and the right editor moves with it if they
        /// overlap. Last, the right editor is pulled back inside the left half, and the left one
        /// follows if they overlap again.
        /// </summary>
        private void GeneriereRichtigesTextLayout()
        {
            //rechter endwert zu lilnken anfangswert einstellen
            int x = numLeft.Left + numLeft.Width - numRight.Left;
            if (x > 0)
            {
                numRight.Left = numRight.Left + x;
            }

            x = numLeft.Left;
            if (x < 0)
            {
                x = System.Math.Abs(x);
                numLeft.Left = numLeft.Left + x;
                if (this.IsLeftBorderOverlap(numLeft, numRight))
                {
                    numRight.Left = numRight.Left + x;
                }
            }

            //rechten endwert nicht aus dem Bild reinstellen
            x = numRight.Left + numRight.Width - pictureBox1.Width / 2;
            if (x > 0)
            {
                numRight.Left = numRight.Left - x;
                if (this.IsLeftBorderOverlap(numLeft, numRight))
                {
                    numLeft.Left = numLeft.Left - x;
                }
            }
        }

        private void VerschiebeAnzeige(Control c, int xpos)
        {
            // The editor starts 20 pixels left of its marker; marker 85 gives Left 65. It is then
            // clamped to stay between 0 and half the picture width.
            c.Left = xpos - 20;

            if (c.Left < 0)
            {
                c.Left = 0;
            }

            if (c.Left + c.Width > pictureBox1.Width / 2)
            {
                c.Left = pictureBox1.Width / 2 - c.Width;
            }
        }

        private void EinstellenMinMax()
        {
            numLeft.MaxValue = numRight.Value;
            numRight.MinValue = numLeft.Value;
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
            this.numRight = new UltraNumericEditor();
            this.numLeft = new UltraNumericEditor();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // numRight
            // 
            this.numRight.AlwaysInEditMode = true;
            this.numRight.Anchor = AnchorStyles.Left;
            this.numRight.Location = new System.Drawing.Point(88, 4);
            this.numRight.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.numRight.MaskInput = "nnn";
            this.numRight.MaxValue = 200;
            this.numRight.MinValue = 0;
            this.numRight.Name = "numRight";
            this.numRight.NumericType = NumericType.Double;
            this.numRight.PromptChar = ' ';
            this.numRight.Size = new System.Drawing.Size(45, 21);
            this.numRight.TabIndex = 26;
            this.numRight.ValueChanged += new System.EventHandler(Ultragerate_ValueChanged);
            this.numRight.ValidationError += new UltraNumericEditor.ValidationErrorEventHandler(UltraNumericEditor2_ValidationError);
            // 
            // numLeft
            // 
            this.numLeft.AlwaysInEditMode = true;
            this.numLeft.Anchor = AnchorStyles.Left;
            this.numLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numLeft.Location = new System.Drawing.Point(20, 4);
            this.numLeft.MaskInput = "nnn";
            this.numLeft.MaxValue = 1000;
            this.numLeft.MinValue = 0;
            this.numLeft.Name = "numLeft";
            this.numLeft.NumericType = NumericType.Double;
            this.numLeft.PromptChar = ' ';
            this.numLeft.Size = new System.Drawing.Size(45, 22);
            this.numLeft.TabIndex = 25;
            this.numLeft.ValueChanged += new System.EventHandler(Ultragerate_ValueChanged);
            this.numLeft.ValidationError += new UltraNumericEditor.ValidationErrorEventHandler(UltraNumericEditor2_ValidationError);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(451, 64);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // BalkenZweiZahlen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.numRight);
            this.Controls.Add(this.numLeft);
            this.Controls.Add(this.pictureBox1);
            this.Name = "BalkenZweiZahlen";
            this.Size = new System.Drawing.Size(451, 64);
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
