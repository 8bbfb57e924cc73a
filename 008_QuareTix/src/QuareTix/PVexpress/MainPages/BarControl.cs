using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuareTix.PVexpress.MainPages
{
    /// <summary>
    /// The bar graphic of the off-grid pages (ucBatterie, ucClusters, ucZusatzgenerator), written
    /// from its callers: a caption in a column of the given width, then a bar over the scale
    /// min..max with the value filled in and written behind it. Green: value within the allowed
    /// (or recommended) range, red: outside; a bar without a range check is drawn blue.
    /// </summary>
    public class BarControl : Control
    {
        private readonly string caption;
        private readonly int captionWidth;
        private readonly int barHeight;
        private readonly double min;
        private readonly double max;
        private readonly double recMin;
        private readonly double recMax;
        private readonly bool checkRange;
        private readonly bool hasRecommended;
        private readonly double value;
        private readonly int decimals;
        private readonly int scaleSteps;
        private readonly string legend;

        /// <summary>Scale min..max; checkRange: the value must lie within it; scaleSteps: divisions of the scale.</summary>
        public BarControl(string caption, int captionWidth, int barHeight, int width, double min, double max,
            bool checkRange, double value, int decimals, int scaleSteps)
            : this(caption, captionWidth, barHeight, width, min, max, checkRange, value, decimals, scaleSteps, "")
        {
        }

        /// <summary>Scale 0..max, legend written behind the value (and shown as tool tip).</summary>
        public BarControl(string caption, int captionWidth, int barHeight, int width, double max,
            bool checkRange, double value, string legend, int decimals)
            : this(caption, captionWidth, barHeight, width, 0, max, checkRange, value, decimals, 2, legend)
        {
        }

        /// <summary>Scale min..max with the recommended range recMin..recMax; step: the value's resolution.</summary>
        public BarControl(string caption, int captionWidth, int barHeight, int width, double min, double max,
            double recMin, double recMax, double value, double step)
            : this(caption, captionWidth, barHeight, width, min, max, true, value,
                step > 0 && step < 1 ? (int)Math.Ceiling(-Math.Log10(step)) : 0, 2, "")
        {
            this.recMin = recMin;
            this.recMax = recMax;
            hasRecommended = true;
        }

        private BarControl(string caption, int captionWidth, int barHeight, int width, double min, double max,
            bool checkRange, double value, int decimals, int scaleSteps, string legend)
        {
            this.caption = caption;
            this.captionWidth = captionWidth;
            this.barHeight = barHeight;
            this.min = min;
            this.max = max;
            this.checkRange = checkRange;
            this.value = value;
            this.decimals = Math.Max(0, decimals);
            this.scaleSteps = Math.Max(1, scaleSteps);
            this.legend = legend ?? "";
            DoubleBuffered = true;
            Width = width;
            Height = barHeight + Font.Height + 4;
            if (this.legend.Trim().Length > 0)
                new ToolTip().SetToolTip(this, this.legend);
        }

        /// <summary>True when the value lies in the range the bar checks (always true without a check).</summary>
        private bool IsInRange
        {
            get
            {
                if (hasRecommended) return value >= recMin && value <= recMax;
                return !checkRange || (value >= min && value <= max);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            string valueText = Math.Round(value, decimals).ToString("N" + decimals) + legend;
            int valueWidth = TextRenderer.MeasureText(valueText, Font).Width + 4;
            int left = captionWidth;
            int barWidth = Math.Max(10, Width - captionWidth - valueWidth - 2);
            TextRenderer.DrawText(g, caption, Font, new Point(0, 0), ForeColor);

            var bar = new Rectangle(left, 1, barWidth, barHeight - 2);
            g.FillRectangle(Brushes.WhiteSmoke, bar);
            if (hasRecommended)
            {
                int x1 = ToX(recMin, bar), x2 = ToX(recMax, bar);
                g.FillRectangle(Brushes.Honeydew, x1, bar.Top, Math.Max(0, x2 - x1), bar.Height);
            }
            Brush fill = !checkRange && !hasRecommended ? Brushes.SteelBlue : (IsInRange ? Brushes.LimeGreen : Brushes.Red);
            g.FillRectangle(fill, bar.Left, bar.Top + 2, ToX(value, bar) - bar.Left, bar.Height - 4);
            g.DrawRectangle(Pens.Gray, bar);

            // scale: scaleSteps divisions, the ends labelled
            for (int i = 0; i <= scaleSteps; i++)
            {
                int x = bar.Left + bar.Width * i / scaleSteps;
                g.DrawLine(Pens.Gray, x, bar.Bottom, x, bar.Bottom + 3);
            }
            using (var small = new Font(Font.FontFamily, Math.Max(6f, Font.Size - 1.5f)))
            {
                TextRenderer.DrawText(g, Math.Round(min, decimals).ToString(), small, new Point(bar.Left, bar.Bottom + 3), Color.DimGray);
                string maxText = Math.Round(max, decimals).ToString();
                TextRenderer.DrawText(g, maxText, small,
                    new Point(bar.Right - TextRenderer.MeasureText(maxText, small).Width, bar.Bottom + 3), Color.DimGray);
            }
            TextRenderer.DrawText(g, valueText, Font, new Point(bar.Right + 4, 0), ForeColor);
        }

        private int ToX(double v, Rectangle bar)
        {
            if (max <= min) return bar.Left;
            double share = Math.Max(0, Math.Min(1, (v - min) / (max - min)));
            return bar.Left + (int)Math.Round(share * bar.Width);
        }
    }
}
