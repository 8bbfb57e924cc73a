// Stands in for the Infragistics WinForms controls: the chart (UltraChart) with its styles,
// paint elements, series and data points. The chart is a System.Windows.Forms Control that draws
// the data it is given with System.Drawing: titles, axes with labels, grid lines, the series as
// lines, areas, columns or scatter points, and a legend -- the plainest drawing that shows the data.
namespace Infragistics.UltraChart.Shared.Styles
{
    /// <summary>
    /// Only seven of UltraChart's chart types exist here. Surface3D is drawn as plain lines like
    /// LineChart, ColumnLineChart as columns only, and ScatterLine the same as ScatterLineChart.
    /// </summary>
    public enum ChartType { ColumnChart, LineChart, AreaChart, ColumnLineChart, ScatterLineChart, ScatterLine, Surface3D }

    public enum LineDrawStyle { Solid, Dot }

    public enum AxisLabelLayoutBehaviors { None, Auto }

    public enum TextOrientation { Horizontal, VerticalLeftFacing, Custom }

    public enum AxisTickStyle { Smart, Percentage }

    public enum PaintElementType { SolidFill, None }

    public enum AxisRangeType { Automatic, Custom }

    public enum ColorModels { CustomLinear, CustomRandom, CustomSkin, CustomSkinSparkline, LinearRange }

    public enum LegendLocation { Top, Bottom, Left, Right }

    public enum GradientStyle { None, Horizontal, HorizontalDecendent, Vertical }

    public enum FillHatchStyle { None, ForwardDiagonal, Horizontal, OutlinedDiamond, Small20Percent, Vertical }

    public enum SymbolIconSize { Size8, Medium, Custom8x8, ExtraExtraExtraLarge }

    public enum SymbolIcon { Square, Cross, Diamond }

    public enum ChartTypeData { DefaultData, ContinuousData, SeriesOnly, ZeroAligned }

    public enum AxisIntervalType { Milliseconds }

    public enum NumericAxisType { Linear }

    public enum TooltipStyle { Custom, CustomFormat, CustomWithChartDataColumn }
}

namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>A series of a composite chart.</summary>
    public interface ISeries
    {
    }
}

namespace Infragistics.UltraChart.Resources
{
    using System.Collections;

    /// <summary>Turns a label (context["LABEL"]) into the text the chart shows.</summary>
    public interface IRenderLabel
    {
        string ToString(Hashtable context);
    }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    using System.Collections.Generic;
    using System.Drawing;
    using Infragistics.UltraChart.Data.Series;
    using Infragistics.UltraChart.Shared.Styles;

    /// <summary>How a chart element is filled.</summary>
    public class PaintElement
    {
        public PaintElementType ElementType { get; set; }

        public Color Fill { get; set; } = Color.Empty;

        public Color FillStopColor { get; set; } = Color.Empty;

        public GradientStyle FillGradientStyle { get; set; }

        public byte FillOpacity { get; set; } = 255;

        public FillHatchStyle Hatch { get; set; }
    }

    public class ChartDataPoint
    {
    }

    public class XYDataPoint : ChartDataPoint
    {
        public double ValueX { get; set; }

        public double ValueY { get; set; }

        public PaintElement PE { get; set; } = new PaintElement();
    }

    public class XYSeriesData
    {
        public string ValueXColumn { get; set; }

        public string ValueYColumn { get; set; }
    }

    public class PaintElementCollection : List<PaintElement>
    {
    }

    public class DataPointCollection : List<ChartDataPoint>
    {
    }

    public class XYSeries : ISeries
    {
        public string Key { get; set; }

        public XYSeriesData Data { get; } = new XYSeriesData();

        public PaintElementCollection PEs { get; } = new PaintElementCollection();

        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class GradientEffect
    {
    }

    public class CompositeLegend
    {
    }

    public class ColumnChart3DAppearance
    {
        /// <summary>Space between the columns of a category, in column widths.</summary>
        public int ColumnSpacing { get; set; }
    }
}

namespace Infragistics.Win.UltraWinChart
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Infragistics.UltraChart.Data.Series;
    using Infragistics.UltraChart.Resources;
    using Infragistics.UltraChart.Resources.Appearance;
    using Infragistics.UltraChart.Shared.Styles;

