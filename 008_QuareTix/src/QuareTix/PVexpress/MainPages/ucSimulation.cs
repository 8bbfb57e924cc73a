/*
 * A results page that shows one simulation run as a line chart and up to twelve text labels, and
 * lets the user save the run's CSV text to a file. LoadPage clears the chart titles, resets the
 * view and picks a presenter. It uses an off-grid or on-grid presenter, based on
 * ModelClass.Instance.SystemData.OffGrid. When a model string exists, the presenter fills the page
 * through the IErgebnisView setters DiagrammResults and Ergebnisse. The export button's visibility
 * comes from the feature manager at construction, and LoadPage enables it once CSV text is
 * present.
 */
namespace QuareTix.PVexpress.MainPages {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using QuareTix.GarroTix;
    using QuareTix.GarroTix.GUI_Elements;
    using QuareTix.PVexpress.Deklarationen;
    using QuareTix.WorkflowManager;
    using QuareTix.PVSOL.Configuration;
    using QuareTix.Contracts;

    public class ucSimulation : Page, IErgebnisView {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Recreated on every LoadPage, so it always matches the current grid mode.
        /// </summary>
        private ResultsPresenter presenter;

        private Panel chartContainerPanel;
        private Panel chartPanel;
        private TableLayoutPanel tableLayoutPanel;
        private Infragistics.Win.UltraWinChart.UltraChart chartResults;
        private Label labelResult11;
        private Label labelResult7;
        private Label labelResult8;
        private Label labelResult9;
        private Label labelResult10;
        private Label labelResult3;
        private Label labelResult4;
        private Label labelResult5;
        private Label labelResult6;
        private Label labelResult12;
        private GroupBox groupBoxResults;
        private Label labelResult1;
        private Label labelResult2;
        private Button buttonExportCsv;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ucSimulation(String anIdentifier, QuareTix.TelriLor.IUpdateStatus obsStatus, IFeaturesManager featuresManager) : base(anIdentifier, obsStatus, featuresManager) {
            this.components = null;
            // Must run before the next two lines, because the button is created here.
            this.InitializeComponent();
            this.buttonExportCsv.Visible = featuresManager.CSVExport;
            this.buttonExportCsv.Image = Images.speichern;
        }

        public Diagramm DiagrammResults { 
            
            
            set {
                ChartConfig chartConfig = new ChartConfig();
                // ChartConfig fills the chart from the diagram. The chart is then shown again,
                // since LoadPage hides it.
                chartConfig.SetDiagramm(value, this.chartResults);
                this.chartResults.Visible = true;
            }
        }

