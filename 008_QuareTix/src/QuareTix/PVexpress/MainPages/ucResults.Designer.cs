namespace QuareTix.PVexpress.MainPages
{
    partial class ucResults
    {
        private System.Windows.Forms.Button btnProjectReport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.LinkLabel lnkReportSettings;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Infragistics.Win.Misc.UltraGroupBox treeGroup;
        private System.Windows.Forms.ImageList imageListResults;
        private System.Windows.Forms.Label lblResultsInfo;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlGrid;
        private Infragistics.Win.UltraWinTree.UltraTree ultraTreeResults;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.Panel pnlChart;
        private Infragistics.Win.UltraWinChart.UltraChart ultraChartResults;
        private System.Windows.Forms.DataGridView dataGridViewResults;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucResults));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet3 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn12 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet10 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn16 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet11 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode6 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode7 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override ultraTreeOverride1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement16 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.CompositeLegend compositeLegend5 = new Infragistics.UltraChart.Resources.Appearance.CompositeLegend();
            Infragistics.UltraChart.Resources.Appearance.XYSeries xySeries2 = new Infragistics.UltraChart.Resources.Appearance.XYSeries();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement17 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement18 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement19 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint25 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement20 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint26 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement21 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint27 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement22 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint28 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement23 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint29 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement24 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint30 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement25 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.XYDataPoint xyDataPoint31 = new Infragistics.UltraChart.Resources.Appearance.XYDataPoint();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement26 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();

            imageList1 = new System.Windows.Forms.ImageList(this.components);
            imageListResults = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnProjectReport = new System.Windows.Forms.Button();
            this.lnkReportSettings = new System.Windows.Forms.LinkLabel();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.treeGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ultraTreeResults = new Infragistics.Win.UltraWinTree.UltraTree();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridViewResults = new System.Windows.Forms.DataGridView();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.ultraChartResults = new Infragistics.Win.UltraWinChart.UltraChart();
            this.lblResultsInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGroup)).BeginInit();
            this.treeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResults)).BeginInit();
            this.pnlChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraChartResults)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "jpg.bmp");
            imageList1.Images.SetKeyName(1, "pro.bmp");
            // 
            // imageListResults
            // 
            imageListResults.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListResults.ImageStream")));
            imageListResults.TransparentColor = System.Drawing.Color.Transparent;
            imageListResults.Images.SetKeyName(0, "grafikblatt.ico");
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.treeGroup, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblResultsInfo, 1, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnProjectReport, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lnkReportSettings, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCalculate, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnProjectReport
            // 
            resources.ApplyResources(this.btnProjectReport, "btnProjectReport");
            this.btnProjectReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProjectReport.Name = "btnProjectReport";
            this.btnProjectReport.UseVisualStyleBackColor = true;
            this.btnProjectReport.Click += new System.EventHandler(this.ShowProjectReport);
            // 
            // lnkReportSettings
            // 
            resources.ApplyResources(this.lnkReportSettings, "lnkReportSettings");
            this.lnkReportSettings.Name = "lnkReportSettings";
            this.lnkReportSettings.TabStop = true;
            this.lnkReportSettings.Click += new System.EventHandler(this.ReportsSettings);
            // 
            // btnCalculate
            // 
            resources.ApplyResources(this.btnCalculate, "btnCalculate");
            this.btnCalculate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.CalculateBtn_Click);
            // 
            // treeGroup
            // 
            resources.ApplyResources(this.treeGroup, "treeGroup");
            this.treeGroup.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.DerivedVisualStudio;
            this.tableLayoutPanel3.SetColumnSpan(this.treeGroup, 2);
            this.treeGroup.Controls.Add(this.splitContainer1);
            this.treeGroup.Name = "treeGroup";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ultraTreeResults);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlGrid);
            this.splitContainer1.Panel2.Controls.Add(this.pnlChart);
            // 
            // ultraTreeResults
            // 
            appearance1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "";
            this.ultraTreeResults.Appearance = appearance1;
            this.ultraTreeResults.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.ultraTreeResults.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTreeResults.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ultraTreeResults.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.BackColor2 = System.Drawing.Color.White;
            appearance27.BorderColor = System.Drawing.Color.White;
            appearance27.BorderColor2 = System.Drawing.Color.White;
            appearance27.BorderColor3DBase = System.Drawing.Color.White;
            appearance27.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance27.FontData, "appearance27.FontData");
            resources.ApplyResources(appearance27, "appearance27");
            appearance27.ForceApplyResources = "";
            this.ultraTreeResults.ColumnSettings.ColumnHeaderAppearance = appearance27;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            appearance8.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "";
            ultraTreeColumnSet3.CellAppearance = appearance8;
            appearance23.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance23.FontData, "appearance23.FontData");
            resources.ApplyResources(appearance23, "appearance23");
            appearance23.ForceApplyResources = "";
            ultraTreeNodeColumn12.ActiveCellAppearance = appearance23;
            ultraTreeNodeColumn12.Key = "Col1";
            ultraTreeNodeColumn12.LayoutInfo.PreferredCellSize = new System.Drawing.Size(150, 24);
            ultraTreeNodeColumn12.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(150, 26);
            ultraTreeNodeColumn12.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn12.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet3.Columns.Add(ultraTreeNodeColumn12);
            ultraTreeColumnSet3.Key = "SubLevel";
            appearance28.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance28.FontData, "appearance28.FontData");
            resources.ApplyResources(appearance28, "appearance28");
            appearance28.ForceApplyResources = "";
            ultraTreeColumnSet10.CellAppearance = appearance28;
            ultraTreeNodeColumn16.Key = "column";
            ultraTreeColumnSet10.Columns.Add(ultraTreeNodeColumn16);
            ultraTreeColumnSet10.Key = "Columns";
            this.ultraTreeResults.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet3);
            this.ultraTreeResults.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet10);
            this.ultraTreeResults.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.ultraTreeResults.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            ultraTreeColumnSet11.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraTreeColumnSet11.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            ultraTreeColumnSet11.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            ultraTreeColumnSet11.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTreeResults.ColumnSettings.RootColumnSet = ultraTreeColumnSet11;
            this.ultraTreeResults.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Always;
            this.ultraTreeResults.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.ultraTreeResults, "ultraTreeResults");
            this.ultraTreeResults.FullRowSelect = true;
            this.ultraTreeResults.HideSelection = false;
            this.ultraTreeResults.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraTreeResults.Name = "ultraTreeResults";
            this.ultraTreeResults.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.ultraTreeResults.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
            ultraTreeNode6.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
            ultraTreeNode6.LeftImages.Add(global::QuareTix.Images.tabelle);
            resources.ApplyResources(ultraTreeNode7, "ultraTreeNode7");
            ultraTreeNode7.ForceApplyResources = "";
            ultraTreeNode6.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode7});
            resources.ApplyResources(ultraTreeNode6, "ultraTreeNode6");
            ultraTreeNode6.ForceApplyResources = "";
            this.ultraTreeResults.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode6});
            appearance31.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance31.FontData, "appearance31.FontData");
            resources.ApplyResources(appearance31, "appearance31");
            appearance31.ForceApplyResources = "";
            ultraTreeOverride1.ActiveNodeAppearance = appearance31;
            appearance32.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance32.FontData, "appearance32.FontData");
            resources.ApplyResources(appearance32, "appearance32");
            appearance32.ForceApplyResources = "";
            ultraTreeOverride1.SelectedNodeAppearance = appearance32;
            this.ultraTreeResults.Override = ultraTreeOverride1;
            this.ultraTreeResults.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
            this.ultraTreeResults.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTreeResults_AfterSelect);
            // 
            // pnlGrid
            // 
            resources.ApplyResources(this.pnlGrid, "pnlGrid");
            this.pnlGrid.Controls.Add(this.panel1);
            this.pnlGrid.Controls.Add(this.dataGridViewResults);
            this.pnlGrid.Name = "pnlGrid";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // dataGridViewResults
            // 
            this.dataGridViewResults.AllowUserToAddRows = false;
            this.dataGridViewResults.AllowUserToDeleteRows = false;
            this.dataGridViewResults.AllowUserToResizeColumns = false;
            this.dataGridViewResults.AllowUserToResizeRows = false;
            this.dataGridViewResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResults.ColumnHeadersVisible = false;
            this.dataGridViewResults.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.dataGridViewResults, "dataGridViewResults");
            this.dataGridViewResults.MultiSelect = false;
            this.dataGridViewResults.Name = "dataGridViewResults";
            this.dataGridViewResults.RowHeadersVisible = false;
            this.dataGridViewResults.RowTemplate.Height = 18;
            this.dataGridViewResults.RowTemplate.ReadOnly = true;
            this.dataGridViewResults.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewResults_CellPainting);
            // 
            // pnlChart
            // 
            this.pnlChart.Controls.Add(this.ultraChartResults);
            resources.ApplyResources(this.pnlChart, "pnlChart");
            this.pnlChart.Name = "pnlChart";
            // 
            // ultraChartResults
            // 
            this.ultraChartResults.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
            this.ultraChartResults.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            paintElement16.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement16.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            this.ultraChartResults.Axis.PE = paintElement16;
            this.ultraChartResults.Axis.X.Extent = 19;
            this.ultraChartResults.Axis.X.Labels.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ultraChartResults.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.ultraChartResults.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartResults.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.ultraChartResults.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartResults.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Arial", 7F);
            this.ultraChartResults.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.ultraChartResults.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.ultraChartResults.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartResults.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartResults.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.Axis.X.Labels.SeriesLabels.Visible = false;
            this.ultraChartResults.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartResults.Axis.X.LineColor = System.Drawing.Color.DimGray;
            this.ultraChartResults.Axis.X.LineThickness = 1;
            this.ultraChartResults.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartResults.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.ultraChartResults.Axis.X.MajorGridLines.Visible = false;
            this.ultraChartResults.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartResults.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartResults.Axis.X.MinorGridLines.Visible = false;
            this.ultraChartResults.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChartResults.Axis.X.Visible = true;
            this.ultraChartResults.Axis.X2.Labels.Font = new System.Drawing.Font("Arial", 7F);
            this.ultraChartResults.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartResults.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChartResults.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.ultraChartResults.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartResults.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Arial", 7F);
            this.ultraChartResults.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartResults.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.ultraChartResults.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChartResults.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartResults.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.Axis.X2.Labels.Visible = false;
            this.ultraChartResults.Axis.X2.LineThickness = 1;
            this.ultraChartResults.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartResults.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartResults.Axis.X2.MajorGridLines.Visible = true;
            this.ultraChartResults.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartResults.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartResults.Axis.X2.MinorGridLines.Visible = false;
            this.ultraChartResults.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChartResults.Axis.X2.Visible = false;
            this.ultraChartResults.Axis.Y.Extent = 38;
            this.ultraChartResults.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChartResults.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0,0.##>";
            this.ultraChartResults.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartResults.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.ultraChartResults.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChartResults.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartResults.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.Axis.Y.LineColor = System.Drawing.Color.DimGray;
            this.ultraChartResults.Axis.Y.LineThickness = 1;
            this.ultraChartResults.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartResults.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartResults.Axis.Y.MajorGridLines.Visible = true;
            this.ultraChartResults.Axis.Y.Margin.Far.Value = 5.454545454545454;
            this.ultraChartResults.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartResults.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartResults.Axis.Y.MinorGridLines.Visible = false;
            this.ultraChartResults.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
            this.ultraChartResults.Axis.Y.TickmarkInterval = 200D;
            this.ultraChartResults.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChartResults.Axis.Y.Visible = true;
            this.ultraChartResults.Axis.Y2.Labels.Font = new System.Drawing.Font("Arial", 7F);
            this.ultraChartResults.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartResults.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartResults.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:0,0.##>";
            this.ultraChartResults.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartResults.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Arial", 7F);
            this.ultraChartResults.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartResults.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.ultraChartResults.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartResults.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartResults.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.Axis.Y2.Labels.Visible = false;
            this.ultraChartResults.Axis.Y2.LineThickness = 1;
            this.ultraChartResults.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartResults.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartResults.Axis.Y2.MajorGridLines.Visible = true;
            this.ultraChartResults.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartResults.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartResults.Axis.Y2.MinorGridLines.Visible = false;
            this.ultraChartResults.Axis.Y2.TickmarkInterval = 200D;
            this.ultraChartResults.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChartResults.Axis.Y2.Visible = false;
            this.ultraChartResults.Axis.Z.Labels.Font = new System.Drawing.Font("Arial", 7F);
            this.ultraChartResults.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.ultraChartResults.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartResults.Axis.Z.Labels.ItemFormatString = "<DATA_VALUE:0,0.##>";
            this.ultraChartResults.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartResults.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Arial", 7F);
            this.ultraChartResults.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.ultraChartResults.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartResults.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartResults.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.Axis.Z.Labels.Visible = false;
            this.ultraChartResults.Axis.Z.LineThickness = 1;
            this.ultraChartResults.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartResults.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartResults.Axis.Z.MajorGridLines.Visible = true;
            this.ultraChartResults.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartResults.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartResults.Axis.Z.MinorGridLines.Visible = false;
            this.ultraChartResults.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChartResults.Axis.Z.Visible = false;
            this.ultraChartResults.Axis.Z2.Labels.Font = new System.Drawing.Font("Arial", 7F);
            this.ultraChartResults.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartResults.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartResults.Axis.Z2.Labels.ItemFormatString = "<DATA_VALUE:0,0.##>";
            this.ultraChartResults.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartResults.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Arial", 7F);
            this.ultraChartResults.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartResults.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartResults.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.ultraChartResults.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartResults.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.Axis.Z2.Labels.Visible = false;
            this.ultraChartResults.Axis.Z2.LineThickness = 1;
            this.ultraChartResults.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartResults.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartResults.Axis.Z2.MajorGridLines.Visible = true;
            this.ultraChartResults.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartResults.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartResults.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartResults.Axis.Z2.MinorGridLines.Visible = false;
            this.ultraChartResults.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChartResults.Axis.Z2.Visible = false;
            resources.ApplyResources(this.ultraChartResults, "ultraChartResults");
            this.ultraChartResults.Border.Color = System.Drawing.Color.Transparent;
            this.ultraChartResults.Border.CornerRadius = 10;
            this.ultraChartResults.ColorModel.AlphaLevel = ((byte)(150));
            this.ultraChartResults.ColorModel.ColorBegin = System.Drawing.Color.PaleGreen;
            this.ultraChartResults.ColorModel.ColorEnd = System.Drawing.Color.ForestGreen;
            this.ultraChartResults.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomSkin;
            this.ultraChartResults.CompositeChart.Legends.Add(compositeLegend5);
            xySeries2.Data.ValueXColumn = "order";
            xySeries2.Data.ValueYColumn = "number";
            xySeries2.Key = "ProductionFingerPrint";
            paintElement17.Fill = System.Drawing.Color.Black;
            xySeries2.PEs.AddRange(new Infragistics.UltraChart.Resources.Appearance.PaintElement[] {
            paintElement17,
            paintElement18,
            paintElement19});
            paintElement20.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement20.Fill = System.Drawing.Color.Maroon;
            paintElement20.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.Vertical;
            paintElement20.FillStopColor = System.Drawing.Color.Black;
            paintElement20.Hatch = Infragistics.UltraChart.Shared.Styles.FillHatchStyle.ForwardDiagonal;
            xyDataPoint25.PE = paintElement20;
            xyDataPoint25.ValueX = 1D;
            xyDataPoint25.ValueY = -600D;
            paintElement21.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement21.Fill = System.Drawing.Color.Black;
            paintElement21.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.Vertical;
            paintElement21.FillOpacity = ((byte)(0));
            paintElement21.FillStopColor = System.Drawing.Color.Black;
            paintElement21.Hatch = Infragistics.UltraChart.Shared.Styles.FillHatchStyle.Horizontal;
            xyDataPoint26.PE = paintElement21;
            xyDataPoint26.ValueX = 2D;
            xyDataPoint26.ValueY = -400D;
            paintElement22.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            xyDataPoint27.PE = paintElement22;
            xyDataPoint27.ValueX = 3D;
            xyDataPoint27.ValueY = -200D;
            paintElement23.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            xyDataPoint28.PE = paintElement23;
            xyDataPoint28.ValueX = 4D;
            paintElement24.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            xyDataPoint29.PE = paintElement24;
            xyDataPoint29.ValueX = 5D;
            xyDataPoint29.ValueY = 200D;
            paintElement25.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            xyDataPoint30.PE = paintElement25;
            xyDataPoint30.ValueX = 6D;
            xyDataPoint30.ValueY = 400D;
            paintElement26.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            xyDataPoint31.PE = paintElement26;
            xyDataPoint31.ValueX = 7D;
            xyDataPoint31.ValueY = 600D;
            xySeries2.Points.AddRange(new Infragistics.UltraChart.Resources.Appearance.XYDataPoint[] {
            xyDataPoint25,
            xyDataPoint26,
            xyDataPoint27,
            xyDataPoint28,
            xyDataPoint29,
            xyDataPoint30,
            xyDataPoint31});
            this.ultraChartResults.CompositeChart.Series.AddRange(new Infragistics.UltraChart.Data.Series.ISeries[] {
            xySeries2});
            this.ultraChartResults.Effects.Effects.Add(gradientEffect1);
            this.ultraChartResults.Legend.BackgroundColor = System.Drawing.Color.Transparent;
            this.ultraChartResults.Legend.BorderColor = System.Drawing.Color.Transparent;
            this.ultraChartResults.Legend.BorderThickness = 0;
            this.ultraChartResults.Legend.DataAssociation = Infragistics.UltraChart.Shared.Styles.ChartTypeData.ZeroAligned;
            this.ultraChartResults.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Left;
            this.ultraChartResults.Legend.Margins.Bottom = 1;
            this.ultraChartResults.Legend.Margins.Left = 1;
            this.ultraChartResults.Legend.Margins.Right = 1;
            this.ultraChartResults.Legend.Margins.Top = 1;
            this.ultraChartResults.Legend.MoreIndicatorText = resources.GetString("ultraChartResults.Legend.MoreIndicatorText");
            this.ultraChartResults.Legend.SpanPercentage = 20;
            this.ultraChartResults.Legend.Visible = true;
            this.ultraChartResults.Name = "ultraChartResults";
            this.ultraChartResults.TitleBottom.Font = new System.Drawing.Font("Arial", 8.25F);
            this.ultraChartResults.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.TitleBottom.Margins.Bottom = 1;
            this.ultraChartResults.TitleBottom.Margins.Left = 1;
            this.ultraChartResults.TitleBottom.Margins.Right = 1;
            this.ultraChartResults.TitleBottom.Margins.Top = 1;
            this.ultraChartResults.TitleBottom.Text = resources.GetString("ultraChartResults.TitleBottom.Text");
            this.ultraChartResults.TitleLeft.Extent = 34;
            this.ultraChartResults.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.TitleLeft.Margins.Bottom = 1;
            this.ultraChartResults.TitleLeft.Margins.Left = 1;
            this.ultraChartResults.TitleLeft.Margins.Right = 1;
            this.ultraChartResults.TitleLeft.Margins.Top = 1;
            this.ultraChartResults.TitleLeft.Text = resources.GetString("ultraChartResults.TitleLeft.Text");
            this.ultraChartResults.TitleLeft.Visible = true;
            this.ultraChartResults.TitleLeft.WrapText = true;
            this.ultraChartResults.TitleTop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.ultraChartResults.TitleTop.FontColor = System.Drawing.Color.DarkSlateGray;
            this.ultraChartResults.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartResults.TitleTop.Text = resources.GetString("ultraChartResults.TitleTop.Text");
            this.ultraChartResults.Tooltips.FormatString = "<ITEM_LABEL>\r\n<b>Zeit: <ITEM_LABEL></b> \r\n<b>Tagestyp:  <SERIES_LABEL></b>\r\n";
            this.ultraChartResults.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.ultraChartResults.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            // 
            // lblResultsInfo
            // 
            resources.ApplyResources(this.lblResultsInfo, "lblResultsInfo");
            this.lblResultsInfo.Name = "lblResultsInfo";
            // 
            // ucResults
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "ucResults";
            this.Tag = "";
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGroup)).EndInit();
            this.treeGroup.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResults)).EndInit();
            this.pnlChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraChartResults)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
