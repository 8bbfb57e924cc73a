/*
 * Applies a Diagramm's settings to an Infragistics UltraChart. SetDiagramm copies the type,
 * titles, column spacing and data, and nudges the axis label font size by column count before
 * binding the data. When legend texts exist it adds a bottom legend wrapped by LabelRenderer, then
 * picks a palette. It ends by calling SetAxes for zero-aligned, auto-ranged Y values.
 */
using System.Collections;
using System.Drawing;
using QuareTix.PVSOL.Configuration;
using QuareTix.Source.GarroTix;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.GarroTix.GUI_Elements
{
	public class ChartConfig
	{
		public void MakePicture()
		{
			var chart = new UltraChart();
			QuareTix.Common.GuiConfig.Instance.ConfigureControl(chart);
		}
		public void SetDiagramm(Diagramm diagramm, UltraChart chart)
		{
			chart.ChartType = diagramm.ChartType;
			chart.TitleBottom.Text = diagramm.BeschriftungXAchse;
			chart.TitleLeft.Text = diagramm.BeschriftungYAchse;
			chart.TitleTop.Text = diagramm.Titel;
			((ColumnChart3DAppearance)chart.ColumnChart).ColumnSpacing = diagramm.ColumnSpacing;
			chart.DataSource = diagramm.Data;

			chart.Axis.X.Labels.Orientation = TextOrientation.Horizontal;
            // Label fonts move one point relative to the chart font. With chart font 8 and labels
            // at 8, 30 columns shrink both axes to 7; a later call with 20 columns sees 7 < 8 and
            // restores 8. Both branches need X and Y to agree, so mixed sizes stay unchanged.
            if (diagramm.Data.Columns.Count > 28 && chart.Axis.X.Labels.Font.Size >= chart.Font.Size && chart.Axis.Y.Labels.Font.Size >= chart.Font.Size)
			{
				chart.Axis.X.Labels.Font = new Font(chart.Axis.X.Labels.Font.Name, chart.Axis.X.Labels.Font.Size - 1);
				chart.Axis.Y.Labels.Font = new Font(chart.Axis.X.Labels.Font.Name, chart.Axis.Y.Labels.Font.Size - 1);
			}
			
			else if (diagramm.Data.Columns.Count <= 28 && chart.Axis.X.Labels.Font.Size < chart.Font.Size && chart.Axis.Y.Labels.Font.Size < chart.Font.Size)
			{
				chart.Axis.X.Labels.Font = new Font(chart.Axis.X.Labels.Font.Name, chart.Axis.X.Labels.Font.Size + 1);
				chart.Axis.Y.Labels.Font = new Font(chart.Axis.X.Labels.Font.Name, chart.Axis.Y.Labels.Font.Size + 1);
			}

			chart.DataBind();
			chart.Legend.Visible = diagramm.Legende != null;

			if (diagramm.Legende != null)
			{
				chart.Legend.Location = LegendLocation.Bottom;
				chart.Data.SetRowLabels(diagramm.Legende.ToArray());
				chart.Legend.Margins.Bottom = 0;

                Hashtable newl = new Hashtable();
                // Legend entries longer than 32 characters get one line break from LabelRenderer.
                newl.Add("LabelRender", new LabelRenderer(32));
                chart.LabelHash = newl;

				// The format string refers to the LabelRender hash entry, which supplies the label
				// text.
				chart.Legend.FormatString = "<LabelRender>";
			}
			
			// Column charts use the shared custom palette; every other chart type gets a fixed
			// three-colour palette.
			chart.ColorModel.CustomPalette = diagramm.ChartType != ChartType.ColumnChart
			                                 	?
			                                 		new[]
			                                 		{
			                                 			ColorsPV.HeadersAndDiagram,
			                                 			ColorsPV.RedFont,
			                                 			ColorsPV.GreenFillColor
			                                 		}
			                                 	: ColorsPV.CustomChartPalette;
			SetAxes(chart);
		}
		public void SetAxes(UltraChart chart)
		{
			chart.Data.ZeroAligned = true;
			// Y labels show up to three decimals without trailing zeros, for example 2.5 rather
			// than 2.500.
			chart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0.###>";
			chart.Axis.Y.RangeType = AxisRangeType.Automatic;
		}
	}
}
