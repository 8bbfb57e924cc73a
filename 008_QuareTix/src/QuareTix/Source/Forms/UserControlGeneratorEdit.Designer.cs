namespace QuareTix.Source.Forms
{
    partial class UserControlGeneratorEdit
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeneratorEdit));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tabPagePlantData = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPageElectricalData = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelElectricalData = new System.Windows.Forms.TableLayoutPanel();
            this.numAC_RatedPower = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numAC_RatedVoltage = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblAC_RatedVoltage = new System.Windows.Forms.Label();
            this.lblAC_RatedPower = new System.Windows.Forms.Label();
            this.lblNumberOfPhases = new System.Windows.Forms.Label();
            this.cbxNumberOfPhases = new System.Windows.Forms.ComboBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.tabPageFuelConsumption = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelFuelConsumption = new System.Windows.Forms.TableLayoutPanel();
            this.grdGeneratorFuelConsumptionValues = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblSelectedFuel = new System.Windows.Forms.Label();
            this.cbxSelectedFuel = new System.Windows.Forms.ComboBox();
            this.GraphFuelConsumptionGenerator = new Infragistics.Win.UltraWinChart.UltraChart();
            this.tabPageAdditionalData = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelAdditionalData = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tabPageElectricalData.SuspendLayout();
            this.tableLayoutPanelElectricalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAC_RatedPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAC_RatedVoltage)).BeginInit();
            this.tabPageFuelConsumption.SuspendLayout();
            this.tableLayoutPanelFuelConsumption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGeneratorFuelConsumptionValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GraphFuelConsumptionGenerator)).BeginInit();
            this.tabPageAdditionalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPagePlantData
            // 
            resources.ApplyResources(this.tabPagePlantData, "tabPagePlantData");
            this.tabPagePlantData.Name = "tabPagePlantData";
            // 
            // tabPageElectricalData
            // 
            this.tabPageElectricalData.Controls.Add(this.tableLayoutPanelElectricalData);
            resources.ApplyResources(this.tabPageElectricalData, "tabPageElectricalData");
            this.tabPageElectricalData.Name = "tabPageElectricalData";
            // 
            // tableLayoutPanelElectricalData
            // 
            resources.ApplyResources(this.tableLayoutPanelElectricalData, "tableLayoutPanelElectricalData");
            this.tableLayoutPanelElectricalData.Controls.Add(this.numAC_RatedPower, 2, 2);
            this.tableLayoutPanelElectricalData.Controls.Add(this.numAC_RatedVoltage, 2, 1);
            this.tableLayoutPanelElectricalData.Controls.Add(this.lblAC_RatedVoltage, 1, 1);
            this.tableLayoutPanelElectricalData.Controls.Add(this.lblAC_RatedPower, 1, 2);
            this.tableLayoutPanelElectricalData.Controls.Add(this.lblNumberOfPhases, 1, 3);
            this.tableLayoutPanelElectricalData.Controls.Add(this.cbxNumberOfPhases, 2, 3);
            this.tableLayoutPanelElectricalData.Controls.Add(this.lblNote, 3, 1);
            this.tableLayoutPanelElectricalData.Name = "tableLayoutPanelElectricalData";
            // 
            // numAC_RatedPower
            // 
            resources.ApplyResources(this.numAC_RatedPower, "numAC_RatedPower");
            this.numAC_RatedPower.Name = "numAC_RatedPower";
            // 
            // numAC_RatedVoltage
            // 
            resources.ApplyResources(this.numAC_RatedVoltage, "numAC_RatedVoltage");
            this.numAC_RatedVoltage.Name = "numAC_RatedVoltage";
            // 
            // lblAC_RatedVoltage
            // 
            resources.ApplyResources(this.lblAC_RatedVoltage, "lblAC_RatedVoltage");
            this.lblAC_RatedVoltage.Name = "lblAC_RatedVoltage";
            // 
            // lblAC_RatedPower
            // 
            resources.ApplyResources(this.lblAC_RatedPower, "lblAC_RatedPower");
            this.lblAC_RatedPower.Name = "lblAC_RatedPower";
            // 
            // lblNumberOfPhases
            // 
            resources.ApplyResources(this.lblNumberOfPhases, "lblNumberOfPhases");
            this.lblNumberOfPhases.Name = "lblNumberOfPhases";
            // 
            // cbxNumberOfPhases
            // 
            resources.ApplyResources(this.cbxNumberOfPhases, "cbxNumberOfPhases");
            this.cbxNumberOfPhases.FormattingEnabled = true;
            this.cbxNumberOfPhases.Name = "cbxNumberOfPhases";
            this.cbxNumberOfPhases.SelectedValueChanged += new System.EventHandler(this.OnNumberOfPhases_SelectedIndexChanged);
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            // 
            // tabPageFuelConsumption
            // 
            this.tabPageFuelConsumption.Controls.Add(this.tableLayoutPanelFuelConsumption);
            resources.ApplyResources(this.tabPageFuelConsumption, "tabPageFuelConsumption");
            this.tabPageFuelConsumption.Name = "tabPageFuelConsumption";
            // 
            // tableLayoutPanelFuelConsumption
            // 
            resources.ApplyResources(this.tableLayoutPanelFuelConsumption, "tableLayoutPanelFuelConsumption");
            this.tableLayoutPanelFuelConsumption.Controls.Add(this.grdGeneratorFuelConsumptionValues, 3, 3);
            this.tableLayoutPanelFuelConsumption.Controls.Add(this.lblSelectedFuel, 1, 1);
            this.tableLayoutPanelFuelConsumption.Controls.Add(this.cbxSelectedFuel, 2, 1);
            this.tableLayoutPanelFuelConsumption.Controls.Add(this.GraphFuelConsumptionGenerator, 1, 3);
            this.tableLayoutPanelFuelConsumption.Name = "tableLayoutPanelFuelConsumption";
            // 
            // grdGeneratorFuelConsumptionValues
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Appearance = appearance1;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.PrefixWithEmptyCell;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.MaxColScrollRegions = 1;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.CellAppearance = appearance8;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.CellPadding = 0;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.Button;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            appearance10.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.RowAppearance = appearance11;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdGeneratorFuelConsumptionValues.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.grdGeneratorFuelConsumptionValues, "grdGeneratorFuelConsumptionValues");
            this.grdGeneratorFuelConsumptionValues.Name = "grdGeneratorFuelConsumptionValues";
            this.tableLayoutPanelFuelConsumption.SetRowSpan(this.grdGeneratorFuelConsumptionValues, 5);
            this.grdGeneratorFuelConsumptionValues.AfterExitEditMode += new System.EventHandler(this.OnGeneratorFuelConsumptionValues_AfterExitEditMode);
            this.grdGeneratorFuelConsumptionValues.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.OnGeneratorFuelConsumptionValues_BeforeExitEditMode);
            // 
            // lblSelectedFuel
            // 
            resources.ApplyResources(this.lblSelectedFuel, "lblSelectedFuel");
            this.lblSelectedFuel.Name = "lblSelectedFuel";
            // 
            // cbxSelectedFuel
            // 
            resources.ApplyResources(this.cbxSelectedFuel, "cbxSelectedFuel");
            this.cbxSelectedFuel.FormattingEnabled = true;
            this.cbxSelectedFuel.Name = "cbxSelectedFuel";
            // 
            // GraphFuelConsumptionGenerator
            // 
            this.GraphFuelConsumptionGenerator.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
            this.GraphFuelConsumptionGenerator.Axis.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(255, 248, 220);
            this.GraphFuelConsumptionGenerator.Axis.PE = paintElement1;
            this.GraphFuelConsumptionGenerator.Axis.X.Extent = 25;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.Flip = true;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.OrientationAngle = 180;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.X.LineThickness = 1;
            this.GraphFuelConsumptionGenerator.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.GraphFuelConsumptionGenerator.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.X.MajorGridLines.Visible = true;
            this.GraphFuelConsumptionGenerator.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.GraphFuelConsumptionGenerator.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.X.MinorGridLines.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.X.RangeMax = 100D;
            this.GraphFuelConsumptionGenerator.Axis.X.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
            this.GraphFuelConsumptionGenerator.Axis.X.Visible = true;
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Custom;
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.X2.Labels.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.X2.LineThickness = 1;
            this.GraphFuelConsumptionGenerator.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.GraphFuelConsumptionGenerator.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.X2.MajorGridLines.Visible = true;
            this.GraphFuelConsumptionGenerator.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.GraphFuelConsumptionGenerator.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.X2.MinorGridLines.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.GraphFuelConsumptionGenerator.Axis.X2.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.Y.Extent = 23;
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.Y.LineThickness = 1;
            this.GraphFuelConsumptionGenerator.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.GraphFuelConsumptionGenerator.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.Y.MajorGridLines.Visible = true;
            this.GraphFuelConsumptionGenerator.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.GraphFuelConsumptionGenerator.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.Y.MinorGridLines.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.Y.RangeMax = 100D;
            this.GraphFuelConsumptionGenerator.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
            this.GraphFuelConsumptionGenerator.Axis.Y.TickmarkInterval = 10D;
            this.GraphFuelConsumptionGenerator.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.GraphFuelConsumptionGenerator.Axis.Y.Visible = true;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Labels.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.Y2.LineThickness = 1;
            this.GraphFuelConsumptionGenerator.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.GraphFuelConsumptionGenerator.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.Y2.MajorGridLines.Visible = true;
            this.GraphFuelConsumptionGenerator.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.GraphFuelConsumptionGenerator.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.Y2.MinorGridLines.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.Y2.TickmarkInterval = 20D;
            this.GraphFuelConsumptionGenerator.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.GraphFuelConsumptionGenerator.Axis.Y2.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.Z.Labels.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.Z.LineThickness = 1;
            this.GraphFuelConsumptionGenerator.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.GraphFuelConsumptionGenerator.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.Z.MajorGridLines.Visible = true;
            this.GraphFuelConsumptionGenerator.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.GraphFuelConsumptionGenerator.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.Z.MinorGridLines.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.GraphFuelConsumptionGenerator.Axis.Z.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Labels.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.Z2.LineThickness = 1;
            this.GraphFuelConsumptionGenerator.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.GraphFuelConsumptionGenerator.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.Z2.MajorGridLines.Visible = true;
            this.GraphFuelConsumptionGenerator.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.GraphFuelConsumptionGenerator.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.GraphFuelConsumptionGenerator.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.GraphFuelConsumptionGenerator.Axis.Z2.MinorGridLines.Visible = false;
            this.GraphFuelConsumptionGenerator.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.GraphFuelConsumptionGenerator.Axis.Z2.Visible = false;
            resources.ApplyResources(this.GraphFuelConsumptionGenerator, "GraphFuelConsumptionGenerator");
            this.GraphFuelConsumptionGenerator.Border.Color = System.Drawing.Color.Transparent;
            this.GraphFuelConsumptionGenerator.ColorModel.AlphaLevel = ((byte)(150));
            this.GraphFuelConsumptionGenerator.ColorModel.ColorBegin = System.Drawing.Color.Pink;
            this.GraphFuelConsumptionGenerator.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
            this.GraphFuelConsumptionGenerator.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this.tableLayoutPanelFuelConsumption.SetColumnSpan(this.GraphFuelConsumptionGenerator, 2);
            this.GraphFuelConsumptionGenerator.Effects.Effects.Add(gradientEffect1);
            this.GraphFuelConsumptionGenerator.Name = "GraphFuelConsumptionGenerator";
            this.tableLayoutPanelFuelConsumption.SetRowSpan(this.GraphFuelConsumptionGenerator, 5);
            this.GraphFuelConsumptionGenerator.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.TitleBottom.Text = resources.GetString("GraphFuelConsumptionGenerator.TitleBottom.Text");
            this.GraphFuelConsumptionGenerator.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.TitleLeft.Text = resources.GetString("GraphFuelConsumptionGenerator.TitleLeft.Text");
            this.GraphFuelConsumptionGenerator.TitleLeft.Visible = true;
            this.GraphFuelConsumptionGenerator.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.GraphFuelConsumptionGenerator.TitleTop.Text = resources.GetString("GraphFuelConsumptionGenerator.TitleTop.Text");
            this.GraphFuelConsumptionGenerator.TitleTop.Visible = false;
            this.GraphFuelConsumptionGenerator.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.GraphFuelConsumptionGenerator.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            // 
            // tabPageAdditionalData
            // 
            this.tabPageAdditionalData.Controls.Add(this.tableLayoutPanelAdditionalData);
            resources.ApplyResources(this.tabPageAdditionalData, "tabPageAdditionalData");
            this.tabPageAdditionalData.Name = "tabPageAdditionalData";
            // 
            // tableLayoutPanelAdditionalData
            // 
            resources.ApplyResources(this.tableLayoutPanelAdditionalData, "tableLayoutPanelAdditionalData");
            this.tableLayoutPanelAdditionalData.Name = "tableLayoutPanelAdditionalData";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.tabPagePlantData);
            this.tabControl.Controls.Add(this.tabPageElectricalData);
            this.tabControl.Controls.Add(this.tabPageFuelConsumption);
            this.tabControl.Controls.Add(this.tabPageAdditionalData);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPage2003;
            ultraTab1.TabPage = this.tabPagePlantData;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.tabPageElectricalData;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.TabPage = this.tabPageFuelConsumption;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.TabPage = this.tabPageAdditionalData;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // UserControlGeneratorEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "UserControlGeneratorEdit";
            this.tabPageElectricalData.ResumeLayout(false);
            this.tableLayoutPanelElectricalData.ResumeLayout(false);
            this.tableLayoutPanelElectricalData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAC_RatedPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAC_RatedVoltage)).EndInit();
            this.tabPageFuelConsumption.ResumeLayout(false);
            this.tableLayoutPanelFuelConsumption.ResumeLayout(false);
            this.tableLayoutPanelFuelConsumption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGeneratorFuelConsumptionValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GraphFuelConsumptionGenerator)).EndInit();
            this.tabPageAdditionalData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPagePlantData;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageElectricalData;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageFuelConsumption;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFuelConsumption;
        private Infragistics.Win.UltraWinChart.UltraChart GraphFuelConsumptionGenerator;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageAdditionalData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAdditionalData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelElectricalData;
        private System.Windows.Forms.Label lblAC_RatedVoltage;
        private System.Windows.Forms.Label lblAC_RatedPower;
        private System.Windows.Forms.Label lblNumberOfPhases;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numAC_RatedPower;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numAC_RatedVoltage;
        private System.Windows.Forms.Label lblSelectedFuel;
        private System.Windows.Forms.ComboBox cbxSelectedFuel;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdGeneratorFuelConsumptionValues;
        private System.Windows.Forms.ComboBox cbxNumberOfPhases;
        private System.Windows.Forms.Label lblNote;
    }
}
