/*
 * Shows one column chart, docked in a panel and preset with styling and seven sample points, and
 * saves that chart as a bitmap. SaveChart hands the passed Diagramm and the chart to ChartConfig
 * before writing the file.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinChart;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.GarroTix.GUI_Elements;

namespace QuareTix.PVexpress.MainPages {
	/// <summary>
	/// Summary description for ucDiagrammResults.
	/// Designed for a height of 322 Pixel.
	/// </summary>
	public class ucDiagrammResults : UserControl {
		#region Members
		private System.ComponentModel.IContainer components;
		private UltraChart Diagramm;
		private System.Windows.Forms.Panel panel1;

		#endregion Members

		#region Ctor

		/// <summary>
		/// Ctor.
		/// </summary>
		public ucDiagrammResults() {
			//
			// Required for Windows Form Designer support
			//
			this.components = null;

			InitializeComponent();
			// Runs after InitializeComponent, so the chart and panel already exist when the shared
			// GUI configuration is applied to this control.
			QuareTix.Common.GuiConfig.Instance.ConfigureControls(this);
		}

		#endregion Ctor

		#region Public Methodes
		/// <summary>
		/// Saves the diagramm to a image file
		/// </summary>
		/// <param name="fileName">File name with all path information </param>
		/// <param name="aDiagramm">Diagram configuration class </param>
		public void SaveChart(string fileName, Diagramm aDiagramm) {
			ChartConfig cc = new ChartConfig();
			cc.SetDiagramm(aDiagramm, Diagramm);
			Diagramm.Border.CornerRadius = 0;
			// These changes stay on the displayed chart after saving, since nothing here restores
			// the corner radius of 10 or the top title.
			Diagramm.TitleTop.Visible = false;
			Diagramm.SaveTo(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
		}
		#endregion Public Methodes

		#region Private Methodes
		/// <summary>
		/// dtor.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.Diagramm = new UltraChart();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(Diagramm)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Diagramm
			// 
			this.Diagramm.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ColumnChart;
			this.Diagramm.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			Infragistics.UltraChart.Resources.Appearance.PaintElement axisPaintElement = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			axisPaintElement.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			axisPaintElement.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.Diagramm.Axis.PE = axisPaintElement;
			this.Diagramm.Axis.X.Extent = 19;
			this.Diagramm.Axis.X.Labels.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.Diagramm.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
			this.Diagramm.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.Diagramm.Axis.X.Labels.ItemFormatString = "";
			this.Diagramm.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.Diagramm.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Arial", 7F);
			this.Diagramm.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.Diagramm.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.Diagramm.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.Diagramm.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.Diagramm.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.Axis.X.Labels.SeriesLabels.Visible = false;
			this.Diagramm.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Near;
			this.Diagramm.Axis.X.LineColor = System.Drawing.Color.DimGray;
			this.Diagramm.Axis.X.LineThickness = 1;
			this.Diagramm.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.Diagramm.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
			this.Diagramm.Axis.X.MajorGridLines.Visible = false;
			this.Diagramm.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.Diagramm.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.Diagramm.Axis.X.MinorGridLines.Visible = false;
			this.Diagramm.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.Diagramm.Axis.X.Visible = true;
			this.Diagramm.Axis.X2.Labels.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			this.Diagramm.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
			this.Diagramm.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.Diagramm.Axis.X2.Labels.ItemFormatString = "";
			this.Diagramm.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.Diagramm.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			this.Diagramm.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.Diagramm.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.Diagramm.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.Diagramm.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.Diagramm.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.Axis.X2.Labels.Visible = false;
			this.Diagramm.Axis.X2.LineThickness = 1;
			this.Diagramm.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.Diagramm.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.Diagramm.Axis.X2.MajorGridLines.Visible = true;
			this.Diagramm.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.Diagramm.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.Diagramm.Axis.X2.MinorGridLines.Visible = false;
			this.Diagramm.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.Diagramm.Axis.X2.Visible = false;
			this.Diagramm.Axis.Y.Extent = 38;
			this.Diagramm.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.Diagramm.Axis.Y.Labels.ItemFormatString = "";
			this.Diagramm.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.Diagramm.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.Diagramm.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.Diagramm.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.Diagramm.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.Axis.Y.LineColor = System.Drawing.Color.DimGray;
			this.Diagramm.Axis.Y.LineThickness = 1;
			this.Diagramm.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.Diagramm.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.Diagramm.Axis.Y.MajorGridLines.Visible = true;
			this.Diagramm.Axis.Y.Margin.Far.Value = 5.454545454545454;
			this.Diagramm.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.Diagramm.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.Diagramm.Axis.Y.MinorGridLines.Visible = false;
			this.Diagramm.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
			this.Diagramm.Axis.Y.TickmarkInterval = 200;
			this.Diagramm.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.Diagramm.Axis.Y.Visible = true;
			this.Diagramm.Axis.Y2.Labels.Font = new System.Drawing.Font("Arial", 7F);
			this.Diagramm.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
			this.Diagramm.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.Diagramm.Axis.Y2.Labels.ItemFormatString = "";
			this.Diagramm.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.Diagramm.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Arial", 7F);
			this.Diagramm.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.Diagramm.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.Diagramm.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.Diagramm.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.Diagramm.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.Axis.Y2.Labels.Visible = false;
			this.Diagramm.Axis.Y2.LineThickness = 1;
			this.Diagramm.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.Diagramm.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.Diagramm.Axis.Y2.MajorGridLines.Visible = true;
			this.Diagramm.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.Diagramm.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.Diagramm.Axis.Y2.MinorGridLines.Visible = false;
			this.Diagramm.Axis.Y2.TickmarkInterval = 200;
			this.Diagramm.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.Diagramm.Axis.Y2.Visible = false;
			this.Diagramm.Axis.Z.Labels.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			this.Diagramm.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
			this.Diagramm.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.Diagramm.Axis.Z.Labels.ItemFormatString = "";
			this.Diagramm.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.Diagramm.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			this.Diagramm.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.Diagramm.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.Diagramm.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.Diagramm.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.Axis.Z.Labels.Visible = false;
			this.Diagramm.Axis.Z.LineThickness = 1;
			this.Diagramm.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.Diagramm.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.Diagramm.Axis.Z.MajorGridLines.Visible = true;
			this.Diagramm.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.Diagramm.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.Diagramm.Axis.Z.MinorGridLines.Visible = false;
			this.Diagramm.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.Diagramm.Axis.Z.Visible = false;
			this.Diagramm.Axis.Z2.Labels.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			this.Diagramm.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
			this.Diagramm.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.Diagramm.Axis.Z2.Labels.ItemFormatString = "";
			this.Diagramm.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.Diagramm.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
			this.Diagramm.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.Diagramm.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.Diagramm.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.Diagramm.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.Diagramm.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.Axis.Z2.Labels.Visible = false;
			this.Diagramm.Axis.Z2.LineThickness = 1;
			this.Diagramm.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.Diagramm.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.Diagramm.Axis.Z2.MajorGridLines.Visible = true;
			this.Diagramm.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.Diagramm.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.Diagramm.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.Diagramm.Axis.Z2.MinorGridLines.Visible = false;
			this.Diagramm.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.Diagramm.Axis.Z2.Visible = false;
			this.Diagramm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Diagramm.Border.Color = System.Drawing.Color.Transparent;
			this.Diagramm.Border.CornerRadius = 10;
			this.Diagramm.ColorModel.AlphaLevel = ((byte)(150));
			this.Diagramm.ColorModel.ColorBegin = System.Drawing.Color.PaleGreen;
			this.Diagramm.ColorModel.ColorEnd = System.Drawing.Color.ForestGreen;
			this.Diagramm.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkinSparkline;
			this.Diagramm.CompositeChart.Legends.Add(new Infragistics.UltraChart.Resources.Appearance.CompositeLegend());
			Infragistics.UltraChart.Resources.Appearance.XYSeries chartInitialize = new Infragistics.UltraChart.Resources.Appearance.XYSeries();
			chartInitialize.Data.ValueXColumn = "";
			chartInitialize.Data.ValueYColumn = "";
			chartInitialize.Key = "PV-Anlage(n)";
			Infragistics.UltraChart.Resources.Appearance.PaintElement seriesPaintElement = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			seriesPaintElement.Fill = System.Drawing.Color.Black;
			chartInitialize.PEs.AddRange( new Infragistics.UltraChart.Resources.Appearance.PaintElement[] { seriesPaintElement, new Infragistics.UltraChart.Resources.Appearance.PaintElement(), new Infragistics.UltraChart.Resources.Appearance.PaintElement() } );
			Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
			xyDataPoint.PE = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			xyDataPoint.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			xyDataPoint.PE.Fill = System.Drawing.Color.Maroon;
			xyDataPoint.PE.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.HorizontalDecendent;
			xyDataPoint.PE.FillStopColor = System.Drawing.Color.Black;
			xyDataPoint.PE.Hatch = Infragistics.UltraChart.Shared.Styles.FillHatchStyle.OutlinedDiamond;
			xyDataPoint.ValueX = 1;
			xyDataPoint.ValueY = -600;
			Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint1 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
			xyDataPoint1.PE = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			xyDataPoint1.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			xyDataPoint1.PE.Fill = System.Drawing.Color.Black;
			xyDataPoint1.PE.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.HorizontalDecendent;
			xyDataPoint1.PE.FillOpacity = 0;
			xyDataPoint1.PE.FillStopColor = System.Drawing.Color.Black;
			xyDataPoint1.PE.Hatch = Infragistics.UltraChart.Shared.Styles.FillHatchStyle.Small20Percent;
			xyDataPoint1.ValueX = 2;
			xyDataPoint1.ValueY = -400;
			Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint2 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
			xyDataPoint2.PE = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			xyDataPoint2.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			xyDataPoint2.ValueX = 3;
			xyDataPoint2.ValueY = -200;
			Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint3 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
			xyDataPoint3.PE = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			xyDataPoint3.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			xyDataPoint3.ValueX = 4;
			Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint4 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
			xyDataPoint4.PE = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			xyDataPoint4.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			xyDataPoint4.ValueX = 5;
			xyDataPoint4.ValueY = 200;
			Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint5 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
			xyDataPoint5.PE = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			xyDataPoint5.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			xyDataPoint5.ValueX = 6;
			xyDataPoint5.ValueY = 400;
			Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint6 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
			xyDataPoint6.PE = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			xyDataPoint6.PE.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			xyDataPoint6.ValueX = 7;
			xyDataPoint6.ValueY = 600;
			chartInitialize.Points.AddRange( new Infragistics.UltraChart.Resources.Appearance.ChartDataPoint[] { xyDataPoint, xyDataPoint1, xyDataPoint2, xyDataPoint3, xyDataPoint4, xyDataPoint5, xyDataPoint6 } );
			this.Diagramm.CompositeChart.Series.AddRange( new Infragistics.UltraChart.Data.Series.ISeries[] { chartInitialize } );
			this.Diagramm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Diagramm.Effects.Effects.Add(new Infragistics.UltraChart.Resources.Appearance.GradientEffect());
			this.Diagramm.EmptyChartText = "";
			this.Diagramm.Legend.BackgroundColor = System.Drawing.Color.Transparent;
			this.Diagramm.Legend.BorderColor = System.Drawing.Color.Transparent;
			this.Diagramm.Legend.BorderThickness = 0;
			this.Diagramm.Legend.DataAssociation = Infragistics.UltraChart.Shared.Styles.ChartTypeData.SeriesOnly;
			this.Diagramm.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Top;
			this.Diagramm.Legend.Margins.Bottom = 1;
			this.Diagramm.Legend.Margins.Left = 1;
			this.Diagramm.Legend.Margins.Right = 1;
			this.Diagramm.Legend.Margins.Top = 1;
			this.Diagramm.Legend.MoreIndicatorText = "...";
			this.Diagramm.Legend.SpanPercentage = 20;
			this.Diagramm.Legend.Visible = true;
			this.Diagramm.Location = new System.Drawing.Point(0, 0);
			this.Diagramm.Name = "Диаграмма";
			this.Diagramm.Size = new System.Drawing.Size(505, 322);
			this.Diagramm.TabIndex = 15;
			this.Diagramm.TitleBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.Diagramm.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.TitleBottom.Margins.Bottom = 1;
			this.Diagramm.TitleBottom.Margins.Left = 1;
			this.Diagramm.TitleBottom.Margins.Right = 1;
			this.Diagramm.TitleBottom.Margins.Top = 1;
			this.Diagramm.TitleBottom.Text = "";
			this.Diagramm.TitleLeft.Extent = 34;
			this.Diagramm.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.TitleLeft.Margins.Bottom = 1;
			this.Diagramm.TitleLeft.Margins.Left = 1;
			this.Diagramm.TitleLeft.Margins.Right = 1;
			this.Diagramm.TitleLeft.Margins.Top = 1;
			this.Diagramm.TitleLeft.Text = "";
			this.Diagramm.TitleLeft.Visible = true;
			this.Diagramm.TitleLeft.WrapText = true;
			this.Diagramm.TitleTop.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
			this.Diagramm.TitleTop.FontColor = System.Drawing.Color.DarkSlateGray;
			this.Diagramm.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
			this.Diagramm.TitleTop.Text = "";
			this.Diagramm.Tooltips.FormatString = "\'Jahresarbeit\' \n<DATA_VALUE> <SERIES_LABEL>";
			this.Diagramm.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
			this.Diagramm.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.Diagramm);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(505, 322);
			this.panel1.TabIndex = 16;
			// 
			// ucDiagrammResults
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Controls.Add(this.panel1);
			this.Name = "ucDiagrammWindow";
			this.Size = new System.Drawing.Size(505, 322);
			this.Tag = "";
			((System.ComponentModel.ISupportInitialize)(Diagramm)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion Private Methodes
	}
}