        public List<String> Ergebnisse { 
            
            
            set {
                // The bound 12 matches the twelve labels added to groupBoxResults. Controls[index]
                // follows their add order, so index 0 is labelResult1. Example: five values show
                // labels 0 to 4 with that text and hide labels 5 to 11, which keep their old text.
                // Entries past twelve are ignored.
                for (int index = 0; index < 12; index += 1) {
                    Control control = this.groupBoxResults.Controls[index];
                    control.Visible = (index < value.Count);
                    if (index < value.Count) {
                        control.Text = value[index];
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="data"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void LoadPage(ModelClass data) {
            base.LoadPage(data);

            // Clears the designer's title texts so they never appear on a real chart.
            chartResults.TitleBottom.Text = String.Empty;
            chartResults.TitleLeft.Text = String.Empty;
            chartResults.TitleTop.Text = String.Empty;

            // Reads the grid mode from ModelClass.Instance, not from the data parameter.
            presenter = ModelClass.Instance.SystemData.OffGrid ? (ResultsPresenter)new ResultsOffGridPresenter(false) : (ResultsPresenter)new ResultsOnGridPresenter(false);
            // An empty list hides every label. Together with hiding the chart, this leaves a blank
            // page when there is no model string.
            Ergebnisse = new List<String>();
            chartResults.Visible = false;
            if (!String.IsNullOrEmpty(data.Result.SimulationResults.ModelString)) {
                presenter.ShowResults(this);
            }
            if (!String.IsNullOrEmpty(ModelClass.Instance.Result.SimulationResults.CSV)) {
                this.buttonExportCsv.Enabled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void buttonExportCsv_Click(Object b, EventArgs e) {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.InitialDirectory = ConfigInfo.UserProjectsDir;
            saveDialog.Filter = QuareTix.Properties.Resources.RS_CSVoderAlleDateien;
            saveDialog.FilterIndex = 1;
            // With no saved file name, the project title passed through AdjustPath is used.
            // Otherwise the saved file's name without its extension is used.
            saveDialog.FileName = (ModelClass.Instance.FileName == null) ? QuareTix.Common.FileFunctions.AdjustPath(ModelClass.Instance.ProjectData.Projekttitel.Value) : Path.GetFileNameWithoutExtension(ModelClass.Instance.FileName);
            saveDialog.RestoreDirectory = true;
            SaveFileDialog dlg = saveDialog;
            if (dlg.ShowDialog() != DialogResult.OK) {
                return;
            }

            try {
                // Overwrites any existing file (append is false) and writes with the system
                // default encoding.
                using (StreamWriter sw = new StreamWriter(dlg.FileName, false, Encoding.Default)) {
                    sw.Write(ModelClass.Instance.Result.SimulationResults.CSV);
                }
            } catch (Exception) {
                MessageBox.Show(String.Format(QuareTix.Properties.Resources.RS_KonnteDateiNichtSpeichern, dlg.FileName));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(Boolean disposing) {
            // Disposes the designer container if one exists, then lets the base class release the
            // child controls.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSimulation));
            Infragistics.UltraChart.Resources.Appearance.PaintElement axisPaintElement = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.CompositeLegend compositeLegend = new Infragistics.UltraChart.Resources.Appearance.CompositeLegend();
            Infragistics.UltraChart.Resources.Appearance.XYSeries xySeries = new Infragistics.UltraChart.Resources.Appearance.XYSeries();
            Infragistics.UltraChart.Resources.Appearance.PaintElement seriesPaintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.PaintElement seriesPaintElement2 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.PaintElement seriesPaintElement3 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint dataPoint1 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement pointPaintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint dataPoint2 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement pointPaintElement2 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint dataPoint3 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement pointPaintElement3 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint dataPoint4 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement pointPaintElement4 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint dataPoint5 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement pointPaintElement5 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint dataPoint6 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement pointPaintElement6 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint dataPoint7 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement pointPaintElement7 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.chartContainerPanel = new System.Windows.Forms.Panel();
            this.buttonExportCsv = new System.Windows.Forms.Button();
            this.chartPanel = new System.Windows.Forms.Panel();
            this.chartResults = new Infragistics.Win.UltraWinChart.UltraChart();
            this.groupBoxResults = new System.Windows.Forms.GroupBox();
            this.labelResult1 = new System.Windows.Forms.Label();
            this.labelResult2 = new System.Windows.Forms.Label();
            this.labelResult3 = new System.Windows.Forms.Label();
            this.labelResult4 = new System.Windows.Forms.Label();
            this.labelResult5 = new System.Windows.Forms.Label();
            this.labelResult6 = new System.Windows.Forms.Label();
            this.labelResult7 = new System.Windows.Forms.Label();
            this.labelResult8 = new System.Windows.Forms.Label();
            this.labelResult9 = new System.Windows.Forms.Label();
            this.labelResult10 = new System.Windows.Forms.Label();
            this.labelResult11 = new System.Windows.Forms.Label();
            this.labelResult12 = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.chartContainerPanel.SuspendLayout();
            this.chartPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartResults)).BeginInit();
            this.groupBoxResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(this.tableLayoutPanel, StringTable.StringTable.GetString2(299220));
            this.tableLayoutPanel.Controls.Add(this.chartContainerPanel, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.groupBoxResults, 1, 1);
            this.tableLayoutPanel.Name = StringTable.StringTable.GetString2(299258);
            // 
            // chartContainerPanel
            // 
            resources.ApplyResources(this.chartContainerPanel, StringTable.StringTable.GetString2(299296));
            this.chartContainerPanel.Controls.Add(this.buttonExportCsv);
            this.chartContainerPanel.Controls.Add(this.chartPanel);
            this.chartContainerPanel.Name = StringTable.StringTable.GetString2(299332);
            // 
            // buttonExportCsv
            // 
            this.buttonExportCsv.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonExportCsv, StringTable.StringTable.GetString2(299368));
            this.buttonExportCsv.Name = StringTable.StringTable.GetString2(299386);
            this.buttonExportCsv.UseVisualStyleBackColor = true;
            this.buttonExportCsv.Click += new System.EventHandler(this.buttonExportCsv_Click);
            // 
            // chartPanel
            // 
            this.chartPanel.Controls.Add(this.chartResults);
            resources.ApplyResources(this.chartPanel, StringTable.StringTable.GetString2(299404));
            this.chartPanel.Name = StringTable.StringTable.GetString2(299434);
            // 
            // chartResults
            // 
            this.chartResults.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
            this.chartResults.Axis.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
            axisPaintElement.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            axisPaintElement.Fill = System.Drawing.Color.FromArgb(255, 248, 220);
            this.chartResults.Axis.PE = axisPaintElement;
            this.chartResults.Axis.X.Extent = 19;
            this.chartResults.Axis.X.Labels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(299464), 8.25F);
            this.chartResults.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartResults.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartResults.Axis.X.Labels.ItemFormatString = StringTable.StringTable.GetString2(299480);
            this.chartResults.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartResults.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(299508), 7F);
            this.chartResults.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartResults.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.chartResults.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartResults.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartResults.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.Axis.X.Labels.SeriesLabels.Visible = false;
            this.chartResults.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Near;
            this.chartResults.Axis.X.LineColor = System.Drawing.Color.DimGray;
            this.chartResults.Axis.X.LineThickness = 1;
            this.chartResults.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartResults.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.chartResults.Axis.X.MajorGridLines.Visible = false;
            this.chartResults.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartResults.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartResults.Axis.X.MinorGridLines.Visible = false;
            this.chartResults.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartResults.Axis.X.Visible = true;
            this.chartResults.Axis.X2.Labels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(299526), 7F);
            this.chartResults.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartResults.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartResults.Axis.X2.Labels.ItemFormatString = StringTable.StringTable.GetString2(299544);
            this.chartResults.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartResults.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(299572), 7F);
            this.chartResults.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartResults.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.chartResults.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartResults.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chartResults.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.Axis.X2.Labels.Visible = false;
            this.chartResults.Axis.X2.LineThickness = 1;
            this.chartResults.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartResults.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartResults.Axis.X2.MajorGridLines.Visible = true;
            this.chartResults.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartResults.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartResults.Axis.X2.MinorGridLines.Visible = false;
            this.chartResults.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartResults.Axis.X2.Visible = false;
            this.chartResults.Axis.Y.Extent = 38;
            this.chartResults.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartResults.Axis.Y.Labels.ItemFormatString = StringTable.StringTable.GetString2(299590);
            this.chartResults.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartResults.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.chartResults.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chartResults.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartResults.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.Axis.Y.LineColor = System.Drawing.Color.DimGray;
            this.chartResults.Axis.Y.LineThickness = 1;
            this.chartResults.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartResults.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartResults.Axis.Y.MajorGridLines.Visible = true;
            this.chartResults.Axis.Y.Margin.Far.Value = 5.454545454545454D;
            this.chartResults.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartResults.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartResults.Axis.Y.MinorGridLines.Visible = false;
            this.chartResults.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
            this.chartResults.Axis.Y.TickmarkInterval = 200D;
            this.chartResults.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartResults.Axis.Y.Visible = true;
            this.chartResults.Axis.Y2.Labels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(299630), 7F);
            this.chartResults.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartResults.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartResults.Axis.Y2.Labels.ItemFormatString = StringTable.StringTable.GetString2(299648);
            this.chartResults.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartResults.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(299688), 7F);
            this.chartResults.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartResults.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.chartResults.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartResults.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartResults.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.Axis.Y2.Labels.Visible = false;
            this.chartResults.Axis.Y2.LineThickness = 1;
            this.chartResults.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartResults.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartResults.Axis.Y2.MajorGridLines.Visible = true;
            this.chartResults.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartResults.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartResults.Axis.Y2.MinorGridLines.Visible = false;
            this.chartResults.Axis.Y2.TickmarkInterval = 200D;
            this.chartResults.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartResults.Axis.Y2.Visible = false;
            this.chartResults.Axis.Z.Labels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(299706), 7F);
            this.chartResults.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chartResults.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartResults.Axis.Z.Labels.ItemFormatString = StringTable.StringTable.GetString2(299724);
            this.chartResults.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartResults.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(299752), 7F);
            this.chartResults.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chartResults.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartResults.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartResults.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.Axis.Z.Labels.Visible = false;
            this.chartResults.Axis.Z.LineThickness = 1;
            this.chartResults.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartResults.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartResults.Axis.Z.MajorGridLines.Visible = true;
            this.chartResults.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartResults.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartResults.Axis.Z.MinorGridLines.Visible = false;
            this.chartResults.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartResults.Axis.Z.Visible = false;
            this.chartResults.Axis.Z2.Labels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(299770), 7F);
            this.chartResults.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.chartResults.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartResults.Axis.Z2.Labels.ItemFormatString = StringTable.StringTable.GetString2(299788);
            this.chartResults.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartResults.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(299820), 7F);
            this.chartResults.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.chartResults.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chartResults.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chartResults.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chartResults.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.Axis.Z2.Labels.Visible = false;
            this.chartResults.Axis.Z2.LineThickness = 1;
            this.chartResults.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chartResults.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartResults.Axis.Z2.MajorGridLines.Visible = true;
            this.chartResults.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chartResults.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chartResults.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.chartResults.Axis.Z2.MinorGridLines.Visible = false;
            this.chartResults.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chartResults.Axis.Z2.Visible = false;
            resources.ApplyResources(this.chartResults, StringTable.StringTable.GetString2(299838));
            this.chartResults.Border.Color = System.Drawing.Color.Transparent;
            this.chartResults.Border.CornerRadius = 10;
            this.chartResults.ColorModel.AlphaLevel = ((byte)(150));
            this.chartResults.ColorModel.ColorBegin = System.Drawing.Color.PaleGreen;
            this.chartResults.ColorModel.ColorEnd = System.Drawing.Color.ForestGreen;
            this.chartResults.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this.chartResults.CompositeChart.Legends.Add(compositeLegend);
            xySeries.Data.ValueXColumn = "";
            xySeries.Data.ValueYColumn = "";
            xySeries.Key = StringTable.StringTable.GetString2(299852);
            seriesPaintElement1.Fill = System.Drawing.Color.Black;
            xySeries.PEs.AddRange(new Infragistics.UltraChart.Resources.Appearance.PaintElement[] {
                seriesPaintElement1,
                seriesPaintElement2,
                seriesPaintElement3});
            pointPaintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            pointPaintElement1.Fill = System.Drawing.Color.Maroon;
            pointPaintElement1.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.Vertical;
            pointPaintElement1.FillStopColor = System.Drawing.Color.Black;
            pointPaintElement1.Hatch = Infragistics.UltraChart.Shared.Styles.FillHatchStyle.ForwardDiagonal;
            dataPoint1.PE = pointPaintElement1;
            dataPoint1.ValueX = 1D;
            dataPoint1.ValueY = -600D;
            pointPaintElement2.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            pointPaintElement2.Fill = System.Drawing.Color.Black;
            pointPaintElement2.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.Vertical;
            pointPaintElement2.FillOpacity = ((byte)(0));
            pointPaintElement2.FillStopColor = System.Drawing.Color.Black;
            pointPaintElement2.Hatch = Infragistics.UltraChart.Shared.Styles.FillHatchStyle.Horizontal;
            dataPoint2.PE = pointPaintElement2;
            dataPoint2.ValueX = 2D;
            dataPoint2.ValueY = -400D;
            pointPaintElement3.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            dataPoint3.PE = pointPaintElement3;
            dataPoint3.ValueX = 3D;
            dataPoint3.ValueY = -200D;
            pointPaintElement4.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            dataPoint4.PE = pointPaintElement4;
            dataPoint4.ValueX = 4D;
            pointPaintElement5.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            dataPoint5.PE = pointPaintElement5;
            dataPoint5.ValueX = 5D;
            dataPoint5.ValueY = 200D;
            pointPaintElement6.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            dataPoint6.PE = pointPaintElement6;
            dataPoint6.ValueX = 6D;
            dataPoint6.ValueY = 400D;
            pointPaintElement7.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            dataPoint7.PE = pointPaintElement7;
            dataPoint7.ValueX = 7D;
            dataPoint7.ValueY = 600D;
            xySeries.Points.Add(dataPoint1);
            xySeries.Points.Add(dataPoint2);
            xySeries.Points.Add(dataPoint3);
            xySeries.Points.Add(dataPoint4);
            xySeries.Points.Add(dataPoint5);
            xySeries.Points.Add(dataPoint6);
            xySeries.Points.Add(dataPoint7);
            this.chartResults.CompositeChart.Series.AddRange(new Infragistics.UltraChart.Data.Series.ISeries[] {
                xySeries});
            this.chartResults.Effects.Effects.Add(gradientEffect);
            this.chartResults.Legend.BackgroundColor = System.Drawing.Color.Transparent;
            this.chartResults.Legend.BorderColor = System.Drawing.Color.Transparent;
            this.chartResults.Legend.BorderThickness = 0;
            this.chartResults.Legend.DataAssociation = Infragistics.UltraChart.Shared.Styles.ChartTypeData.DefaultData;
            this.chartResults.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Top;
            this.chartResults.Legend.Margins.Bottom = 1;
            this.chartResults.Legend.Margins.Left = 1;
            this.chartResults.Legend.Margins.Right = 1;
            this.chartResults.Legend.Margins.Top = 1;
            this.chartResults.Legend.MoreIndicatorText = resources.GetString(StringTable.StringTable.GetString2(299864));
            this.chartResults.Legend.SpanPercentage = 20;
            this.chartResults.Legend.Visible = true;
            this.chartResults.Name = StringTable.StringTable.GetString2(299920);
            this.chartResults.TitleBottom.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(299934), 8.25F);
            this.chartResults.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.TitleBottom.Margins.Bottom = 1;
            this.chartResults.TitleBottom.Margins.Left = 1;
            this.chartResults.TitleBottom.Margins.Right = 1;
            this.chartResults.TitleBottom.Margins.Top = 1;
            this.chartResults.TitleBottom.Text = resources.GetString(StringTable.StringTable.GetString2(299950));
            this.chartResults.TitleLeft.Extent = 34;
            this.chartResults.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.TitleLeft.Margins.Bottom = 1;
            this.chartResults.TitleLeft.Margins.Left = 1;
            this.chartResults.TitleLeft.Margins.Right = 1;
            this.chartResults.TitleLeft.Margins.Top = 1;
            this.chartResults.TitleLeft.Text = resources.GetString(StringTable.StringTable.GetString2(299980));
            this.chartResults.TitleLeft.Visible = true;
            this.chartResults.TitleLeft.WrapText = true;
            this.chartResults.TitleTop.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(300012), 8.25F, System.Drawing.FontStyle.Bold);
            this.chartResults.TitleTop.FontColor = System.Drawing.Color.DarkSlateGray;
            this.chartResults.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.chartResults.TitleTop.Text = resources.GetString(StringTable.StringTable.GetString2(300028));
            this.chartResults.Tooltips.FormatString = StringTable.StringTable.GetString2(300060);
            this.chartResults.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.chartResults.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            // 
            // groupBoxResults
            // 
            this.groupBoxResults.Controls.Add(this.labelResult1);
            this.groupBoxResults.Controls.Add(this.labelResult2);
            this.groupBoxResults.Controls.Add(this.labelResult3);
            this.groupBoxResults.Controls.Add(this.labelResult4);
            this.groupBoxResults.Controls.Add(this.labelResult5);
            this.groupBoxResults.Controls.Add(this.labelResult6);
            this.groupBoxResults.Controls.Add(this.labelResult7);
            this.groupBoxResults.Controls.Add(this.labelResult8);
            this.groupBoxResults.Controls.Add(this.labelResult9);
            this.groupBoxResults.Controls.Add(this.labelResult10);
            this.groupBoxResults.Controls.Add(this.labelResult11);
            this.groupBoxResults.Controls.Add(this.labelResult12);
            resources.ApplyResources(this.groupBoxResults, StringTable.StringTable.GetString2(300098));
            this.groupBoxResults.Name = StringTable.StringTable.GetString2(300128);
            this.groupBoxResults.TabStop = false;
            // 
            // labelResult1
            // 
            resources.ApplyResources(this.labelResult1, StringTable.StringTable.GetString2(300158));
            this.labelResult1.Name = StringTable.StringTable.GetString2(300174);
            // 
            // labelResult2
            // 
            resources.ApplyResources(this.labelResult2, StringTable.StringTable.GetString2(300190));
            this.labelResult2.Name = StringTable.StringTable.GetString2(300214);
            // 
            // labelResult3
            // 
            resources.ApplyResources(this.labelResult3, StringTable.StringTable.GetString2(300238));
            this.labelResult3.Name = StringTable.StringTable.GetString2(300254);
            // 
            // labelResult4
            // 
            resources.ApplyResources(this.labelResult4, StringTable.StringTable.GetString2(300270));
            this.labelResult4.Name = StringTable.StringTable.GetString2(300294);
            // 
            // labelResult5
            // 
            resources.ApplyResources(this.labelResult5, StringTable.StringTable.GetString2(300318));
            this.labelResult5.Name = StringTable.StringTable.GetString2(300334);
            // 
            // labelResult6
            // 
            resources.ApplyResources(this.labelResult6, StringTable.StringTable.GetString2(300350));
            this.labelResult6.Name = StringTable.StringTable.GetString2(300374);
            // 
            // labelResult7
            // 
            resources.ApplyResources(this.labelResult7, StringTable.StringTable.GetString2(300398));
            this.labelResult7.Name = StringTable.StringTable.GetString2(300414);
            // 
            // labelResult8
            // 
            resources.ApplyResources(this.labelResult8, StringTable.StringTable.GetString2(300430));
            this.labelResult8.Name = StringTable.StringTable.GetString2(300454);
            // 
            // labelResult9
            // 
            resources.ApplyResources(this.labelResult9, StringTable.StringTable.GetString2(300478));
            this.labelResult9.Name = StringTable.StringTable.GetString2(300494);
            // 
            // labelResult10
            // 
            resources.ApplyResources(this.labelResult10, StringTable.StringTable.GetString2(300510));
            this.labelResult10.Name = StringTable.StringTable.GetString2(300534);
            // 
            // labelResult11
            // 
            resources.ApplyResources(this.labelResult11, StringTable.StringTable.GetString2(300558));
            this.labelResult11.Name = StringTable.StringTable.GetString2(300574);
            // 
            // labelResult12
            // 
            resources.ApplyResources(this.labelResult12, StringTable.StringTable.GetString2(300590));
            this.labelResult12.Name = StringTable.StringTable.GetString2(300614);
            // 
            // ucSimulation
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(300638));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = StringTable.StringTable.GetString2(300652);
            this.Tag = StringTable.StringTable.GetString2(300680);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.chartContainerPanel.ResumeLayout(false);
            this.chartPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartResults)).EndInit();
            this.groupBoxResults.ResumeLayout(false);
            this.groupBoxResults.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