    public class Margins
    {
        public int Left { get; set; }

        public int Right { get; set; }

        public int Top { get; set; }

        public int Bottom { get; set; }
    }

    public class MarginValue
    {
        public double Value { get; set; }
    }

    public class AxisMargin
    {
        public MarginValue Far { get; } = new MarginValue();
    }

    public class LabelLayout
    {
        public AxisLabelLayoutBehaviors Behavior { get; set; }
    }

    public class SeriesLabels
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 7f);

        public Color FontColor { get; set; } = Color.Black;

        public string FormatString { get; set; }

        public StringAlignment HorizontalAlign { get; set; }

        public StringAlignment VerticalAlign { get; set; }

        public TextOrientation Orientation { get; set; }

        public LabelLayout Layout { get; } = new LabelLayout();

        public bool Visible { get; set; } = true;
    }

    public class AxisLabels
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 7f);

        public Color FontColor { get; set; } = Color.DimGray;

        /// <summary>Label text: "&lt;DATA_VALUE:format&gt;", "&lt;ITEM_LABEL&gt;" or a number format.</summary>
        public string ItemFormatString { get; set; }

        public StringAlignment HorizontalAlign { get; set; }

        public StringAlignment VerticalAlign { get; set; }

        /// <summary>
        /// Orientation, OrientationAngle, Flip and the two align settings are not read. DrawLabel
        /// always writes axis labels horizontally in a box it places itself, whereas UltraChart
        /// turns them, for example upwards for VerticalLeftFacing.
        /// </summary>
        public TextOrientation Orientation { get; set; }

        public int OrientationAngle { get; set; }

        public bool Flip { get; set; }

        public LabelLayout Layout { get; } = new LabelLayout();

        public SeriesLabels SeriesLabels { get; } = new SeriesLabels();

        public bool Visible { get; set; } = true;
    }

    public class GridLines
    {
        public byte AlphaLevel { get; set; } = 255;

        public Color Color { get; set; } = Color.Gainsboro;

        public LineDrawStyle DrawStyle { get; set; }

        public bool Visible { get; set; }
    }

    public class AxisItem
    {
        public bool Visible { get; set; } = true;

        public int Extent { get; set; }

        public AxisLabels Labels { get; } = new AxisLabels();

        public Color LineColor { get; set; } = Color.DimGray;

        public int LineThickness { get; set; } = 1;

        public GridLines MajorGridLines { get; } = new GridLines { Visible = true };

        public GridLines MinorGridLines { get; } = new GridLines();

        public AxisMargin Margin { get; } = new AxisMargin();

        public NumericAxisType NumericAxisType { get; set; }

        public AxisRangeType RangeType { get; set; }

        public double RangeMin { get; set; }

        public double RangeMax { get; set; }

        /// <summary>Distance between labelled ticks; 0 picks a round step.</summary>
        public double TickmarkInterval { get; set; }

        public AxisIntervalType TickmarkIntervalType { get; set; }

        public double TickmarkPercentage { get; set; }

        public AxisTickStyle TickmarkStyle { get; set; }
    }

    public class AxisAppearance
    {
        public Color BackColor { get; set; } = Color.Empty;

        public PaintElement PE { get; set; } = new PaintElement();

        public AxisItem X { get; } = new AxisItem();

        public AxisItem Y { get; } = new AxisItem();

        /// <summary>
        /// X2, Y2, Z and Z2 are never read by Draw, so they stay undrawn even when made visible.
        /// UltraChart draws these as secondary and depth axes.
        /// </summary>
        public AxisItem X2 { get; } = new AxisItem { Visible = false };

        public AxisItem Y2 { get; } = new AxisItem { Visible = false };

        public AxisItem Z { get; } = new AxisItem { Visible = false };

        public AxisItem Z2 { get; } = new AxisItem { Visible = false };
    }

    public class BorderAppearance
    {
        public Color Color { get; set; } = Color.Gray;

        /// <summary>
        /// DrawBorder does not read this and always draws square corners; UltraChart rounds the
        /// border's corners by this radius.
        /// </summary>
        public int CornerRadius { get; set; }

        public int Thickness { get; set; } = 1;
    }

    public class ColorAppearance
    {
        public byte AlphaLevel { get; set; } = 255;

        public Color ColorBegin { get; set; } = Color.SteelBlue;

        public Color ColorEnd { get; set; } = Color.DarkOrange;

        public Color[] CustomPalette { get; set; }

        /// <summary>
        /// ModelStyle is not read. ColorFor uses CustomPalette when one is set and otherwise blends
        /// ColorBegin to ColorEnd, whatever the model; UltraChart picks colours by the chosen
        /// model, for example at random for CustomRandom.
        /// </summary>
        public ColorModels ModelStyle { get; set; }

        internal Color ColorFor(int index, int count)
        {
            if (CustomPalette != null && CustomPalette.Length > 0)
            {
                return CustomPalette[index % CustomPalette.Length];
            }

            // Evenly between the begin and end colours.
            double t = count <= 1 ? 0 : (double)index / (count - 1);
            return Color.FromArgb(
                (int)(ColorBegin.R + (ColorEnd.R - ColorBegin.R) * t),
                (int)(ColorBegin.G + (ColorEnd.G - ColorBegin.G) * t),
                (int)(ColorBegin.B + (ColorEnd.B - ColorBegin.B) * t));
        }
    }

    public class LegendsCollection : List<CompositeLegend>
    {
    }

    public class SeriesCollection : List<ISeries>
    {
    }

    public class CompositeChartAppearance
    {
        public LegendsCollection Legends { get; } = new LegendsCollection();

        public SeriesCollection Series { get; } = new SeriesCollection();
    }

    /// <summary>A table the chart reads: a DataTable, or anything with a DataTable in it.</summary>
    public class ChartDataSource
    {
        private readonly UltraChart chart;

        internal ChartDataSource(UltraChart chart)
        {
            this.chart = chart;
        }

        public object DataSource { get; set; }

        /// <summary>Whether each column, rather than each row, is a series.</summary>
        public bool SwapRowsAndColumns { get; set; }

        public bool ZeroAligned { get; set; }

        internal string[] RowLabels { get; private set; }

        internal DataTable Table { get; private set; }

        public void DataBind()
        {
            Table = DataSource as DataTable ?? (DataSource as DataView)?.ToTable() ?? (DataSource as DataSet)?.Tables.Cast<DataTable>().FirstOrDefault();
            chart.Invalidate();
        }

        /// <summary>Names for the rows (the series), shown in the legend.</summary>
        public void SetRowLabels(string[] labels)
        {
            RowLabels = labels;
            chart.Invalidate();
        }
    }

    public class ScatterAppearance
    {
        public int ColumnX { get; set; }

        public int ColumnY { get; set; } = 1;

        public bool ConnectWithLines { get; set; }

        public SymbolIcon Icon { get; set; }

        public SymbolIconSize IconSize { get; set; }
    }

    public class ScatterLineAppearance
    {
        internal ScatterLineAppearance(UltraChart chart)
        {
            LineData = new ChartDataSource(chart);
            ScatterData = new ChartDataSource(chart);
        }

        public ChartDataSource LineData { get; }

        public ChartDataSource ScatterData { get; }

        public ScatterAppearance Scatter { get; } = new ScatterAppearance();
    }

    public class EffectsCollection : List<object>
    {
    }

    /// <summary>
    /// The effects are kept but never applied by Draw, whereas UltraChart renders the gradient,
    /// shadow and similar effects added here.
    /// </summary>
    public class EffectsAppearance
    {
        public EffectsCollection Effects { get; } = new EffectsCollection();
    }

    public class LegendAppearance
    {
        public bool Visible { get; set; }

        public LegendLocation Location { get; set; } = LegendLocation.Right;

        /// <summary>
        /// DrawLegend does not read BackgroundColor, BorderColor, BorderThickness or Margins, so
        /// the legend gets no box of its own. UltraChart paints the legend's background and border
        /// from these settings.
        /// </summary>
        public Color BackgroundColor { get; set; } = Color.Empty;

        public Color BorderColor { get; set; } = Color.Empty;

        public int BorderThickness { get; set; }

        public ChartTypeData DataAssociation { get; set; }

        public string FormatString { get; set; }

        public Margins Margins { get; } = new Margins();

        public string MoreIndicatorText { get; set; }

        /// <summary>Share of the chart's width or height the legend takes, in percent.</summary>
        public int SpanPercentage { get; set; } = 20;
    }

    public class TitleAppearance
    {
        public string Text { get; set; }

        public bool Visible { get; set; } = true;

        public int Extent { get; set; }

        public Font Font { get; set; }

        public Color FontColor { get; set; } = Color.Black;

        public StringAlignment HorizontalAlign { get; set; }

        /// <summary>
        /// Not read: DrawTitle centres every title vertically in its strip and also ignores
        /// Margins, whereas UltraChart applies both.
        /// </summary>
        public StringAlignment VerticalAlign { get; set; }

        public Margins Margins { get; } = new Margins();

        public bool WrapText { get; set; }
    }

    /// <summary>
    /// Only stored: this chart handles no mouse movement and shows no tooltips, whereas UltraChart
    /// shows one for the data point under the pointer.
    /// </summary>
    public class TooltipsAppearance
    {
        public TooltipStyle Format { get; set; }

        public string FormatString { get; set; }

        public Color HighlightFillColor { get; set; }

        public Color HighlightOutlineColor { get; set; }
    }

    public class UltraChart : Control, ISupportInitialize
    {
        private static readonly Regex Token = new Regex("<([A-Z_]+)(?::([^>]*))?>");

        public UltraChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Data = new ChartDataSource(this);
            ScatterLineChart = new ScatterLineAppearance(this);
        }

        public ChartType ChartType { get; set; }

        public AxisAppearance Axis { get; } = new AxisAppearance();

        public BorderAppearance Border { get; } = new BorderAppearance();

        public ColorAppearance ColorModel { get; } = new ColorAppearance();

        public object ColumnChart { get; } = new ColumnChart3DAppearance();

        public CompositeChartAppearance CompositeChart { get; } = new CompositeChartAppearance();

        public ChartDataSource Data { get; }

        /// <summary>The table shown; DataBind() reads it.</summary>
        public object DataSource
        {
            get { return Data.DataSource; }
            set { Data.DataSource = value; }
        }

        public EffectsAppearance Effects { get; } = new EffectsAppearance();

        public string EmptyChartText { get; set; }

        /// <summary>Label renderers (IRenderLabel) by name; legend labels are passed through them.</summary>
        public Hashtable LabelHash { get; set; }

        public LegendAppearance Legend { get; } = new LegendAppearance();

        public ScatterLineAppearance ScatterLineChart { get; }

        public TitleAppearance TitleTop { get; } = new TitleAppearance();

        public TitleAppearance TitleLeft { get; } = new TitleAppearance();

        public TitleAppearance TitleBottom { get; } = new TitleAppearance();

        public TooltipsAppearance Tooltips { get; } = new TooltipsAppearance();

        public void DataBind()
        {
            Data.DataBind();
        }

        /// <summary>Draws the chart at its current size into an image file.</summary>
        public void SaveTo(string fileName, ImageFormat format)
        {
            using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }

                bitmap.Save(fileName, format);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private sealed class Series
        {
            internal string Label;
            internal List<PointF> Points = new List<PointF>();
            internal bool Scatter;
        }

        /// <summary>The series to draw and the category names (for category charts).</summary>
        private List<Series> CollectSeries(out List<string> categories)
        {
            categories = null;
            var result = new List<Series>();
            if (ChartType == ChartType.ScatterLineChart || ChartType == ChartType.ScatterLine)
            {
                var scatter = ScatterLineChart.ScatterData.Table;
                var s = ScatterLineChart.Scatter;
                if (scatter != null && scatter.Columns.Count > Math.Max(s.ColumnX, s.ColumnY))
                {
                    var series = new Series { Label = scatter.Columns[s.ColumnY].ColumnName, Scatter = true };
                    foreach (DataRow row in scatter.Rows)
                    {
                        if (TryNumber(row[s.ColumnX], out var x) && TryNumber(row[s.ColumnY], out var y))
                        {
                            series.Points.Add(new PointF((float)x, (float)y));
                        }
                    }

                    result.Add(series);
                }

                AddTableSeries(result, ScatterLineChart.LineData, true, out _);
            }
            else
            {
                AddTableSeries(result, Data, false, out categories);
            }

            if (result.Count == 0)
            {
                // Nothing bound: the composite series' own points.
                foreach (var xy in CompositeChart.Series.OfType<XYSeries>())
                {
                    var series = new Series { Label = xy.Key };
                    series.Points.AddRange(xy.Points.OfType<XYDataPoint>().Select(p => new PointF((float)p.ValueX, (float)p.ValueY)));
                    result.Add(series);
                }
            }

            return result;
        }

        /// <summary>
        /// Rows are series and numeric columns the points (or the other way round when swapped);
        /// as XY, the first numeric column of each row is X.
        /// </summary>
        private void AddTableSeries(List<Series> result, ChartDataSource source, bool xy, out List<string> categories)
        {
            categories = new List<string>();
            var table = source.Table;
            if (table == null || table.Rows.Count == 0)
            {
                return;
            }

            var numeric = table.Columns.Cast<DataColumn>().Where(c => IsNumeric(c.DataType)).ToList();
            var text = table.Columns.Cast<DataColumn>().FirstOrDefault(c => c.DataType == typeof(string));
            if (source.SwapRowsAndColumns)
            {
                categories.AddRange(table.Rows.Cast<DataRow>().Select((r, i) => text != null ? r[text].ToString() : (i + 1).ToString(CultureInfo.CurrentCulture)));
                foreach (var column in numeric)
                {
                    var series = new Series { Label = column.ColumnName };
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (TryNumber(table.Rows[i][column], out var v))
                        {
                            series.Points.Add(new PointF(i, (float)v));
                        }
                    }

                    result.Add(series);
                }

                return;
            }

            categories.AddRange(numeric.Select(c => c.Caption));
            for (int r = 0; r < table.Rows.Count; r++)
            {
                var row = table.Rows[r];
                var label = source.RowLabels != null && r < source.RowLabels.Length ? source.RowLabels[r] : text != null ? row[text].ToString() : null;
                var series = new Series { Label = label };
                for (int i = 0; i < numeric.Count; i++)
                {
                    if (TryNumber(row[numeric[i]], out var v))
                    {
                        series.Points.Add(new PointF(i, (float)v));
                    }
                }

                result.Add(series);
            }
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var back = new SolidBrush(BackColor))
            {
                g.FillRectangle(back, bounds);
            }

            var area = Rectangle.Inflate(bounds, -4, -4);
            area = DrawTitle(g, TitleTop, area, DockStyle.Top);
            area = DrawTitle(g, TitleBottom, area, DockStyle.Bottom);
            area = DrawTitle(g, TitleLeft, area, DockStyle.Left);

            var series = CollectSeries(out var categories);
            bool category = categories != null && categories.Count > 0;
            if (series.Count == 0 || series.All(s => s.Points.Count == 0))
            {
                if (!string.IsNullOrEmpty(EmptyChartText))
                {
                    TextRenderer.DrawText(g, EmptyChartText, Font, area, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }

                DrawBorder(g, bounds);
                return;
            }

            if (Legend.Visible)
            {
                area = DrawLegend(g, series, area);
            }

            bool columns = ChartType == ChartType.ColumnChart || ChartType == ChartType.ColumnLineChart;
            var xs = series.SelectMany(s => s.Points).Select(p => (double)p.X).ToList();
            var ys = series.SelectMany(s => s.Points).Select(p => (double)p.Y).ToList();
            double xMin = Axis.X.RangeType == AxisRangeType.Custom ? Axis.X.RangeMin : xs.Min();
            double xMax = Axis.X.RangeType == AxisRangeType.Custom ? Axis.X.RangeMax : xs.Max();
            double yMin = Axis.Y.RangeType == AxisRangeType.Custom ? Axis.Y.RangeMin : ys.Min();
            double yMax = Axis.Y.RangeType == AxisRangeType.Custom ? Axis.Y.RangeMax : ys.Max();
            if (Axis.Y.RangeType != AxisRangeType.Custom && (Data.ZeroAligned || columns || ChartType == ChartType.AreaChart))
            {
                yMin = Math.Min(0, yMin);
                yMax = Math.Max(0, yMax);
            }

            if (category)
            {
                xMin = -0.5;
                xMax = categories.Count - 0.5;
            }

            if (xMax <= xMin)
            {
                xMax = xMin + 1;
            }

            if (yMax <= yMin)
            {
                yMax = yMin + 1;
            }

            double yStep = Axis.Y.TickmarkInterval > 0 && Axis.Y.RangeType == AxisRangeType.Custom ? Axis.Y.TickmarkInterval : NiceStep(yMax - yMin);
            if (Axis.Y.RangeType != AxisRangeType.Custom)
            {
                yMin = Math.Floor(yMin / yStep) * yStep;
                yMax = Math.Ceiling(yMax / yStep) * yStep;
            }

            // Room for the axis labels.
            int yLabelWidth = Axis.Y.Visible && Axis.Y.Labels.Visible ? Math.Max(Axis.Y.Extent, 40) : 4;
            int xLabelHeight = Axis.X.Visible && Axis.X.Labels.Visible ? Math.Max(Axis.X.Extent, Axis.X.Labels.Font.Height + 6) : 4;
            var plot = Rectangle.FromLTRB(area.Left + yLabelWidth, area.Top + 4, area.Right - 8, area.Bottom - xLabelHeight);
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                DrawBorder(g, bounds);
                return;
            }

            // An axis paint element of type None paints no background.
            if (!Axis.BackColor.IsEmpty && Axis.PE.ElementType != PaintElementType.None)
            {
                using (var axisBack = new SolidBrush(Axis.BackColor))
                {
                    g.FillRectangle(axisBack, plot);
                }
            }

            Func<double, float> px = x => (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height);

            // Y axis: grid lines and labels at each step.
            using (var gridPen = new Pen(Color.FromArgb(Axis.Y.MajorGridLines.AlphaLevel, Axis.Y.MajorGridLines.Color)))
            {
                // Only the Y axis's major grid lines are drawn. The X axis's major grid lines and
                // all minor grid lines are never drawn, though UltraChart draws them when their
                // Visible is set.
                gridPen.DashStyle = Axis.Y.MajorGridLines.DrawStyle == LineDrawStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
                for (double y = yMin; y <= yMax + yStep / 1000; y += yStep)
                {
                    float yy = py(y);
                    if (Axis.Y.MajorGridLines.Visible)
                    {
                        g.DrawLine(gridPen, plot.Left, yy, plot.Right, yy);
                    }

                    if (Axis.Y.Visible && Axis.Y.Labels.Visible)
                    {
                        DrawLabel(g, FormatLabel(Axis.Y.Labels.ItemFormatString, y, null), Axis.Y.Labels, new RectangleF(area.Left, yy - 8, yLabelWidth - 4, 16), StringAlignment.Far);
                    }
                }
            }

            // X axis labels: the categories, or round steps of the X values.
            if (Axis.X.Visible && Axis.X.Labels.Visible)
            {
                if (category)
                {
                    int every = Math.Max(1, (int)Math.Ceiling(categories.Count * 40.0 / plot.Width));
                    for (int i = 0; i < categories.Count; i += every)
                    {
                        float x = px(i);
                        DrawLabel(g, FormatLabel(Axis.X.Labels.ItemFormatString, i, categories[i]), Axis.X.Labels, new RectangleF(x - 30, plot.Bottom + 2, 60, xLabelHeight - 2), StringAlignment.Center);
                    }
                }
                else
                {
                    double xStep = Axis.X.TickmarkInterval > 0 ? Axis.X.TickmarkInterval : NiceStep(xMax - xMin);
                    for (double x = Math.Ceiling(xMin / xStep) * xStep; x <= xMax + xStep / 1000; x += xStep)
                    {
                        DrawLabel(g, FormatLabel(Axis.X.Labels.ItemFormatString, x, null), Axis.X.Labels, new RectangleF(px(x) - 30, plot.Bottom + 2, 60, xLabelHeight - 2), StringAlignment.Center);
                    }
                }
            }

            var state = g.Save();
            g.SetClip(plot);
            for (int s = 0; s < series.Count; s++)
            {
                var color = Color.FromArgb(ColorModel.AlphaLevel, ColorModel.ColorFor(s, series.Count));
                var points = series[s].Points.Select(p => new PointF(px(p.X), py(p.Y))).ToArray();
                if (columns && category && s < series.Count)
                {
                    // Each category holds one column per series, side by side.
                    float slot = (float)plot.Width / categories.Count;
                    // Columns fill a fixed 80 % of each category slot. For example, a 400 px plot
                    // with 4 categories gives a 100 px slot, and 2 series get 40 px each.
                    // ColumnSpacing is not read here, whereas UltraChart spaces the columns by it.
                    float width = slot * 0.8f / series.Count;
                    using (var brush = new SolidBrush(color))
                    {
                        foreach (var p in series[s].Points)
                        {
                            float left = px(p.X) - slot * 0.4f + s * width;
                            float top = Math.Min(py(p.Y), py(0));
                            float height = Math.Abs(py(p.Y) - py(0));
                            g.FillRectangle(brush, left, top, Math.Max(1, width - 1), Math.Max(1, height));
                        }
                    }
                }
                else if (ChartType == ChartType.AreaChart && points.Length > 1)
                {
                    using (var brush = new SolidBrush(Color.FromArgb(Math.Min(150, (int)color.A), color)))
                    {
                        var polygon = new List<PointF> { new PointF(points[0].X, py(Math.Max(yMin, 0))) };
                        polygon.AddRange(points);
                        polygon.Add(new PointF(points[points.Length - 1].X, py(Math.Max(yMin, 0))));
                        g.FillPolygon(brush, polygon.ToArray());
                    }
                }
                else
                {
                    using (var pen = new Pen(color, 2))
                    {
                        if (points.Length > 1 && (!series[s].Scatter || ScatterLineChart.Scatter.ConnectWithLines))
                        {
                            g.DrawLines(pen, points);
                        }

                        if (series[s].Scatter)
                        {
                            foreach (var p in points)
                            {
                                g.DrawRectangle(pen, p.X - 3, p.Y - 3, 6, 6);
                            }
                        }
                    }
                }
            }

            g.Restore(state);
            using (var axisPen = new Pen(Axis.X.LineColor, Math.Max(1, Axis.X.LineThickness)))
            {
                g.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
            }

            DrawBorder(g, bounds);
        }

        private Rectangle DrawTitle(Graphics g, TitleAppearance title, Rectangle area, DockStyle side)
        {
            if (!title.Visible || string.IsNullOrEmpty(title.Text))
            {
                return area;
            }

            var font = title.Font ?? Font;
            int extent = Math.Max(title.Extent, font.Height + 4);
            using (var brush = new SolidBrush(title.FontColor))
            using (var format = new StringFormat { Alignment = title.HorizontalAlign, LineAlignment = StringAlignment.Center })
            {
                switch (side)
                {
                    case DockStyle.Top:
                        g.DrawString(title.Text, font, brush, new RectangleF(area.Left, area.Top, area.Width, extent), format);
                        return Rectangle.FromLTRB(area.Left, area.Top + extent, area.Right, area.Bottom);
                    case DockStyle.Bottom:
                        g.DrawString(title.Text, font, brush, new RectangleF(area.Left, area.Bottom - extent, area.Width, extent), format);
                        return Rectangle.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - extent);
                    default:
                        // Written upwards along the left side.
                        var state = g.Save();
                        g.TranslateTransform(area.Left, area.Bottom);
                        g.RotateTransform(-90);
                        g.DrawString(title.Text, font, brush, new RectangleF(0, 0, area.Height, extent), format);
                        g.Restore(state);
                        return Rectangle.FromLTRB(area.Left + extent, area.Top, area.Right, area.Bottom);
                }
            }
        }

        private Rectangle DrawLegend(Graphics g, List<Series> series, Rectangle area)
        {
            var labels = series.Select(s => LegendText(s.Label ?? string.Empty)).ToList();
            int line = Font.Height + 4;
            bool vertical = Legend.Location == LegendLocation.Left || Legend.Location == LegendLocation.Right;
            int span = vertical ? area.Width * Math.Max(10, Legend.SpanPercentage) / 100 : line * labels.Sum(l => l.Split('\n').Length) / Math.Max(1, series.Count) + 8;
            Rectangle box;
            Rectangle rest;
            switch (Legend.Location)
            {
                case LegendLocation.Top:
                    box = new Rectangle(area.Left, area.Top, area.Width, span);
                    rest = Rectangle.FromLTRB(area.Left, area.Top + span, area.Right, area.Bottom);
                    break;
                case LegendLocation.Bottom:
                    box = new Rectangle(area.Left, area.Bottom - span, area.Width, span);
                    rest = Rectangle.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - span);
                    break;
                case LegendLocation.Left:
                    box = new Rectangle(area.Left, area.Top, span, area.Height);
                    rest = Rectangle.FromLTRB(area.Left + span, area.Top, area.Right, area.Bottom);
                    break;
                default:
                    box = new Rectangle(area.Right - span, area.Top, span, area.Height);
                    rest = Rectangle.FromLTRB(area.Left, area.Top, area.Right - span, area.Bottom);
                    break;
            }

            int x = box.Left + 4, y = box.Top + 4;
            for (int i = 0; i < labels.Count; i++)
            {
                var size = TextRenderer.MeasureText(labels[i], Font);
                if (!vertical && x + size.Width + 16 > box.Right && x > box.Left + 4)
                {
                    x = box.Left + 4;
                    y += line;
                }

                using (var brush = new SolidBrush(ColorModel.ColorFor(i, series.Count)))
                {
                    g.FillRectangle(brush, x, y + 3, 10, 10);
                }

                TextRenderer.DrawText(g, labels[i], Font, new Point(x + 14, y), ForeColor);
                if (vertical)
                {
                    y += Math.Max(line, size.Height + 2);
                }
                else
                {
                    x += size.Width + 28;
                }
            }

            return rest;
        }

        /// <summary>A series label as the legend shows it, through the label renderers if any.</summary>
        private string LegendText(string label)
        {
            if (LabelHash == null)
            {
                return label;
            }

            // Every renderer in LabelHash is applied in turn to the legend label, whatever its
            // key. UltraChart calls a renderer only where its key appears as a token in a format
            // string.
            foreach (var renderer in LabelHash.Values.OfType<IRenderLabel>())
            {
                label = renderer.ToString(new Hashtable { ["LABEL"] = label });
            }

            return label;
        }

        private void DrawBorder(Graphics g, Rectangle bounds)
        {
            if (Border.Thickness > 0 && Border.Color.A > 0)
            {
                using (var pen = new Pen(Border.Color, Border.Thickness))
                {
                    g.DrawRectangle(pen, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1);
                }
            }
        }

        private static void DrawLabel(Graphics g, string text, AxisLabels labels, RectangleF box, StringAlignment alignment)
        {
            using (var brush = new SolidBrush(labels.FontColor))
            using (var format = new StringFormat { Alignment = alignment, LineAlignment = StringAlignment.Near })
            {
                g.DrawString(text, labels.Font, brush, box, format);
            }
        }

        /// <summary>Fills "&lt;DATA_VALUE:format&gt;" and "&lt;ITEM_LABEL&gt;"; a plain string is a number format.</summary>
        private static string FormatLabel(string format, double value, string itemLabel)
        {
            if (string.IsNullOrEmpty(format))
            {
                return itemLabel ?? value.ToString("0.##", CultureInfo.CurrentCulture);
            }

            if (!format.Contains("<"))
            {
                return itemLabel ?? value.ToString(format, CultureInfo.CurrentCulture);
            }

            return Token.Replace(format, m =>
            {
                switch (m.Groups[1].Value)
                {
                    case "ITEM_LABEL":
                        return itemLabel ?? value.ToString(CultureInfo.CurrentCulture);
                    case "DATA_VALUE":
                        return itemLabel != null && !m.Groups[2].Success ? itemLabel : value.ToString(m.Groups[2].Success ? m.Groups[2].Value : "0.##", CultureInfo.CurrentCulture);
                    // Any other token, such as <SERIES_LABEL>, stays in the text as written,
                    // whereas UltraChart replaces it with its value.
                    default:
                        return m.Value;
                }
            });
        }

        private static double NiceStep(double range)
        {
            double rough = range / 5;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double residual = rough / magnitude;
            return (residual > 5 ? 10 : residual > 2 ? 5 : residual > 1 ? 2 : 1) * magnitude;
        }

        private static bool IsNumeric(Type type)
        {
            return type == typeof(double) || type == typeof(float) || type == typeof(decimal) || type == typeof(int) || type == typeof(long) || type == typeof(short);
        }

        private static bool TryNumber(object value, out double number)
        {
            number = 0;
            if (value == null || value is DBNull)
            {
                return false;
            }

            try
            {
                number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                return !double.IsNaN(number) && !double.IsInfinity(number);
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }
    }
}
