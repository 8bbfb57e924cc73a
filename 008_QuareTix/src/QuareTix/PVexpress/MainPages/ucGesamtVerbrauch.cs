/*
 * Shows monthly consumption values as a line chart in a WinForms user control. The constructor
 * builds the chart layout, applies the shared GUI configuration, stores the model and presenter,
 * then calls Update to fill the chart. Update reads the monthly list from the model and has the
 * presenter turn it into a DataTable. It then sets the titles, fixes the Y range and binds that
 * table to the chart.
 */
#region

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Source.Deklarationen;
using QuareTix.Properties;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;

#endregion

namespace QuareTix.PVexpress.MainPages
{
    /// <summary>
    /// UserControl <see langword="class"/>
    /// </summary>
    public class ucGesamtVerbrauch : UserControl
    {
        #region Felder

        #region Presenter
        /// <summary>
        /// Presenter für iOffGridPVSizing
        /// </summary>
        private IVerbrauchOffGridPresenter Presenter { get; set; }
        #endregion

        private VerbrauchModel Data;

        #endregion

        protected IContainer components;
        private UltraChart chartGesamtverbrauch;

        #region Konstruktor
        /// <summary>
        /// Initialisiert eine neue ucGesamtVerbrauch-Instanz
        /// </summary>
        /// <param name="Presenter">Control-Presenter</param>
        /// <param name="Data">ViewModell</param>
        public ucGesamtVerbrauch(IVerbrauchOffGridPresenter Presenter, VerbrauchModel Data)
        {
            this.components = null;
            InitializeComponent();
            // Runs after InitializeComponent so that the chart already exists among the controls
            // being configured.
            GuiConfig.Instance.ConfigureControls(this);

            // Both fields must be set before Update, which reads Data and Presenter.
            this.Data = Data;
            this.Presenter = Presenter;
            Update();
        }
        #endregion

        #region Methoden

        #region Paint-Methoden
        /// <summary>
        /// Functionsbasierte Zeichnungsaktualisierung
        /// </summary>
        private void Update()
        {
            Verbrauchsliste werte = Data.Verbrauch.Monate;

            DataTable temp = Presenter.SetDataTable(werte);
            // These titles replace the resource texts that InitializeComponent set earlier.
            this.chartGesamtverbrauch.TitleTop.Text = Resources.RS_Gesamtverbrauch;
            this.chartGesamtverbrauch.TitleLeft.Text = Resources.RS_VerbrauchKWh;
            this.chartGesamtverbrauch.TitleBottom.Text = Resources.RS_Monat;
            // Custom range makes the chart use RangeMin and RangeMax below instead of scaling from
            // the data.
            this.chartGesamtverbrauch.Axis.Y.RangeType = AxisRangeType.Custom;
            this.chartGesamtverbrauch.Axis.Y.RangeMin = 0.0;
            // A yearly total of 0 gives a fixed top of 10, so the axis still has height. Otherwise
            // the top is the largest month times 1.2: a maximum of 500 gives 600, leaving headroom
            // above the peak.
            this.chartGesamtverbrauch.Axis.Y.RangeMax = Data.Verbrauch.Jahreswert == 0 ? 10 : werte.Max().ToFloat() * 1.2;
            this.chartGesamtverbrauch.Data.DataSource = temp;
            this.chartGesamtverbrauch.Data.DataBind();
            this.chartGesamtverbrauch.ColorModel.CustomPalette = PVSOL.Configuration.ColorsPV.CustomChartPalette;
        }
        #endregion

