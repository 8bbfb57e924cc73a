namespace QuareTix.PVSOL.Forms
{
    partial class UserControlBatterieInv
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlBatterieInv));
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControlAllgemein = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControlAC = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelAC = new System.Windows.Forms.TableLayoutPanel();
            this.lblAC_RatedVoltage = new System.Windows.Forms.Label();
            this.lblAC_RatedPower_25C = new System.Windows.Forms.Label();
            this.lblAC_30MinPower = new System.Windows.Forms.Label();
            this.lblAC_60MinPower = new System.Windows.Forms.Label();
            this.ueAC_RatedVoltage = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ueAC_RatedPower_25C = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ueAC_30MinPower = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ueAC_60MinPower = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraTabPageControlGenerator = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelGenerator = new System.Windows.Forms.TableLayoutPanel();
            this.lblAC_MaxGenCurrent = new System.Windows.Forms.Label();
            this.ueAC_MaxGenCurrent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraTabPageControlBattery = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelBattery = new System.Windows.Forms.TableLayoutPanel();
            this.lblBatt_MaxInputVoltage = new System.Windows.Forms.Label();
            this.lblBatt_MinInputVoltage = new System.Windows.Forms.Label();
            this.lblBatt_RatedInputVoltage = new System.Windows.Forms.Label();
            this.lblBatt_MaxCurrent = new System.Windows.Forms.Label();
            this.ueBatt_MaxInputVoltage = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ueBatt_MinInputVoltage = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ueBatt_RatedInputVoltage = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ueBatt_MaxCurrent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraTabPageControlEfficiency = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelEfficiency = new System.Windows.Forms.TableLayoutPanel();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraChartBatteryInv = new Infragistics.Win.UltraWinChart.UltraChart();
            this.Consumption_WithoutLast = new System.Windows.Forms.Label();
            this.Consumption_Standby = new System.Windows.Forms.Label();
            this.ueConsumption_WithoutLast = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ueConsumption_Standby = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraTabPageControlPhases = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelPhases = new System.Windows.Forms.TableLayoutPanel();
            this.lblCan1PhaseSystems = new System.Windows.Forms.Label();
            this.lblMaxNumberParallel1Phase = new System.Windows.Forms.Label();
            this.lblCan2PhaseSystems = new System.Windows.Forms.Label();
            this.lblMaxNumberParallel2Phase = new System.Windows.Forms.Label();
            this.lblMaxNumberParallel3Phase = new System.Windows.Forms.Label();
            this.ueMaxNumberParallel3Phase = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tableLayoutPanel1Phase = new System.Windows.Forms.TableLayoutPanel();
            this.rbnNotUsed1Phase = new System.Windows.Forms.RadioButton();
            this.rbnUsed1Phase = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2Phase = new System.Windows.Forms.TableLayoutPanel();
            this.rbnNotUsed2Phase = new System.Windows.Forms.RadioButton();
            this.rbnUsed2Phase = new System.Windows.Forms.RadioButton();
            this.lblCan3PhaseSystems = new System.Windows.Forms.Label();
            this.tableLayoutPanel3Phase = new System.Windows.Forms.TableLayoutPanel();
            this.rbnNotUsed3Phase = new System.Windows.Forms.RadioButton();
            this.rbnUsed3Phase = new System.Windows.Forms.RadioButton();
            this.ueMaxNumberParallel2Phase = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ueMaxNumberParallel1Phase = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraTabControlAllgemein = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControlAC.SuspendLayout();
            this.tableLayoutPanelAC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueAC_RatedVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueAC_RatedPower_25C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueAC_30MinPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueAC_60MinPower)).BeginInit();
            this.ultraTabPageControlGenerator.SuspendLayout();
            this.tableLayoutPanelGenerator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueAC_MaxGenCurrent)).BeginInit();
            this.ultraTabPageControlBattery.SuspendLayout();
            this.tableLayoutPanelBattery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueBatt_MaxInputVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueBatt_MinInputVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueBatt_RatedInputVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueBatt_MaxCurrent)).BeginInit();
            this.ultraTabPageControlEfficiency.SuspendLayout();
            this.tableLayoutPanelEfficiency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraChartBatteryInv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueConsumption_WithoutLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueConsumption_Standby)).BeginInit();
            this.ultraTabPageControlPhases.SuspendLayout();
            this.tableLayoutPanelPhases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueMaxNumberParallel3Phase)).BeginInit();
            this.tableLayoutPanel1Phase.SuspendLayout();
            this.tableLayoutPanel2Phase.SuspendLayout();
            this.tableLayoutPanel3Phase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueMaxNumberParallel2Phase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueMaxNumberParallel1Phase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlAllgemein)).BeginInit();
            this.ultraTabControlAllgemein.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControlAllgemein
            // 
            resources.ApplyResources(this.ultraTabPageControlAllgemein, StringTable.StringTable.GetString2(157602));
            this.ultraTabPageControlAllgemein.Name = StringTable.StringTable.GetString2(157640);
            // 
            // ultraTabPageControlAC
            // 
            this.ultraTabPageControlAC.Controls.Add(this.tableLayoutPanelAC);
            resources.ApplyResources(this.ultraTabPageControlAC, StringTable.StringTable.GetString2(157678));
            this.ultraTabPageControlAC.Name = StringTable.StringTable.GetString2(157738);
            // 
            // tableLayoutPanelAC
            // 
            resources.ApplyResources(this.tableLayoutPanelAC, StringTable.StringTable.GetString2(157798));
            this.tableLayoutPanelAC.Controls.Add(this.lblAC_RatedVoltage, 1, 1);
            this.tableLayoutPanelAC.Controls.Add(this.lblAC_RatedPower_25C, 1, 2);
            this.tableLayoutPanelAC.Controls.Add(this.lblAC_30MinPower, 1, 3);
            this.tableLayoutPanelAC.Controls.Add(this.lblAC_60MinPower, 1, 4);
            this.tableLayoutPanelAC.Controls.Add(this.ueAC_RatedVoltage, 2, 1);
            this.tableLayoutPanelAC.Controls.Add(this.ueAC_RatedPower_25C, 2, 2);
            this.tableLayoutPanelAC.Controls.Add(this.ueAC_30MinPower, 2, 3);
            this.tableLayoutPanelAC.Controls.Add(this.ueAC_60MinPower, 2, 4);
            this.tableLayoutPanelAC.Name = StringTable.StringTable.GetString2(157836);
            // 
            // lblAC_RatedVoltage
            // 
            resources.ApplyResources(this.lblAC_RatedVoltage, StringTable.StringTable.GetString2(157874));
            this.lblAC_RatedVoltage.Name = StringTable.StringTable.GetString2(157916);
            // 
            // lblAC_RatedPower_25C
            // 
            resources.ApplyResources(this.lblAC_RatedPower_25C, StringTable.StringTable.GetString2(157958));
            this.lblAC_RatedPower_25C.Name = StringTable.StringTable.GetString2(158006);
            // 
            // lblAC_30MinPower
            // 
            resources.ApplyResources(this.lblAC_30MinPower, StringTable.StringTable.GetString2(158054));
            this.lblAC_30MinPower.Name = StringTable.StringTable.GetString2(158098);
            // 
            // lblAC_60MinPower
            // 
            resources.ApplyResources(this.lblAC_60MinPower, StringTable.StringTable.GetString2(158142));
            this.lblAC_60MinPower.Name = StringTable.StringTable.GetString2(158186);
            // 
            // ueAC_RatedVoltage
            // 
            resources.ApplyResources(this.ueAC_RatedVoltage, StringTable.StringTable.GetString2(158230));
            this.ueAC_RatedVoltage.Name = StringTable.StringTable.GetString2(158298);
            // 
            // ueAC_RatedPower_25C
            // 
            resources.ApplyResources(this.ueAC_RatedPower_25C, StringTable.StringTable.GetString2(158366));
            this.ueAC_RatedPower_25C.Name = StringTable.StringTable.GetString2(158440);
            // 
            // ueAC_30MinPower
            // 
            resources.ApplyResources(this.ueAC_30MinPower, StringTable.StringTable.GetString2(158514));
            this.ueAC_30MinPower.Name = StringTable.StringTable.GetString2(158584);
            // 
            // ueAC_60MinPower
            // 
            resources.ApplyResources(this.ueAC_60MinPower, StringTable.StringTable.GetString2(158654));
            this.ueAC_60MinPower.Name = StringTable.StringTable.GetString2(158724);
            // 
            // ultraTabPageControlGenerator
            // 
            this.ultraTabPageControlGenerator.Controls.Add(this.tableLayoutPanelGenerator);
            resources.ApplyResources(this.ultraTabPageControlGenerator, StringTable.StringTable.GetString2(158794));
            this.ultraTabPageControlGenerator.Name = StringTable.StringTable.GetString2(158868);
            // 
            // tableLayoutPanelGenerator
            // 
            resources.ApplyResources(this.tableLayoutPanelGenerator, StringTable.StringTable.GetString2(158942));
            this.tableLayoutPanelGenerator.Controls.Add(this.lblAC_MaxGenCurrent, 1, 1);
            this.tableLayoutPanelGenerator.Controls.Add(this.ueAC_MaxGenCurrent, 2, 1);
            this.tableLayoutPanelGenerator.Name = StringTable.StringTable.GetString2(158980);
            // 
            // lblAC_MaxGenCurrent
            // 
            resources.ApplyResources(this.lblAC_MaxGenCurrent, StringTable.StringTable.GetString2(159018));
            this.lblAC_MaxGenCurrent.Name = StringTable.StringTable.GetString2(159052);
            // 
            // ueAC_MaxGenCurrent
            // 
            resources.ApplyResources(this.ueAC_MaxGenCurrent, StringTable.StringTable.GetString2(159086));
            this.ueAC_MaxGenCurrent.Name = StringTable.StringTable.GetString2(159134);
            // 
            // ultraTabPageControlBattery
            // 
            this.ultraTabPageControlBattery.Controls.Add(this.tableLayoutPanelBattery);
            resources.ApplyResources(this.ultraTabPageControlBattery, StringTable.StringTable.GetString2(159182));
            this.ultraTabPageControlBattery.Name = StringTable.StringTable.GetString2(159250);
            // 
            // tableLayoutPanelBattery
            // 
            resources.ApplyResources(this.tableLayoutPanelBattery, StringTable.StringTable.GetString2(159318));
            this.tableLayoutPanelBattery.Controls.Add(this.lblBatt_MaxInputVoltage, 1, 1);
            this.tableLayoutPanelBattery.Controls.Add(this.lblBatt_MinInputVoltage, 1, 2);
            this.tableLayoutPanelBattery.Controls.Add(this.lblBatt_RatedInputVoltage, 1, 3);
            this.tableLayoutPanelBattery.Controls.Add(this.lblBatt_MaxCurrent, 1, 4);
            this.tableLayoutPanelBattery.Controls.Add(this.ueBatt_MaxInputVoltage, 2, 1);
            this.tableLayoutPanelBattery.Controls.Add(this.ueBatt_MinInputVoltage, 2, 2);
            this.tableLayoutPanelBattery.Controls.Add(this.ueBatt_RatedInputVoltage, 2, 3);
            this.tableLayoutPanelBattery.Controls.Add(this.ueBatt_MaxCurrent, 2, 4);
            this.tableLayoutPanelBattery.Name = StringTable.StringTable.GetString2(159356);
            // 
            // lblBatt_MaxInputVoltage
            // 
            resources.ApplyResources(this.lblBatt_MaxInputVoltage, StringTable.StringTable.GetString2(159394));
            this.lblBatt_MaxInputVoltage.Name = StringTable.StringTable.GetString2(159452);
            // 
            // lblBatt_MinInputVoltage
            // 
            resources.ApplyResources(this.lblBatt_MinInputVoltage, StringTable.StringTable.GetString2(159510));
            this.lblBatt_MinInputVoltage.Name = StringTable.StringTable.GetString2(159580);
            // 
            // lblBatt_RatedInputVoltage
            // 
            resources.ApplyResources(this.lblBatt_RatedInputVoltage, StringTable.StringTable.GetString2(159650));
            this.lblBatt_RatedInputVoltage.Name = StringTable.StringTable.GetString2(159704);
            // 
            // lblBatt_MaxCurrent
            // 
            resources.ApplyResources(this.lblBatt_MaxCurrent, StringTable.StringTable.GetString2(159758));
            this.lblBatt_MaxCurrent.Name = StringTable.StringTable.GetString2(159812);
            // 
            // ueBatt_MaxInputVoltage
            // 
            resources.ApplyResources(this.ueBatt_MaxInputVoltage, StringTable.StringTable.GetString2(159866));
            this.ueBatt_MaxInputVoltage.Name = StringTable.StringTable.GetString2(159958);
            // 
            // ueBatt_MinInputVoltage
            // 
            resources.ApplyResources(this.ueBatt_MinInputVoltage, StringTable.StringTable.GetString2(160050));
            this.ueBatt_MinInputVoltage.Name = StringTable.StringTable.GetString2(160122);
            // 
            // ueBatt_RatedInputVoltage
            // 
            resources.ApplyResources(this.ueBatt_RatedInputVoltage, StringTable.StringTable.GetString2(160194));
            this.ueBatt_RatedInputVoltage.Name = StringTable.StringTable.GetString2(160264);
            // 
            // ueBatt_MaxCurrent
            // 
            resources.ApplyResources(this.ueBatt_MaxCurrent, StringTable.StringTable.GetString2(160334));
            this.ueBatt_MaxCurrent.Name = StringTable.StringTable.GetString2(160392);
            // 
            // ultraTabPageControlEfficiency
            // 
            this.ultraTabPageControlEfficiency.Controls.Add(this.tableLayoutPanelEfficiency);
            resources.ApplyResources(this.ultraTabPageControlEfficiency, StringTable.StringTable.GetString2(160450));
            this.ultraTabPageControlEfficiency.Name = StringTable.StringTable.GetString2(160494);
            // 
            // tableLayoutPanelEfficiency
            // 
            resources.ApplyResources(this.tableLayoutPanelEfficiency, StringTable.StringTable.GetString2(160538));
            this.tableLayoutPanelEfficiency.Controls.Add(this.ultraGrid1, 3, 4);
            this.tableLayoutPanelEfficiency.Controls.Add(this.ultraChartBatteryInv, 1, 4);
            this.tableLayoutPanelEfficiency.Controls.Add(this.Consumption_WithoutLast, 1, 1);
            this.tableLayoutPanelEfficiency.Controls.Add(this.Consumption_Standby, 1, 2);
            this.tableLayoutPanelEfficiency.Controls.Add(this.ueConsumption_WithoutLast, 2, 1);
            this.tableLayoutPanelEfficiency.Controls.Add(this.ueConsumption_Standby, 2, 2);
            this.tableLayoutPanelEfficiency.Name = StringTable.StringTable.GetString2(160576);
            // 
            // ultraGrid1
            // 
            this.tableLayoutPanelEfficiency.SetColumnSpan(this.ultraGrid1, 2);
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance1.FontData, StringTable.StringTable.GetString2(160614));
            resources.ApplyResources(appearance1, StringTable.StringTable.GetString2(160658));
            appearance1.ForceApplyResources = StringTable.StringTable.GetString2(160684);
            this.ultraGrid1.DisplayLayout.Appearance = appearance1;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.HideRowSelector;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance2.FontData, StringTable.StringTable.GetString2(160706));
            resources.ApplyResources(appearance2, StringTable.StringTable.GetString2(160750));
            appearance2.ForceApplyResources = StringTable.StringTable.GetString2(160776);
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance3.FontData, StringTable.StringTable.GetString2(160798));
            resources.ApplyResources(appearance3, StringTable.StringTable.GetString2(160842));
            appearance3.ForceApplyResources = StringTable.StringTable.GetString2(160868);
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance4.FontData, StringTable.StringTable.GetString2(160890));
            resources.ApplyResources(appearance4, StringTable.StringTable.GetString2(160934));
            appearance4.ForceApplyResources = StringTable.StringTable.GetString2(160960);
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5.FontData, StringTable.StringTable.GetString2(160982));
            resources.ApplyResources(appearance5, StringTable.StringTable.GetString2(161026));
            appearance5.ForceApplyResources = StringTable.StringTable.GetString2(161052);
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance6.FontData, StringTable.StringTable.GetString2(161074));
            resources.ApplyResources(appearance6, StringTable.StringTable.GetString2(161118));
            appearance6.ForceApplyResources = StringTable.StringTable.GetString2(161144);
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ultraGrid1.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance7.FontData, StringTable.StringTable.GetString2(161166));
            resources.ApplyResources(appearance7, StringTable.StringTable.GetString2(161210));
            appearance7.ForceApplyResources = StringTable.StringTable.GetString2(161236);
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance8.FontData, StringTable.StringTable.GetString2(161258));
            resources.ApplyResources(appearance8, StringTable.StringTable.GetString2(161302));
            appearance8.ForceApplyResources = StringTable.StringTable.GetString2(161328);
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid1.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance9.FontData, StringTable.StringTable.GetString2(161350));
            resources.ApplyResources(appearance9, StringTable.StringTable.GetString2(161396));
            appearance9.ForceApplyResources = StringTable.StringTable.GetString2(161424);
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, StringTable.StringTable.GetString2(161446));
            resources.ApplyResources(appearance10.FontData, StringTable.StringTable.GetString2(161474));
            appearance10.ForceApplyResources = StringTable.StringTable.GetString2(161520);
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ultraGrid1.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance11.FontData, StringTable.StringTable.GetString2(161542));
            resources.ApplyResources(appearance11, StringTable.StringTable.GetString2(161588));
            appearance11.ForceApplyResources = StringTable.StringTable.GetString2(161616);
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance12.FontData, StringTable.StringTable.GetString2(161638));
            resources.ApplyResources(appearance12, StringTable.StringTable.GetString2(161684));
            appearance12.ForceApplyResources = StringTable.StringTable.GetString2(161712);
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.ultraGrid1, StringTable.StringTable.GetString2(161734));
            this.ultraGrid1.Name = StringTable.StringTable.GetString2(161774);
            this.tableLayoutPanelEfficiency.SetRowSpan(this.ultraGrid1, 2);
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            // 
            // ultraChartBatteryInv
            // 
            this.ultraChartBatteryInv.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.LineChart;
            this.ultraChartBatteryInv.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            this.ultraChartBatteryInv.Axis.PE = paintElement1;
            this.ultraChartBatteryInv.Axis.X.Extent = 25;
            this.ultraChartBatteryInv.Axis.X.Labels.Flip = true;
            this.ultraChartBatteryInv.Axis.X.Labels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(161814), 7F);
            this.ultraChartBatteryInv.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.ultraChartBatteryInv.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartBatteryInv.Axis.X.Labels.ItemFormatString = StringTable.StringTable.GetString2(161832);
            this.ultraChartBatteryInv.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartBatteryInv.Axis.X.Labels.OrientationAngle = 180;
            this.ultraChartBatteryInv.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(161860), 7F);
            this.ultraChartBatteryInv.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.ultraChartBatteryInv.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.ultraChartBatteryInv.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartBatteryInv.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartBatteryInv.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.X.LineThickness = 1;
            this.ultraChartBatteryInv.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartBatteryInv.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.X.MajorGridLines.Visible = true;
            this.ultraChartBatteryInv.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartBatteryInv.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.X.MinorGridLines.Visible = false;
            this.ultraChartBatteryInv.Axis.X.RangeMax = 100D;
            this.ultraChartBatteryInv.Axis.X.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
            this.ultraChartBatteryInv.Axis.X.Visible = true;
            this.ultraChartBatteryInv.Axis.X2.Labels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(161878), 7F);
            this.ultraChartBatteryInv.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartBatteryInv.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChartBatteryInv.Axis.X2.Labels.ItemFormatString = StringTable.StringTable.GetString2(161896);
            this.ultraChartBatteryInv.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartBatteryInv.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(161924), 7F);
            this.ultraChartBatteryInv.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartBatteryInv.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.ultraChartBatteryInv.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChartBatteryInv.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.ultraChartBatteryInv.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.X2.Labels.Visible = false;
            this.ultraChartBatteryInv.Axis.X2.LineThickness = 1;
            this.ultraChartBatteryInv.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartBatteryInv.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.X2.MajorGridLines.Visible = true;
            this.ultraChartBatteryInv.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartBatteryInv.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.X2.MinorGridLines.Visible = false;
            this.ultraChartBatteryInv.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChartBatteryInv.Axis.X2.Visible = false;
            this.ultraChartBatteryInv.Axis.Y.Extent = 23;
            this.ultraChartBatteryInv.Axis.Y.Labels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(161942), 7F);
            this.ultraChartBatteryInv.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.ultraChartBatteryInv.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChartBatteryInv.Axis.Y.Labels.ItemFormatString = StringTable.StringTable.GetString2(161960);
            this.ultraChartBatteryInv.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartBatteryInv.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(162000), 7F);
            this.ultraChartBatteryInv.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.ultraChartBatteryInv.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.ultraChartBatteryInv.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.ultraChartBatteryInv.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartBatteryInv.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.Y.LineThickness = 1;
            this.ultraChartBatteryInv.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartBatteryInv.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.Y.MajorGridLines.Visible = true;
            this.ultraChartBatteryInv.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartBatteryInv.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.Y.MinorGridLines.Visible = false;
            this.ultraChartBatteryInv.Axis.Y.RangeMax = 100D;
            this.ultraChartBatteryInv.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
            this.ultraChartBatteryInv.Axis.Y.TickmarkInterval = 10D;
            this.ultraChartBatteryInv.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChartBatteryInv.Axis.Y.Visible = true;
            this.ultraChartBatteryInv.Axis.Y2.Labels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(162018), 7F);
            this.ultraChartBatteryInv.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartBatteryInv.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartBatteryInv.Axis.Y2.Labels.ItemFormatString = StringTable.StringTable.GetString2(162036);
            this.ultraChartBatteryInv.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartBatteryInv.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(162076), 7F);
            this.ultraChartBatteryInv.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartBatteryInv.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.ultraChartBatteryInv.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartBatteryInv.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartBatteryInv.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.Y2.Labels.Visible = false;
            this.ultraChartBatteryInv.Axis.Y2.LineThickness = 1;
            this.ultraChartBatteryInv.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartBatteryInv.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.Y2.MajorGridLines.Visible = true;
            this.ultraChartBatteryInv.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartBatteryInv.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.Y2.MinorGridLines.Visible = false;
            this.ultraChartBatteryInv.Axis.Y2.TickmarkInterval = 40D;
            this.ultraChartBatteryInv.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChartBatteryInv.Axis.Y2.Visible = false;
            this.ultraChartBatteryInv.Axis.Z.Labels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(162094), 7F);
            this.ultraChartBatteryInv.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.ultraChartBatteryInv.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartBatteryInv.Axis.Z.Labels.ItemFormatString = StringTable.StringTable.GetString2(162112);
            this.ultraChartBatteryInv.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartBatteryInv.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(162140), 7F);
            this.ultraChartBatteryInv.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.ultraChartBatteryInv.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartBatteryInv.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartBatteryInv.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.Z.Labels.Visible = false;
            this.ultraChartBatteryInv.Axis.Z.LineThickness = 1;
            this.ultraChartBatteryInv.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartBatteryInv.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.Z.MajorGridLines.Visible = true;
            this.ultraChartBatteryInv.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartBatteryInv.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.Z.MinorGridLines.Visible = false;
            this.ultraChartBatteryInv.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChartBatteryInv.Axis.Z.Visible = false;
            this.ultraChartBatteryInv.Axis.Z2.Labels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(162158), 7F);
            this.ultraChartBatteryInv.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartBatteryInv.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartBatteryInv.Axis.Z2.Labels.ItemFormatString = StringTable.StringTable.GetString2(162176);
            this.ultraChartBatteryInv.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartBatteryInv.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(162204), 7F);
            this.ultraChartBatteryInv.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.ultraChartBatteryInv.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.ultraChartBatteryInv.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.None;
            this.ultraChartBatteryInv.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.ultraChartBatteryInv.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.Axis.Z2.Labels.Visible = false;
            this.ultraChartBatteryInv.Axis.Z2.LineThickness = 1;
            this.ultraChartBatteryInv.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.ultraChartBatteryInv.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.Z2.MajorGridLines.Visible = true;
            this.ultraChartBatteryInv.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.ultraChartBatteryInv.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.ultraChartBatteryInv.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
            this.ultraChartBatteryInv.Axis.Z2.MinorGridLines.Visible = false;
            this.ultraChartBatteryInv.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.ultraChartBatteryInv.Axis.Z2.Visible = false;
            resources.ApplyResources(this.ultraChartBatteryInv, StringTable.StringTable.GetString2(162222));
            this.ultraChartBatteryInv.Border.Color = System.Drawing.Color.Transparent;
            this.ultraChartBatteryInv.ColorModel.AlphaLevel = ((byte)(150));
            this.ultraChartBatteryInv.ColorModel.ColorBegin = System.Drawing.Color.Pink;
            this.ultraChartBatteryInv.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
            this.ultraChartBatteryInv.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this.tableLayoutPanelEfficiency.SetColumnSpan(this.ultraChartBatteryInv, 2);
            this.ultraChartBatteryInv.Effects.Effects.Add(gradientEffect1);
            this.ultraChartBatteryInv.Name = StringTable.StringTable.GetString2(162270);
            this.tableLayoutPanelEfficiency.SetRowSpan(this.ultraChartBatteryInv, 2);
            this.ultraChartBatteryInv.TitleBottom.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.TitleBottom.Text = resources.GetString(StringTable.StringTable.GetString2(162318));
            this.ultraChartBatteryInv.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.TitleLeft.Text = resources.GetString(StringTable.StringTable.GetString2(162348));
            this.ultraChartBatteryInv.TitleLeft.Visible = true;
            this.ultraChartBatteryInv.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.ultraChartBatteryInv.TitleTop.Text = resources.GetString(StringTable.StringTable.GetString2(162380));
            this.ultraChartBatteryInv.TitleTop.Visible = false;
            this.ultraChartBatteryInv.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.ultraChartBatteryInv.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            // 
            // Consumption_WithoutLast
            // 
            resources.ApplyResources(this.Consumption_WithoutLast, StringTable.StringTable.GetString2(162412));
            this.Consumption_WithoutLast.Name = StringTable.StringTable.GetString2(162454);
            // 
            // Consumption_Standby
            // 
            resources.ApplyResources(this.Consumption_Standby, StringTable.StringTable.GetString2(162496));
            this.Consumption_Standby.Name = StringTable.StringTable.GetString2(162524);
            // 
            // ueConsumption_WithoutLast
            // 
            resources.ApplyResources(this.ueConsumption_WithoutLast, StringTable.StringTable.GetString2(162552));
            this.ueConsumption_WithoutLast.Name = StringTable.StringTable.GetString2(162618);
            // 
            // ueConsumption_Standby
            // 
            resources.ApplyResources(this.ueConsumption_Standby, StringTable.StringTable.GetString2(162684));
            this.ueConsumption_Standby.Name = StringTable.StringTable.GetString2(162738);
            // 
            // ultraTabPageControlPhases
            // 
            this.ultraTabPageControlPhases.Controls.Add(this.tableLayoutPanelPhases);
            resources.ApplyResources(this.ultraTabPageControlPhases, StringTable.StringTable.GetString2(162792));
            this.ultraTabPageControlPhases.Name = StringTable.StringTable.GetString2(162836);
            // 
            // tableLayoutPanelPhases
            // 
            resources.ApplyResources(this.tableLayoutPanelPhases, StringTable.StringTable.GetString2(162880));
            this.tableLayoutPanelPhases.Controls.Add(this.lblCan1PhaseSystems, 1, 1);
            this.tableLayoutPanelPhases.Controls.Add(this.lblMaxNumberParallel1Phase, 1, 2);
            this.tableLayoutPanelPhases.Controls.Add(this.lblCan2PhaseSystems, 1, 3);
            this.tableLayoutPanelPhases.Controls.Add(this.lblMaxNumberParallel2Phase, 1, 4);
            this.tableLayoutPanelPhases.Controls.Add(this.lblMaxNumberParallel3Phase, 1, 6);
            this.tableLayoutPanelPhases.Controls.Add(this.ueMaxNumberParallel3Phase, 2, 6);
            this.tableLayoutPanelPhases.Controls.Add(this.tableLayoutPanel1Phase, 2, 1);
            this.tableLayoutPanelPhases.Controls.Add(this.tableLayoutPanel2Phase, 2, 3);
            this.tableLayoutPanelPhases.Controls.Add(this.lblCan3PhaseSystems, 1, 5);
            this.tableLayoutPanelPhases.Controls.Add(this.tableLayoutPanel3Phase, 2, 5);
            this.tableLayoutPanelPhases.Controls.Add(this.ueMaxNumberParallel2Phase, 2, 4);
            this.tableLayoutPanelPhases.Controls.Add(this.ueMaxNumberParallel1Phase, 2, 2);
            this.tableLayoutPanelPhases.Name = StringTable.StringTable.GetString2(162918);
            // 
            // lblCan1PhaseSystems
            // 
            resources.ApplyResources(this.lblCan1PhaseSystems, StringTable.StringTable.GetString2(162956));
            this.lblCan1PhaseSystems.Name = StringTable.StringTable.GetString2(162988);
            // 
            // lblMaxNumberParallel1Phase
            // 
            resources.ApplyResources(this.lblMaxNumberParallel1Phase, StringTable.StringTable.GetString2(163020));
            this.lblMaxNumberParallel1Phase.Name = StringTable.StringTable.GetString2(163068);
            // 
            // lblCan2PhaseSystems
            // 
            resources.ApplyResources(this.lblCan2PhaseSystems, StringTable.StringTable.GetString2(163116));
            this.lblCan2PhaseSystems.Name = StringTable.StringTable.GetString2(163150);
            // 
            // lblMaxNumberParallel2Phase
            // 
            resources.ApplyResources(this.lblMaxNumberParallel2Phase, StringTable.StringTable.GetString2(163184));
            this.lblMaxNumberParallel2Phase.Name = StringTable.StringTable.GetString2(163236);
            // 
            // lblMaxNumberParallel3Phase
            // 
            resources.ApplyResources(this.lblMaxNumberParallel3Phase, StringTable.StringTable.GetString2(163288));
            this.lblMaxNumberParallel3Phase.Name = StringTable.StringTable.GetString2(163338);
            // 
            // ueMaxNumberParallel3Phase
            // 
            resources.ApplyResources(this.ueMaxNumberParallel3Phase, StringTable.StringTable.GetString2(163388));
            this.ueMaxNumberParallel3Phase.Name = StringTable.StringTable.GetString2(163464);
            // 
            // tableLayoutPanel1Phase
            // 
            resources.ApplyResources(this.tableLayoutPanel1Phase, StringTable.StringTable.GetString2(163540));
            this.tableLayoutPanelPhases.SetColumnSpan(this.tableLayoutPanel1Phase, 2);
            this.tableLayoutPanel1Phase.Controls.Add(this.rbnNotUsed1Phase, 0, 0);
            this.tableLayoutPanel1Phase.Controls.Add(this.rbnUsed1Phase, 0, 0);
            this.tableLayoutPanel1Phase.Name = StringTable.StringTable.GetString2(163578);
            // 
            // rbnNotUsed1Phase
            // 
            resources.ApplyResources(this.rbnNotUsed1Phase, StringTable.StringTable.GetString2(163616));
            this.rbnNotUsed1Phase.Name = StringTable.StringTable.GetString2(163688);
            this.rbnNotUsed1Phase.TabStop = true;
            this.rbnNotUsed1Phase.UseVisualStyleBackColor = true;
            // 
            // rbnUsed1Phase
            // 
            resources.ApplyResources(this.rbnUsed1Phase, StringTable.StringTable.GetString2(163760));
            this.rbnUsed1Phase.Name = StringTable.StringTable.GetString2(163828);
            this.rbnUsed1Phase.TabStop = true;
            this.rbnUsed1Phase.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2Phase
            // 
            resources.ApplyResources(this.tableLayoutPanel2Phase, StringTable.StringTable.GetString2(163896));
            this.tableLayoutPanelPhases.SetColumnSpan(this.tableLayoutPanel2Phase, 2);
            this.tableLayoutPanel2Phase.Controls.Add(this.rbnNotUsed2Phase, 0, 0);
            this.tableLayoutPanel2Phase.Controls.Add(this.rbnUsed2Phase, 0, 0);
            this.tableLayoutPanel2Phase.Name = StringTable.StringTable.GetString2(163934);
            // 
            // rbnNotUsed2Phase
            // 
            resources.ApplyResources(this.rbnNotUsed2Phase, StringTable.StringTable.GetString2(163972));
            this.rbnNotUsed2Phase.Name = StringTable.StringTable.GetString2(164046);
            this.rbnNotUsed2Phase.TabStop = true;
            this.rbnNotUsed2Phase.UseVisualStyleBackColor = true;
            // 
            // rbnUsed2Phase
            // 
            resources.ApplyResources(this.rbnUsed2Phase, StringTable.StringTable.GetString2(164120));
            this.rbnUsed2Phase.Name = StringTable.StringTable.GetString2(164190);
            this.rbnUsed2Phase.TabStop = true;
            this.rbnUsed2Phase.UseVisualStyleBackColor = true;
            // 
            // lblCan3PhaseSystems
            // 
            resources.ApplyResources(this.lblCan3PhaseSystems, StringTable.StringTable.GetString2(164260));
            this.lblCan3PhaseSystems.Name = StringTable.StringTable.GetString2(164294);
            // 
            // tableLayoutPanel3Phase
            // 
            resources.ApplyResources(this.tableLayoutPanel3Phase, StringTable.StringTable.GetString2(164328));
            this.tableLayoutPanelPhases.SetColumnSpan(this.tableLayoutPanel3Phase, 2);
            this.tableLayoutPanel3Phase.Controls.Add(this.rbnNotUsed3Phase, 0, 0);
            this.tableLayoutPanel3Phase.Controls.Add(this.rbnUsed3Phase, 0, 0);
            this.tableLayoutPanel3Phase.Name = StringTable.StringTable.GetString2(164366);
            // 
            // rbnNotUsed3Phase
            // 
            resources.ApplyResources(this.rbnNotUsed3Phase, StringTable.StringTable.GetString2(164404));
            this.rbnNotUsed3Phase.Name = StringTable.StringTable.GetString2(164476);
            this.rbnNotUsed3Phase.TabStop = true;
            this.rbnNotUsed3Phase.UseVisualStyleBackColor = true;
            // 
            // rbnUsed3Phase
            // 
            resources.ApplyResources(this.rbnUsed3Phase, StringTable.StringTable.GetString2(164548));
            this.rbnUsed3Phase.Name = StringTable.StringTable.GetString2(164618);
            this.rbnUsed3Phase.TabStop = true;
            this.rbnUsed3Phase.UseVisualStyleBackColor = true;
            // 
            // ueMaxNumberParallel2Phase
            // 
            resources.ApplyResources(this.ueMaxNumberParallel2Phase, StringTable.StringTable.GetString2(164688));
            this.ueMaxNumberParallel2Phase.Name = StringTable.StringTable.GetString2(164764);
            // 
            // ueMaxNumberParallel1Phase
            // 
            resources.ApplyResources(this.ueMaxNumberParallel1Phase, StringTable.StringTable.GetString2(164840));
            this.ueMaxNumberParallel1Phase.Name = StringTable.StringTable.GetString2(164914);
            // 
            // ultraTabControlAllgemein
            // 
            this.ultraTabControlAllgemein.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControlAllgemein.Controls.Add(this.ultraTabPageControlAllgemein);
            this.ultraTabControlAllgemein.Controls.Add(this.ultraTabPageControlAC);
            this.ultraTabControlAllgemein.Controls.Add(this.ultraTabPageControlGenerator);
            this.ultraTabControlAllgemein.Controls.Add(this.ultraTabPageControlBattery);
            this.ultraTabControlAllgemein.Controls.Add(this.ultraTabPageControlEfficiency);
            this.ultraTabControlAllgemein.Controls.Add(this.ultraTabPageControlPhases);
            resources.ApplyResources(this.ultraTabControlAllgemein, StringTable.StringTable.GetString2(164988));
            this.ultraTabControlAllgemein.Name = StringTable.StringTable.GetString2(165042);
            this.ultraTabControlAllgemein.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControlAllgemein.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            ultraTab1.TabPage = this.ultraTabPageControlAllgemein;
            ultraTab2.TabPage = this.ultraTabPageControlAC;
            resources.ApplyResources(ultraTab2, StringTable.StringTable.GetString2(165096));
            ultraTab2.ForceApplyResources = "";
            ultraTab3.TabPage = this.ultraTabPageControlGenerator;
            resources.ApplyResources(ultraTab3, StringTable.StringTable.GetString2(165118));
            ultraTab3.ForceApplyResources = "";
            ultraTab4.TabPage = this.ultraTabPageControlBattery;
            resources.ApplyResources(ultraTab4, StringTable.StringTable.GetString2(165140));
            ultraTab4.ForceApplyResources = "";
            ultraTab5.TabPage = this.ultraTabPageControlEfficiency;
            resources.ApplyResources(ultraTab5, StringTable.StringTable.GetString2(165162));
            ultraTab5.ForceApplyResources = "";
            ultraTab6.TabPage = this.ultraTabPageControlPhases;
            resources.ApplyResources(ultraTab6, StringTable.StringTable.GetString2(165184));
            ultraTab6.ForceApplyResources = "";
            this.ultraTabControlAllgemein.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, StringTable.StringTable.GetString2(165206));
            this.ultraTabSharedControlsPage1.Name = StringTable.StringTable.GetString2(165264);
            // 
            // UserControlBatterieInv
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(165322));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTabControlAllgemein);
            this.Name = StringTable.StringTable.GetString2(165336);
            this.ultraTabPageControlAC.ResumeLayout(false);
            this.tableLayoutPanelAC.ResumeLayout(false);
            this.tableLayoutPanelAC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueAC_RatedVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueAC_RatedPower_25C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueAC_30MinPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueAC_60MinPower)).EndInit();
            this.ultraTabPageControlGenerator.ResumeLayout(false);
            this.tableLayoutPanelGenerator.ResumeLayout(false);
            this.tableLayoutPanelGenerator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueAC_MaxGenCurrent)).EndInit();
            this.ultraTabPageControlBattery.ResumeLayout(false);
            this.tableLayoutPanelBattery.ResumeLayout(false);
            this.tableLayoutPanelBattery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueBatt_MaxInputVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueBatt_MinInputVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueBatt_RatedInputVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueBatt_MaxCurrent)).EndInit();
            this.ultraTabPageControlEfficiency.ResumeLayout(false);
            this.tableLayoutPanelEfficiency.ResumeLayout(false);
            this.tableLayoutPanelEfficiency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraChartBatteryInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueConsumption_WithoutLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueConsumption_Standby)).EndInit();
            this.ultraTabPageControlPhases.ResumeLayout(false);
            this.tableLayoutPanelPhases.ResumeLayout(false);
            this.tableLayoutPanelPhases.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueMaxNumberParallel3Phase)).EndInit();
            this.tableLayoutPanel1Phase.ResumeLayout(false);
            this.tableLayoutPanel1Phase.PerformLayout();
            this.tableLayoutPanel2Phase.ResumeLayout(false);
            this.tableLayoutPanel2Phase.PerformLayout();
            this.tableLayoutPanel3Phase.ResumeLayout(false);
            this.tableLayoutPanel3Phase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueMaxNumberParallel2Phase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ueMaxNumberParallel1Phase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlAllgemein)).EndInit();
            this.ultraTabControlAllgemein.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlAllgemein;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlAllgemein;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlAC;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlGenerator;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlBattery;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlEfficiency;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAC;
        private System.Windows.Forms.Label lblAC_RatedVoltage;
        private System.Windows.Forms.Label lblAC_RatedPower_25C;
        private System.Windows.Forms.Label lblAC_30MinPower;
        private System.Windows.Forms.Label lblAC_60MinPower;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueAC_RatedVoltage;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueAC_RatedPower_25C;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueAC_30MinPower;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueAC_60MinPower;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGenerator;
        private System.Windows.Forms.Label lblAC_MaxGenCurrent;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueAC_MaxGenCurrent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBattery;
        private System.Windows.Forms.Label lblBatt_MaxInputVoltage;
        private System.Windows.Forms.Label lblBatt_MinInputVoltage;
        private System.Windows.Forms.Label lblBatt_RatedInputVoltage;
        private System.Windows.Forms.Label lblBatt_MaxCurrent;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueBatt_MaxInputVoltage;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueBatt_MinInputVoltage;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueBatt_RatedInputVoltage;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueBatt_MaxCurrent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEfficiency;
        private System.Windows.Forms.Label Consumption_WithoutLast;
        private System.Windows.Forms.Label Consumption_Standby;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueConsumption_WithoutLast;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueConsumption_Standby;
        private Infragistics.Win.UltraWinChart.UltraChart ultraChartBatteryInv;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControlPhases;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPhases;
        private System.Windows.Forms.Label lblCan3PhaseSystems;
        private System.Windows.Forms.Label lblCan1PhaseSystems;
        private System.Windows.Forms.Label lblMaxNumberParallel1Phase;
        private System.Windows.Forms.Label lblCan2PhaseSystems;
        private System.Windows.Forms.Label lblMaxNumberParallel2Phase;
        private System.Windows.Forms.Label lblMaxNumberParallel3Phase;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueMaxNumberParallel1Phase;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueMaxNumberParallel2Phase;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ueMaxNumberParallel3Phase;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1Phase;
        private System.Windows.Forms.RadioButton rbnNotUsed1Phase;
        private System.Windows.Forms.RadioButton rbnUsed1Phase;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2Phase;
        private System.Windows.Forms.RadioButton rbnNotUsed2Phase;
        private System.Windows.Forms.RadioButton rbnUsed2Phase;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3Phase;
        private System.Windows.Forms.RadioButton rbnNotUsed3Phase;
        private System.Windows.Forms.RadioButton rbnUsed3Phase;
    }
}
