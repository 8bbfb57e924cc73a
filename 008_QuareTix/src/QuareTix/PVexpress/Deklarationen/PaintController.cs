/*
 * Draws a horizontal bar gauge onto a caller-supplied Graphics: a yellow band from StartGraph to
 * EndGraph, a blue tick scale below it, and clamped x positions for text labels. Graph and
 * EndGraph must be set before any paint or measure call, because those methods draw or measure
 * through Graph. The Y constants fix the vertical layout. Step, Schritt and StartW, set by the
 * caller, map scale values to x pixels. The constructor creates the pens and brushes and sets
 * StartGraph to 4.
 */
using System;
using QuareTix.PVSOL.Configuration;
using System.Drawing;
using QuareTix.Common;

namespace QuareTix.PVexpress.Deklarationen
{
    public class PaintController
    {
        public const int EndSkalY = 42;
        public const int FontY = 10;
        public const int FontZweiY = 0;
        public const int StartAbsLineY = 23;
        public const int StartRelLineY = 21;
        public const int StartSkalY = 40;
        public const int StartY = 25;
        public const int UnitY = 44;
        public const int WidthY = 10;
        public SolidBrush BrushBlack;
        public Pen PenBlack;
        /// <summary>
        /// Value distance between neighbouring ticks on the scale.
        /// </summary>
        public int Schritt;
        public SolidBrush BrBlue;
        public Pen PenAccent;
        public Pen PenBlue;
        /// <summary>
        /// Value shown at the first tick.
        /// </summary>
        public int StartW;
        /// <summary>
        /// Pixels per value unit.
        /// </summary>
        public double Step;
        private int iEndGraph;
        private Graphics iGraph;
        private int iStartGraph;

        public PaintController()
        {
            InitializeComponent();
            StartGraph = 4;
        }

        public int EndGraph
        {
            get
            {
                return iEndGraph;
            }
            set
            {
                iEndGraph = value;
            }
        }

        public Graphics Graph
        {
            get
            {
                return iGraph;
            }
            set
            {
                iGraph = value;
            }
        }

        public int StartGraph
        {
            get
            {
                return iStartGraph;
            }
            set
            {
                iStartGraph = value;
            }
        }

        public void PaintBasic()
        {
            Graph.Clear(Color.White);
            ColorsPV.PenYellow.Width = 1f;
            // The band is 10 pixels high at StartY and spans from StartGraph to EndGraph.
            Graph.DrawRectangle(ColorsPV.PenYellow, StartGraph, StartY, EndGraph - StartGraph, 10);
            Graph.FillRectangle(ColorsPV.BrushYellow, StartGraph, StartY, EndGraph - StartGraph, 10);
        }

        public void PaintSkala(double min, double max)
        {
            var i = 0;
            // Pixel offset of the first tick relative to min.
            var pos = (StartW - min) * Step;
            var wert = StartW + Convert.ToInt32(i * Schritt);
            while (wert < max)
            {
                // With StartW=0, min=0, Step=2 and Schritt=10, ticks fall at x 0, 20, 40 and so
                // on, and the loop stops before the value reaches max.
                var strich = Convert.ToInt32(pos + Step * Schritt * i);
                Graph.DrawLine(PenBlue, new Point(strich, StartSkalY), new Point(strich, EndSkalY));
                Graph.DrawString(wert.ToString(), GuiConfig.Instance.SmallFont, BrBlue, new PointF(strich - 7, 44));
                i = i + 1;
                wert = StartW + Convert.ToInt32(i * Schritt);
            }
        }

        public float PaintText(ref string text, ref int value)
        {
            // Values outside the band get a "- " prefix, then are clamped to its edges.
            if (value > EndGraph | value < StartGraph)
            {
                text = string.Format("- {0}", text);
            }
            if (value > EndGraph)
            {
                value = EndGraph;
            }
            if (value < StartGraph)
            {
                value = StartGraph;
            }
            var start = value - TextLength(text) / 2;
            if (start + TextLength(text) > EndGraph)
            {
                // When centering would overflow the right edge, the text ends 10 pixels past
                // value: with EndGraph=200, value=190 and width 40, start goes from 170 to 160.
                start = value - TextLength(text) + 10;
            }
            if (start < StartGraph)
            {
                start = StartGraph;
            }
            return start;
        }

        public int TextLength(string sz)
        {
            var size = Graph.MeasureString(sz, GuiConfig.Instance.SmallFont);
            return Convert.ToInt32(size.Width);
        }

        private void InitializeComponent()
        {
            BrBlue = new SolidBrush(ColorsPV.GreenFont);
            BrushBlack = new SolidBrush(Color.Black);
            PenBlue = new Pen(BrBlue) { Width = 1f };
            PenBlack = new Pen(BrushBlack) { Width = 2f };
        }
    }
}