        #region Methoden
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the settings so the chart
        /// applies them together.
        /// </summary>
        private void InitializeComponent()
        {
            PaintElement paintElement1 = new PaintElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucGesamtVerbrauch));
            GradientEffect gradientEffect1 = new GradientEffect();
            this.chartGesamtverbrauch = new Infragistics.Win.UltraWinChart.UltraChart();
            ((System.ComponentModel.ISupportInitialize)(this.chartGesamtverbrauch)).BeginInit();
            this.SuspendLayout();
            // 
            // chartGesamtverbrauch
            // 
            this.chartGesamtverbrauch.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
            this.chartGesamtverbrauch.Axis.BackColor = Color.FromArgb(0, 73, 171);
            paintElement1.ElementType = PaintElementType.None;
            paintElement1.Fill = Color.FromArgb(0, 73, 171);
            this.chartGesamtverbrauch.Axis.PE = paintElement1;
            this.chartGesamtverbrauch.Axis.X.Extent = 25;
            this.chartGesamtverbrauch.Axis.X.Labels.Flip = true;
            this.chartGesamtverbrauch.Axis.X.Labels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.X.Labels.FontColor = Color.DimGray;
            this.chartGesamtverbrauch.Axis.X.Labels.HorizontalAlign = StringAlignment.Near;
            this.chartGesamtverbrauch.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:0.00>";
            this.chartGesamtverbrauch.Axis.X.Labels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.X.Labels.Orientation = TextOrientation.Horizontal;
            this.chartGesamtverbrauch.Axis.X.Labels.OrientationAngle = 180;
            this.chartGesamtverbrauch.Axis.X.Labels.SeriesLabels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.X.Labels.SeriesLabels.FontColor = Color.DimGray;
            this.chartGesamtverbrauch.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.chartGesamtverbrauch.Axis.X.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.chartGesamtverbrauch.Axis.X.Labels.SeriesLabels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.X.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            this.chartGesamtverbrauch.Axis.X.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.X.Labels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.X.LineThickness = 1;
            this.chartGesamtverbrauch.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.X.MajorGridLines.Color = Color.Gainsboro;
            this.chartGesamtverbrauch.Axis.X.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.X.MajorGridLines.Visible = true;
            this.chartGesamtverbrauch.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.X.MinorGridLines.Color = Color.LightGray;
            this.chartGesamtverbrauch.Axis.X.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.X.MinorGridLines.Visible = false;
            this.chartGesamtverbrauch.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
            this.chartGesamtverbrauch.Axis.X.Visible = true;
            this.chartGesamtverbrauch.Axis.X2.Labels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.X2.Labels.FontColor = Color.Gray;
            this.chartGesamtverbrauch.Axis.X2.Labels.HorizontalAlign = StringAlignment.Far;
            this.chartGesamtverbrauch.Axis.X2.Labels.ItemFormatString = "";
            this.chartGesamtverbrauch.Axis.X2.Labels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.X2.Labels.Orientation = TextOrientation.Horizontal;
            this.chartGesamtverbrauch.Axis.X2.Labels.SeriesLabels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.X2.Labels.SeriesLabels.FontColor = Color.Gray;
            this.chartGesamtverbrauch.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.chartGesamtverbrauch.Axis.X2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            this.chartGesamtverbrauch.Axis.X2.Labels.SeriesLabels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.X2.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
            this.chartGesamtverbrauch.Axis.X2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.X2.Labels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.X2.Labels.Visible = false;
            this.chartGesamtverbrauch.Axis.X2.LineThickness = 1;
            this.chartGesamtverbrauch.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.X2.MajorGridLines.Color = Color.Gainsboro;
            this.chartGesamtverbrauch.Axis.X2.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.X2.MajorGridLines.Visible = true;
            this.chartGesamtverbrauch.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.X2.MinorGridLines.Color = Color.LightGray;
            this.chartGesamtverbrauch.Axis.X2.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.X2.MinorGridLines.Visible = false;
            this.chartGesamtverbrauch.Axis.X2.TickmarkStyle = AxisTickStyle.Smart;
            this.chartGesamtverbrauch.Axis.X2.Visible = false;
            this.chartGesamtverbrauch.Axis.Y.Extent = 21;
            this.chartGesamtverbrauch.Axis.Y.Labels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.Y.Labels.FontColor = Color.DimGray;
            this.chartGesamtverbrauch.Axis.Y.Labels.HorizontalAlign = StringAlignment.Far;
            this.chartGesamtverbrauch.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0>";
            this.chartGesamtverbrauch.Axis.Y.Labels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.Y.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.chartGesamtverbrauch.Axis.Y.Labels.SeriesLabels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.Y.Labels.SeriesLabels.FontColor = Color.DimGray;
            this.chartGesamtverbrauch.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.chartGesamtverbrauch.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;
            this.chartGesamtverbrauch.Axis.Y.Labels.SeriesLabels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.Y.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.chartGesamtverbrauch.Axis.Y.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.Y.Labels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.Y.LineThickness = 1;
            this.chartGesamtverbrauch.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.Y.MajorGridLines.Color = Color.Gainsboro;
            this.chartGesamtverbrauch.Axis.Y.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.Y.MajorGridLines.Visible = true;
            this.chartGesamtverbrauch.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.Y.MinorGridLines.Color = Color.LightGray;
            this.chartGesamtverbrauch.Axis.Y.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.Y.MinorGridLines.Visible = false;
            this.chartGesamtverbrauch.Axis.Y.TickmarkInterval = 20;
            this.chartGesamtverbrauch.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
            this.chartGesamtverbrauch.Axis.Y.Visible = true;
            this.chartGesamtverbrauch.Axis.Y2.Labels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.Y2.Labels.FontColor = Color.Gray;
            this.chartGesamtverbrauch.Axis.Y2.Labels.HorizontalAlign = StringAlignment.Near;
            this.chartGesamtverbrauch.Axis.Y2.Labels.ItemFormatString = "";
            this.chartGesamtverbrauch.Axis.Y2.Labels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.Y2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.chartGesamtverbrauch.Axis.Y2.Labels.SeriesLabels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.Y2.Labels.SeriesLabels.FontColor = Color.Gray;
            this.chartGesamtverbrauch.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.chartGesamtverbrauch.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.chartGesamtverbrauch.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.Y2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.chartGesamtverbrauch.Axis.Y2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.Y2.Labels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.Y2.Labels.Visible = false;
            this.chartGesamtverbrauch.Axis.Y2.LineThickness = 1;
            this.chartGesamtverbrauch.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.Y2.MajorGridLines.Color = Color.Gainsboro;
            this.chartGesamtverbrauch.Axis.Y2.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.Y2.MajorGridLines.Visible = true;
            this.chartGesamtverbrauch.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.Y2.MinorGridLines.Color = Color.LightGray;
            this.chartGesamtverbrauch.Axis.Y2.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.Y2.MinorGridLines.Visible = false;
            this.chartGesamtverbrauch.Axis.Y2.TickmarkInterval = 20;
            this.chartGesamtverbrauch.Axis.Y2.TickmarkStyle = AxisTickStyle.Smart;
            this.chartGesamtverbrauch.Axis.Y2.Visible = false;
            this.chartGesamtverbrauch.Axis.Z.Labels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.Z.Labels.FontColor = Color.DimGray;
            this.chartGesamtverbrauch.Axis.Z.Labels.HorizontalAlign = StringAlignment.Near;
            this.chartGesamtverbrauch.Axis.Z.Labels.ItemFormatString = "";
            this.chartGesamtverbrauch.Axis.Z.Labels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.Z.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.chartGesamtverbrauch.Axis.Z.Labels.SeriesLabels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.Z.Labels.SeriesLabels.FontColor = Color.DimGray;
            this.chartGesamtverbrauch.Axis.Z.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.chartGesamtverbrauch.Axis.Z.Labels.SeriesLabels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.Z.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.chartGesamtverbrauch.Axis.Z.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.Z.Labels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.Z.Labels.Visible = false;
            this.chartGesamtverbrauch.Axis.Z.LineThickness = 1;
            this.chartGesamtverbrauch.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.Z.MajorGridLines.Color = Color.Gainsboro;
            this.chartGesamtverbrauch.Axis.Z.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.Z.MajorGridLines.Visible = true;
            this.chartGesamtverbrauch.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.Z.MinorGridLines.Color = Color.LightGray;
            this.chartGesamtverbrauch.Axis.Z.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.Z.MinorGridLines.Visible = false;
            this.chartGesamtverbrauch.Axis.Z.TickmarkStyle = AxisTickStyle.Smart;
            this.chartGesamtverbrauch.Axis.Z.Visible = false;
            this.chartGesamtverbrauch.Axis.Z2.Labels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.Z2.Labels.FontColor = Color.Gray;
            this.chartGesamtverbrauch.Axis.Z2.Labels.HorizontalAlign = StringAlignment.Near;
            this.chartGesamtverbrauch.Axis.Z2.Labels.ItemFormatString = "";
            this.chartGesamtverbrauch.Axis.Z2.Labels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.Z2.Labels.Orientation = TextOrientation.VerticalLeftFacing;
            this.chartGesamtverbrauch.Axis.Z2.Labels.SeriesLabels.Font = new Font("Microsoft Sans Serif", 7F);
            this.chartGesamtverbrauch.Axis.Z2.Labels.SeriesLabels.FontColor = Color.Gray;
            this.chartGesamtverbrauch.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Near;
            this.chartGesamtverbrauch.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            this.chartGesamtverbrauch.Axis.Z2.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
            this.chartGesamtverbrauch.Axis.Z2.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.Z2.Labels.VerticalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.Axis.Z2.Labels.Visible = false;
            this.chartGesamtverbrauch.Axis.Z2.LineThickness = 1;
            this.chartGesamtverbrauch.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.Z2.MajorGridLines.Color = Color.Gainsboro;
            this.chartGesamtverbrauch.Axis.Z2.MajorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.Z2.MajorGridLines.Visible = true;
            this.chartGesamtverbrauch.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartGesamtverbrauch.Axis.Z2.MinorGridLines.Color = Color.LightGray;
            this.chartGesamtverbrauch.Axis.Z2.MinorGridLines.DrawStyle = LineDrawStyle.Dot;
            this.chartGesamtverbrauch.Axis.Z2.MinorGridLines.Visible = false;
            this.chartGesamtverbrauch.Axis.Z2.TickmarkStyle = AxisTickStyle.Smart;
            this.chartGesamtverbrauch.Axis.Z2.Visible = false;
            resources.ApplyResources(this.chartGesamtverbrauch, "chartGesamtverbrauch");
            this.chartGesamtverbrauch.Border.Color = Color.Transparent;
            this.chartGesamtverbrauch.ColorModel.AlphaLevel = ((byte)(150));
            this.chartGesamtverbrauch.ColorModel.ColorBegin = Color.RoyalBlue;
            this.chartGesamtverbrauch.ColorModel.ColorEnd = Color.DodgerBlue;
            this.chartGesamtverbrauch.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomRandom;
            this.chartGesamtverbrauch.Effects.Effects.Add(gradientEffect1);
            this.chartGesamtverbrauch.Name = "chartGesamtverbrauch";
            this.chartGesamtverbrauch.TitleBottom.HorizontalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.TitleBottom.Text = resources.GetString("chartGesamtverbrauch.TitleBottom");
            this.chartGesamtverbrauch.TitleLeft.HorizontalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.TitleLeft.Text = resources.GetString("chartGesamtverbrauch.TitleLeft");
            this.chartGesamtverbrauch.TitleLeft.Visible = true;
            this.chartGesamtverbrauch.TitleTop.HorizontalAlign = StringAlignment.Center;
            this.chartGesamtverbrauch.TitleTop.Text = resources.GetString("chartGesamtverbrauch.TitleTop");
            this.chartGesamtverbrauch.Tooltips.HighlightFillColor = Color.DimGray;
            this.chartGesamtverbrauch.Tooltips.HighlightOutlineColor = Color.DarkGray;
            // 
            // ucGesamtVerbrauch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chartGesamtverbrauch);
            this.Name = "ucGesamtVerbrauch";
            ((System.ComponentModel.ISupportInitialize)(this.chartGesamtverbrauch)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
        #endregion
    }
}
