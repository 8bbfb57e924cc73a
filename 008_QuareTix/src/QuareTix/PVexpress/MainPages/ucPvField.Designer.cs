using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuareTix.PVexpress.Deklarationen;
using Strings = StringTable.StringTable;

namespace QuareTix.PVexpress.MainPages
{
	/// <summary>
	/// Pv-Felder
	/// </summary>
	public partial class ucPvField : WorkflowManager.Page, IPvFieldView
	{
		/// <summary>
		/// Menu and toolbar items share click handlers; layout stays suspended until the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPvField));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn4 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet3 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.Override ultraWinTreeOverride1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
			Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			this.areaContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newAreaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyAreaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteAreaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.startRoofMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moduleDialogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			this.photoPlanButton = new Infragistics.Win.Misc.UltraButton();
			this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
			this.mainGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
			this.mainSplitter = new System.Windows.Forms.SplitContainer();
			this.areaTree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.areaToolStrip = new System.Windows.Forms.ToolStrip();
			this.newAreaButton = new System.Windows.Forms.ToolStripButton();
			this.copyAreaButton = new System.Windows.Forms.ToolStripButton();
			this.deleteAreaButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.backupAreaButton = new System.Windows.Forms.ToolStripButton();
			this.moduleDialogToolButton = new System.Windows.Forms.ToolStripButton();
			this.childPanel = new System.Windows.Forms.Panel();
			this.shadingHeaderLabel = new System.Windows.Forms.Label();
			this.shadingValuePanel = new System.Windows.Forms.Panel();
			this.shadingUnitLabel = new System.Windows.Forms.Label();
			this.shadingEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lossChart = new Infragistics.Win.UltraWinChart.UltraChart();
			this.valueLayout = new System.Windows.Forms.TableLayoutPanel();
			this.degradationRatePanel = new System.Windows.Forms.Panel();
			this.loss2UnitLabel = new System.Windows.Forms.Label();
			this.loss2Editor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.degradationPanel = new System.Windows.Forms.Panel();
			this.degradationLabel = new System.Windows.Forms.Label();
			this.year2Editor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.areaLabel = new System.Windows.Forms.Label();
			this.degradationOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.year2Panel = new System.Windows.Forms.Panel();
			this.lossHeaderLabel = new System.Windows.Forms.Label();
			this.year1Editor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.degradationUnitLabel = new System.Windows.Forms.Label();
			this.lossPanel = new System.Windows.Forms.Panel();
			this.loss1UnitLabel = new System.Windows.Forms.Label();
			this.loss1Editor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.degradationHeaderLabel = new System.Windows.Forms.Label();
			this.year1Label = new System.Windows.Forms.Label();
			this.lossRowLabel = new System.Windows.Forms.Label();
			this.detailsPanel = new System.Windows.Forms.Panel();
			this.photoPlanLayout = new System.Windows.Forms.TableLayoutPanel();
			this.shadingPanel = new System.Windows.Forms.Panel();
			this.middlePanel = new System.Windows.Forms.Panel();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.detailLayout = new System.Windows.Forms.TableLayoutPanel();
			this.leftPanel = new System.Windows.Forms.Panel();
			this.moduleCountEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.generatorPowerLabel = new System.Windows.Forms.Label();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.coverageLinkLabel = new System.Windows.Forms.LinkLabel();
			this.dimensioningLinkLabel = new System.Windows.Forms.LinkLabel();
			this.installationLabel = new System.Windows.Forms.Label();
			this.inputModeLabel = new System.Windows.Forms.Label();
			this.installationComboBox = new System.Windows.Forms.ComboBox();
			this.tiltLabel = new System.Windows.Forms.Label();
			this.orientationLabel = new System.Windows.Forms.Label();
			this.upperPanel = new System.Windows.Forms.Panel();
			this.orientationUnitLabel = new System.Windows.Forms.Label();
			this.tiltEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.lowerPanel = new System.Windows.Forms.Panel();
			this.tiltUnitLabel = new System.Windows.Forms.Label();
			this.azimuthLabel = new System.Windows.Forms.Label();
			this.orientationEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.azimuthPanel = new System.Windows.Forms.Panel();
			this.roofPanel = new System.Windows.Forms.Panel();
			this.roofLayout = new System.Windows.Forms.TableLayoutPanel();
			this.moduleCountLabel = new System.Windows.Forms.Label();
			this.roofOrientationLabel = new System.Windows.Forms.Label();
			this.mountAngleLabel = new System.Windows.Forms.Label();
			this.roofOrientationValueLabel = new System.Windows.Forms.Label();
			this.mountAngleValueLabel = new System.Windows.Forms.Label();
			this.statusPanel = new System.Windows.Forms.Panel();
			this.azimuthHintLabel = new System.Windows.Forms.Label();
			this.generatorCaptionLabel = new System.Windows.Forms.Label();
			this.generatorLabel = new System.Windows.Forms.Label();
			this.usedModuleCountLabel = new System.Windows.Forms.Label();
			this.usedModuleCountCaptionLabel = new System.Windows.Forms.Label();
			this.roofCaptionLabel = new System.Windows.Forms.Label();
			this.tiltCaptionLabel = new System.Windows.Forms.Label();
			this.installationCaptionLabel = new System.Windows.Forms.Label();
			this.installationValueLabel = new System.Windows.Forms.Label();
			this.startRoofButton = new Infragistics.Win.Misc.UltraButton();
			this.hintLabel = new System.Windows.Forms.Label();
			this.footerPanel = new System.Windows.Forms.Panel();
			this.roofImageBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.detailLabel = new System.Windows.Forms.Label();
			this.moduleHeaderPanel = new System.Windows.Forms.Panel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.modulePictureBox = new System.Windows.Forms.PictureBox();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.powerLabel = new System.Windows.Forms.Label();
			this.moduleTypeLabel = new Infragistics.Win.Misc.UltraLabel();
			this.detailButton = new Infragistics.Win.Misc.UltraButton();
			this.optionLabel = new System.Windows.Forms.Label();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.chartImageBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.coveragePanel = new System.Windows.Forms.Panel();
			this.photoPlanLink = new System.Windows.Forms.LinkLabel();
			this.inputModeOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.generatorPowerTotalLabel = new System.Windows.Forms.Label();
			this.headerCaptionLabel = new System.Windows.Forms.Label();
			this.areaContextMenu.SuspendLayout();
			this.mainLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainGroupBox)).BeginInit();
			this.mainGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainSplitter)).BeginInit();
			this.mainSplitter.Panel1.SuspendLayout();
			this.mainSplitter.Panel2.SuspendLayout();
			this.mainSplitter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.areaTree)).BeginInit();
			this.areaToolStrip.SuspendLayout();
			this.childPanel.SuspendLayout();
			this.shadingValuePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.shadingEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lossChart)).BeginInit();
			this.valueLayout.SuspendLayout();
			this.degradationRatePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.loss2Editor)).BeginInit();
			this.degradationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.year2Editor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.degradationOptionSet)).BeginInit();
			this.year2Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.year1Editor)).BeginInit();
			this.lossPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.loss1Editor)).BeginInit();
			this.detailsPanel.SuspendLayout();
			this.photoPlanLayout.SuspendLayout();
			this.shadingPanel.SuspendLayout();
			this.middlePanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.detailLayout.SuspendLayout();
			this.leftPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.moduleCountEditor)).BeginInit();
			this.rightPanel.SuspendLayout();
			this.upperPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tiltEditor)).BeginInit();
			this.lowerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.orientationEditor)).BeginInit();
			this.roofPanel.SuspendLayout();
			this.roofLayout.SuspendLayout();
			this.statusPanel.SuspendLayout();
			this.footerPanel.SuspendLayout();
			this.moduleHeaderPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.modulePictureBox)).BeginInit();
			this.headerPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.coveragePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.inputModeOptionSet)).BeginInit();
			this.SuspendLayout();
			// 
			// areaContextMenu
			// 
			this.areaContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newAreaMenuItem,
            this.copyAreaMenuItem,
            this.deleteAreaMenuItem,
            this.menuSeparator,
            this.startRoofMenuItem,
            this.moduleDialogMenuItem});
			this.areaContextMenu.Name = Strings.GetString2(289526);
			resources.ApplyResources(this.areaContextMenu, Strings.GetString2(289564));
			// 
			// newAreaMenuItem
			// 
			this.newAreaMenuItem.Image = Images.neu;
			this.newAreaMenuItem.Name = Strings.GetString2(289602);
			resources.ApplyResources(this.newAreaMenuItem, Strings.GetString2(289646));
			this.newAreaMenuItem.Click += new System.EventHandler(this.OnNewModuleAreaClicked);
			// 
			// copyAreaMenuItem
			// 
			this.copyAreaMenuItem.Image = Images.kopieren;
			this.copyAreaMenuItem.Name = Strings.GetString2(289690);
			resources.ApplyResources(this.copyAreaMenuItem, Strings.GetString2(289744));
			this.copyAreaMenuItem.Click += new System.EventHandler(this.OnCopyAreaClicked);
			// 
			// deleteAreaMenuItem
			// 
			this.deleteAreaMenuItem.Image = Images.loeschen;
			this.deleteAreaMenuItem.Name = Strings.GetString2(289798);
			resources.ApplyResources(this.deleteAreaMenuItem, Strings.GetString2(289850));
			this.deleteAreaMenuItem.Click += new System.EventHandler(this.OnDeleteAreaClicked);
			// 
			// menuSeparator
			// 
			this.menuSeparator.Name = Strings.GetString2(289902);
			resources.ApplyResources(this.menuSeparator, Strings.GetString2(289944));
			// 
			// startRoofMenuItem
			// 
			this.startRoofMenuItem.Image = Images.kopieren;
			this.startRoofMenuItem.Name = Strings.GetString2(289986);
			resources.ApplyResources(this.startRoofMenuItem, Strings.GetString2(290064));
			this.startRoofMenuItem.Click += new System.EventHandler(this.BackupModuleArea);
			// 
			// moduleDialogMenuItem
			// 
			this.moduleDialogMenuItem.Image = Images.einfuegen;
			this.moduleDialogMenuItem.Name = Strings.GetString2(290142);
			resources.ApplyResources(this.moduleDialogMenuItem, Strings.GetString2(290220));
			this.moduleDialogMenuItem.Click += new System.EventHandler(this.RestoreLosses);
			// 
			// cancelButton
			// 
			appearance1.Image = Images.loeschen;
			resources.ApplyResources(appearance1.FontData, Strings.GetString2(290298));
			resources.ApplyResources(appearance1, Strings.GetString2(290344));
			appearance1.ForceApplyResources = Strings.GetString2(290372);
			this.cancelButton.Appearance = appearance1;
			resources.ApplyResources(this.cancelButton, Strings.GetString2(290394));
			this.cancelButton.Name = Strings.GetString2(290432);
			this.toolTip.SetToolTip(this.cancelButton, resources.GetString(Strings.GetString2(290470)));
			this.cancelButton.Click += new System.EventHandler(this.OnDeletePhotoPlanClicked);
			// 
			// photoPlanButton
			// 
			appearance2.Image = Images.bearbeiten;
			resources.ApplyResources(appearance2.FontData, Strings.GetString2(290524));
			resources.ApplyResources(appearance2, Strings.GetString2(290570));
			appearance2.ForceApplyResources = Strings.GetString2(290598);
			this.photoPlanButton.Appearance = appearance2;
			resources.ApplyResources(this.photoPlanButton, Strings.GetString2(290620));
			this.photoPlanButton.Name = Strings.GetString2(290654);
			this.toolTip.SetToolTip(this.photoPlanButton, resources.GetString(Strings.GetString2(290688)));
			this.photoPlanButton.Click += new System.EventHandler(this.OnPhotoPlanClicked);
			// 
			// mainLayout
			// 
			resources.ApplyResources(this.mainLayout, Strings.GetString2(290738));
			this.mainLayout.Controls.Add(this.mainGroupBox, 1, 1);
			this.mainLayout.Controls.Add(this.generatorPowerTotalLabel, 2, 2);
			this.mainLayout.Controls.Add(this.headerCaptionLabel, 1, 2);
			this.mainLayout.Name = Strings.GetString2(290776);
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
			this.mainLayout.SetColumnSpan(this.mainGroupBox, 3);
			this.mainGroupBox.Controls.Add(this.mainSplitter);
			resources.ApplyResources(this.mainGroupBox, Strings.GetString2(290814));
			this.mainGroupBox.Name = Strings.GetString2(290848);
			this.mainGroupBox.UseAppStyling = false;
			// 
			// mainSplitter
			// 
			this.mainSplitter.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.mainSplitter, Strings.GetString2(290882));
			this.mainSplitter.Name = Strings.GetString2(290916);
			// 
			// mainSplitter.Panel1
			// 
			this.mainSplitter.Panel1.BackColor = System.Drawing.Color.White;
			this.mainSplitter.Panel1.Controls.Add(this.areaTree);
			this.mainSplitter.Panel1.Controls.Add(this.areaToolStrip);
			// 
			// mainSplitter.Panel2
			// 
			this.mainSplitter.Panel2.BackColor = System.Drawing.Color.White;
			this.mainSplitter.Panel2.Controls.Add(this.detailsPanel);
			this.mainSplitter.Panel2.Controls.Add(this.childPanel);
			// 
			// areaTree
			// 
			appearance3.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(appearance3.FontData, Strings.GetString2(290950));
			resources.ApplyResources(appearance3, Strings.GetString2(290994));
			appearance3.ForceApplyResources = Strings.GetString2(291020);
			this.areaTree.Appearance = appearance3;
			this.areaTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.areaTree.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
			this.areaTree.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			this.areaTree.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded1Etched;
			this.areaTree.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
			appearance4.BackColor = System.Drawing.Color.White;
			appearance4.BackColor2 = System.Drawing.Color.White;
			appearance4.BorderColor = System.Drawing.Color.White;
			appearance4.BorderColor2 = System.Drawing.Color.White;
			appearance4.BorderColor3DBase = System.Drawing.Color.White;
			appearance4.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(appearance4.FontData, Strings.GetString2(291042));
			resources.ApplyResources(appearance4, Strings.GetString2(291086));
			appearance4.ForceApplyResources = Strings.GetString2(291112);
			this.areaTree.ColumnSettings.ColumnHeaderAppearance = appearance4;
			ultraTreeColumnSet1.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Free;
			ultraTreeColumnSet1.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
			appearance5.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(appearance5.FontData, Strings.GetString2(291134));
			resources.ApplyResources(appearance5, Strings.GetString2(291178));
			appearance5.ForceApplyResources = Strings.GetString2(291204);
			ultraTreeNodeColumn1.ActiveCellAppearance = appearance5;
			ultraTreeNodeColumn1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
			ultraTreeNodeColumn1.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			appearance6.BorderColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(appearance6.FontData, Strings.GetString2(291226));
			resources.ApplyResources(appearance6, Strings.GetString2(291270));
			appearance6.ForceApplyResources = Strings.GetString2(291296);
			ultraTreeNodeColumn1.CellAppearance = appearance6;
			ultraTreeNodeColumn1.Key = Strings.GetString2(291318);
			ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
			ultraTreeNodeColumn1.LayoutInfo.SpanX = 2;
			ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
			appearance7.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(appearance7.FontData, Strings.GetString2(291338));
			resources.ApplyResources(appearance7, Strings.GetString2(291382));
			appearance7.ForceApplyResources = Strings.GetString2(291408);
			ultraTreeNodeColumn2.ActiveCellAppearance = appearance7;
			ultraTreeNodeColumn2.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.ReadOnly;
			ultraTreeNodeColumn2.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			ultraTreeNodeColumn2.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.VisibleNodes;
			ultraTreeNodeColumn2.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			appearance8.BorderColor = System.Drawing.Color.DarkGray;
			appearance8.Cursor = System.Windows.Forms.Cursors.IBeam;
			resources.ApplyResources(appearance8.FontData, Strings.GetString2(291430));
			resources.ApplyResources(appearance8, Strings.GetString2(291474));
			appearance8.ForceApplyResources = Strings.GetString2(291500);
			ultraTreeNodeColumn2.CellAppearance = appearance8;
			ultraTreeNodeColumn2.Key = Strings.GetString2(291522);
			ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
			ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
			ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
			ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
			ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
			ultraTreeColumnSet1.Key = Strings.GetString2(291542);
			appearance9.BorderColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(appearance9.FontData, Strings.GetString2(291574));
			resources.ApplyResources(appearance9, Strings.GetString2(291618));
			appearance9.ForceApplyResources = Strings.GetString2(291644);
			ultraTreeColumnSet2.ActiveCellAppearance = appearance9;
			appearance10.BorderColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(appearance10.FontData, Strings.GetString2(291666));
			resources.ApplyResources(appearance10, Strings.GetString2(291710));
			appearance10.ForceApplyResources = Strings.GetString2(291736);
			ultraTreeNodeColumn3.ActiveCellAppearance = appearance10;
			appearance11.BorderColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(appearance11.FontData, Strings.GetString2(291758));
			resources.ApplyResources(appearance11, Strings.GetString2(291802));
			appearance11.ForceApplyResources = Strings.GetString2(291828);
			ultraTreeNodeColumn3.CellAppearance = appearance11;
			ultraTreeNodeColumn3.Key = Strings.GetString2(291850);
			ultraTreeNodeColumn3.LayoutInfo.PreferredCellSize = new System.Drawing.Size(20, 0);
			appearance12.BorderColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(appearance12.FontData, Strings.GetString2(291870));
			resources.ApplyResources(appearance12, Strings.GetString2(291916));
			appearance12.ForceApplyResources = Strings.GetString2(291944);
			ultraTreeNodeColumn4.CellAppearance = appearance12;
			ultraTreeNodeColumn4.Key = Strings.GetString2(291966);
			ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn3);
			ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn4);
			ultraTreeColumnSet2.Key = Strings.GetString2(291986);
			this.areaTree.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
			this.areaTree.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet2);
			this.areaTree.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
			this.areaTree.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
			ultraTreeColumnSet3.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			ultraTreeColumnSet3.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
			ultraTreeColumnSet3.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
			ultraTreeColumnSet3.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			this.areaTree.ColumnSettings.RootColumnSet = ultraTreeColumnSet3;
			this.areaTree.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Never;
			this.areaTree.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			this.areaTree.ContextMenuStrip = this.areaContextMenu;
			resources.ApplyResources(this.areaTree, Strings.GetString2(292012));
			this.areaTree.FullRowSelect = true;
			this.areaTree.HideSelection = false;
			this.areaTree.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.areaTree.IncludeCollapsedDescendantsOnRangeSelection = Infragistics.Win.DefaultableBoolean.False;
			this.areaTree.Name = Strings.GetString2(292046);
			this.areaTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			this.areaTree.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
			ultraTreeNode1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
			resources.ApplyResources(ultraTreeNode1, Strings.GetString2(292080));
			ultraTreeNode1.ForceApplyResources = "";
			resources.ApplyResources(ultraTreeNode2, Strings.GetString2(292112));
			ultraTreeNode2.ForceApplyResources = "";
			this.areaTree.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1,
            ultraTreeNode2});
			appearance13.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(appearance13.FontData, Strings.GetString2(292144));
			resources.ApplyResources(appearance13, Strings.GetString2(292190));
			appearance13.ForceApplyResources = Strings.GetString2(292218);
			ultraWinTreeOverride1.ActiveNodeAppearance = appearance13;
			appearance14.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(appearance14.FontData, Strings.GetString2(292240));
			resources.ApplyResources(appearance14, Strings.GetString2(292286));
			appearance14.ForceApplyResources = Strings.GetString2(292314);
			ultraWinTreeOverride1.SelectedNodeAppearance = appearance14;
			this.areaTree.Override = ultraWinTreeOverride1;
			this.areaTree.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.SyncronizedWithNodeAssociations;
			this.areaTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
			this.areaTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.OnModuleAreaSelected);
			this.areaTree.BeforeCellExitEditMode += new Infragistics.Win.UltraWinTree.BeforeCellExitEditModeEventHandler(this.OnBeforeModuleAreaRenamed);
			this.areaTree.CellValueChanged += new Infragistics.Win.UltraWinTree.CellValueChangedEventHandler(this.OnNameCellChanged);
			// 
			// areaToolStrip
			// 
			this.areaToolStrip.BackColor = System.Drawing.Color.White;
			this.areaToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newAreaButton,
            this.copyAreaButton,
            this.deleteAreaButton,
            this.toolStripSeparator,
            this.backupAreaButton,
            this.moduleDialogToolButton});
			this.areaToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			resources.ApplyResources(this.areaToolStrip, Strings.GetString2(292336));
			this.areaToolStrip.Name = Strings.GetString2(292360);
			this.areaToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.areaToolStrip.TabStop = true;
			// 
			// newAreaButton
			// 
			this.newAreaButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newAreaButton.Image = Images.neu;
			resources.ApplyResources(this.newAreaButton, Strings.GetString2(292384));
			this.newAreaButton.Name = Strings.GetString2(292400);
			this.newAreaButton.Click += new System.EventHandler(this.OnNewModuleAreaClicked);
			// 
			// copyAreaButton
			// 
			this.copyAreaButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.copyAreaButton.Image = Images.kopieren;
			resources.ApplyResources(this.copyAreaButton, Strings.GetString2(292416));
			this.copyAreaButton.Name = Strings.GetString2(292442);
			this.copyAreaButton.Click += new System.EventHandler(this.OnCopyAreaClicked);
			// 
			// deleteAreaButton
			// 
			this.deleteAreaButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteAreaButton.Image = Images.loeschen;
			resources.ApplyResources(this.deleteAreaButton, Strings.GetString2(292468));
			this.deleteAreaButton.Name = Strings.GetString2(292492);
			this.deleteAreaButton.Click += new System.EventHandler(this.OnDeleteAreaClicked);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = Strings.GetString2(292516);
			resources.ApplyResources(this.toolStripSeparator, Strings.GetString2(292558));
			// 
			// backupAreaButton
			// 
			this.backupAreaButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.backupAreaButton.Image = Images.kopieren;
			resources.ApplyResources(this.backupAreaButton, Strings.GetString2(292600));
			this.backupAreaButton.Name = Strings.GetString2(292636);
			this.backupAreaButton.Click += new System.EventHandler(this.BackupModuleArea);
			// 
			// moduleDialogToolButton
			// 
			this.moduleDialogToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.moduleDialogToolButton.Image = Images.einfuegen;
			resources.ApplyResources(this.moduleDialogToolButton, Strings.GetString2(292672));
			this.moduleDialogToolButton.Name = Strings.GetString2(292710);
			this.moduleDialogToolButton.Click += new System.EventHandler(this.RestoreLosses);
			// 
			// childPanel
			// 
			this.childPanel.Controls.Add(this.shadingHeaderLabel);
			this.childPanel.Controls.Add(this.shadingValuePanel);
			this.childPanel.Controls.Add(this.lossChart);
			this.childPanel.Controls.Add(this.valueLayout);
			resources.ApplyResources(this.childPanel, Strings.GetString2(292748));
			this.childPanel.Name = Strings.GetString2(292772);
			// 
			// shadingHeaderLabel
			// 
			resources.ApplyResources(this.shadingHeaderLabel, Strings.GetString2(292796));
			this.shadingHeaderLabel.Name = Strings.GetString2(292828);
			// 
			// shadingValuePanel
			// 
			this.shadingValuePanel.Controls.Add(this.shadingUnitLabel);
			this.shadingValuePanel.Controls.Add(this.shadingEditor);
			resources.ApplyResources(this.shadingValuePanel, Strings.GetString2(292860));
			this.shadingValuePanel.Name = Strings.GetString2(292898);
			// 
			// shadingUnitLabel
			// 
			resources.ApplyResources(this.shadingUnitLabel, Strings.GetString2(292936));
			this.shadingUnitLabel.Name = Strings.GetString2(292982);
			// 
			// shadingEditor
			// 
			resources.ApplyResources(this.shadingEditor, Strings.GetString2(293028));
			this.shadingEditor.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.shadingEditor.MaskInput = Strings.GetString2(293062);
			this.shadingEditor.Name = Strings.GetString2(293090);
			this.shadingEditor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.shadingEditor.PromptChar = ' ';
			this.shadingEditor.ValueChanged += new System.EventHandler(this.OnShadingChanged);
			// 
			// lossChart
			// 
			this.lossChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.Surface3D;
			this.lossChart.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
			paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
			this.lossChart.Axis.PE = paintElement1;
			this.lossChart.Axis.X.Extent = 23;
			this.lossChart.Axis.X.Labels.Font = new System.Drawing.Font(Strings.GetString2(293124), 7F);
			this.lossChart.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
			this.lossChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.lossChart.Axis.X.Labels.ItemFormatString = Strings.GetString2(293142);
			this.lossChart.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.lossChart.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(293180), 7F);
			this.lossChart.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.lossChart.Axis.X.Labels.SeriesLabels.FormatString = "";
			this.lossChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.lossChart.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.lossChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.X.LineThickness = 1;
			this.lossChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.lossChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.X.MajorGridLines.Visible = true;
			this.lossChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.lossChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.X.MinorGridLines.Visible = false;
			this.lossChart.Axis.X.TickmarkInterval = 10D;
			this.lossChart.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.lossChart.Axis.X.Visible = true;
			this.lossChart.Axis.X2.Labels.Font = new System.Drawing.Font(Strings.GetString2(293198), 7F);
			this.lossChart.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
			this.lossChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.lossChart.Axis.X2.Labels.ItemFormatString = Strings.GetString2(293216);
			this.lossChart.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.lossChart.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(293244), 7F);
			this.lossChart.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.lossChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
			this.lossChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.lossChart.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
			this.lossChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.X2.Labels.Visible = false;
			this.lossChart.Axis.X2.LineThickness = 1;
			this.lossChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.lossChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.X2.MajorGridLines.Visible = true;
			this.lossChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.lossChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.X2.MinorGridLines.Visible = false;
			this.lossChart.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.lossChart.Axis.X2.Visible = false;
			this.lossChart.Axis.Y.Extent = 27;
			this.lossChart.Axis.Y.Labels.Font = new System.Drawing.Font(Strings.GetString2(293262), 7F);
			this.lossChart.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
			this.lossChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.lossChart.Axis.Y.Labels.ItemFormatString = Strings.GetString2(293280);
			this.lossChart.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.lossChart.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(293318), 7F);
			this.lossChart.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.lossChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
			this.lossChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
			this.lossChart.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.lossChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.Y.LineThickness = 1;
			this.lossChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.lossChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.Y.MajorGridLines.Visible = true;
			this.lossChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.lossChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.Y.MinorGridLines.Visible = false;
			this.lossChart.Axis.Y.RangeMax = 200D;
			this.lossChart.Axis.Y.TickmarkInterval = 10D;
			this.lossChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.lossChart.Axis.Y.Visible = true;
			this.lossChart.Axis.Y2.Labels.Font = new System.Drawing.Font(Strings.GetString2(293336), 7F);
			this.lossChart.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
			this.lossChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.lossChart.Axis.Y2.Labels.ItemFormatString = Strings.GetString2(293354);
			this.lossChart.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.lossChart.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(293394), 7F);
			this.lossChart.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.lossChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
			this.lossChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.lossChart.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.lossChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.Y2.Labels.Visible = false;
			this.lossChart.Axis.Y2.LineThickness = 1;
			this.lossChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.lossChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.Y2.MajorGridLines.Visible = true;
			this.lossChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.lossChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.Y2.MinorGridLines.Visible = false;
			this.lossChart.Axis.Y2.TickmarkInterval = 10D;
			this.lossChart.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.lossChart.Axis.Y2.Visible = false;
			this.lossChart.Axis.Z.Labels.Font = new System.Drawing.Font(Strings.GetString2(293412), 7F);
			this.lossChart.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
			this.lossChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.lossChart.Axis.Z.Labels.ItemFormatString = "";
			this.lossChart.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.lossChart.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(293430), 7F);
			this.lossChart.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
			this.lossChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.lossChart.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.lossChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.Z.Labels.Visible = false;
			this.lossChart.Axis.Z.LineThickness = 1;
			this.lossChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.lossChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.Z.MajorGridLines.Visible = true;
			this.lossChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.lossChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.Z.MinorGridLines.Visible = false;
			this.lossChart.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.lossChart.Axis.Z.Visible = false;
			this.lossChart.Axis.Z2.Labels.Font = new System.Drawing.Font(Strings.GetString2(293448), 7F);
			this.lossChart.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
			this.lossChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.lossChart.Axis.Z2.Labels.ItemFormatString = "";
			this.lossChart.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.lossChart.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font(Strings.GetString2(293466), 7F);
			this.lossChart.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
			this.lossChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
			this.lossChart.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
			this.lossChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
			this.lossChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
			this.lossChart.Axis.Z2.Labels.Visible = false;
			this.lossChart.Axis.Z2.LineThickness = 1;
			this.lossChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
			this.lossChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.Z2.MajorGridLines.Visible = true;
			this.lossChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
			this.lossChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
			this.lossChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
			this.lossChart.Axis.Z2.MinorGridLines.Visible = false;
			this.lossChart.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			this.lossChart.Axis.Z2.Visible = false;
			resources.ApplyResources(this.lossChart, Strings.GetString2(293484));
			this.lossChart.Border.Thickness = 0;
			this.lossChart.ColorModel.AlphaLevel = ((byte)(150));
			this.lossChart.ColorModel.ColorBegin = System.Drawing.Color.Pink;
			this.lossChart.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
			this.lossChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.LinearRange;
			this.lossChart.Data.ZeroAligned = true;
			this.lossChart.Effects.Effects.Add(gradientEffect1);
			this.lossChart.Name = Strings.GetString2(293520);
			this.lossChart.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
			this.lossChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
			// 
			// valueLayout
			// 
			resources.ApplyResources(this.valueLayout, Strings.GetString2(293556));
			this.valueLayout.Controls.Add(this.degradationRatePanel, 3, 5);
			this.valueLayout.Controls.Add(this.degradationPanel, 2, 5);
			this.valueLayout.Controls.Add(this.degradationOptionSet, 2, 3);
			this.valueLayout.Controls.Add(this.year2Panel, 2, 4);
			this.valueLayout.Controls.Add(this.lossPanel, 3, 4);
			this.valueLayout.Controls.Add(this.degradationHeaderLabel, 1, 3);
			this.valueLayout.Controls.Add(this.year1Label, 1, 4);
			this.valueLayout.Controls.Add(this.lossRowLabel, 1, 5);
			this.valueLayout.Name = Strings.GetString2(293594);
			// 
			// degradationRatePanel
			// 
			this.degradationRatePanel.Controls.Add(this.loss2UnitLabel);
			this.degradationRatePanel.Controls.Add(this.loss2Editor);
			resources.ApplyResources(this.degradationRatePanel, Strings.GetString2(293632));
			this.degradationRatePanel.Name = Strings.GetString2(293658);
			// 
			// loss2UnitLabel
			// 
			resources.ApplyResources(this.loss2UnitLabel, Strings.GetString2(293684));
			this.loss2UnitLabel.Name = Strings.GetString2(293710);
			// 
			// loss2Editor
			// 
			resources.ApplyResources(this.loss2Editor, Strings.GetString2(293736));
			this.loss2Editor.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.loss2Editor.MaskInput = Strings.GetString2(293764);
			this.loss2Editor.Name = Strings.GetString2(293774);
			this.loss2Editor.PromptChar = ' ';
			this.loss2Editor.ValueChanged += new System.EventHandler(this.OnLoss2Changed);
			// 
			// degradationPanel
			// 
			this.degradationPanel.Controls.Add(this.degradationLabel);
			this.degradationPanel.Controls.Add(this.year2Editor);
			this.degradationPanel.Controls.Add(this.areaLabel);
			resources.ApplyResources(this.degradationPanel, Strings.GetString2(293802));
			this.degradationPanel.Name = Strings.GetString2(293820);
			// 
			// degradationLabel
			// 
			resources.ApplyResources(this.degradationLabel, Strings.GetString2(293838));
			this.degradationLabel.Name = Strings.GetString2(293858);
			// 
			// year2Editor
			// 
			resources.ApplyResources(this.year2Editor, Strings.GetString2(293878));
			this.year2Editor.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.year2Editor.MaskInput = Strings.GetString2(293900);
			this.year2Editor.Name = Strings.GetString2(293908);
			this.year2Editor.PromptChar = ' ';
			this.year2Editor.ValueChanged += new System.EventHandler(this.OnYear2Changed);
			// 
			// areaLabel
			// 
			resources.ApplyResources(this.areaLabel, Strings.GetString2(293930));
			this.areaLabel.Name = Strings.GetString2(293948);
			// 
			// degradationOptionSet
			// 
			this.degradationOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(this.degradationOptionSet, Strings.GetString2(293966));
			this.degradationOptionSet.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
			valueListItem1.DataValue = Strings.GetString2(294008);
			resources.ApplyResources(valueListItem1, Strings.GetString2(294036));
			valueListItem1.ForceApplyResources = "";
			valueListItem2.DataValue = Strings.GetString2(294068);
			resources.ApplyResources(valueListItem2, Strings.GetString2(294100));
			valueListItem2.ForceApplyResources = "";
			this.degradationOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.degradationOptionSet.Name = Strings.GetString2(294132);
			this.degradationOptionSet.ValueChanged += new System.EventHandler(this.OnDegradationChanged);
			// 
			// year2Panel
			// 
			this.year2Panel.Controls.Add(this.lossHeaderLabel);
			this.year2Panel.Controls.Add(this.year1Editor);
			this.year2Panel.Controls.Add(this.degradationUnitLabel);
			resources.ApplyResources(this.year2Panel, Strings.GetString2(294174));
			this.year2Panel.Name = Strings.GetString2(294192);
			// 
			// lossHeaderLabel
			// 
			resources.ApplyResources(this.lossHeaderLabel, Strings.GetString2(294210));
			this.lossHeaderLabel.Name = Strings.GetString2(294230);
			// 
			// year1Editor
			// 
			resources.ApplyResources(this.year1Editor, Strings.GetString2(294250));
			this.year1Editor.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.year1Editor.MaskInput = Strings.GetString2(294270);
			this.year1Editor.Name = Strings.GetString2(294278);
			this.year1Editor.PromptChar = ' ';
			this.year1Editor.ValueChanged += new System.EventHandler(this.OnYear1Changed);
			// 
			// degradationUnitLabel
			// 
			resources.ApplyResources(this.degradationUnitLabel, Strings.GetString2(294298));
			this.degradationUnitLabel.Name = Strings.GetString2(294314);
			// 
			// lossPanel
			// 
			this.lossPanel.Controls.Add(this.loss1UnitLabel);
			this.lossPanel.Controls.Add(this.loss1Editor);
			resources.ApplyResources(this.lossPanel, Strings.GetString2(294330));
			this.lossPanel.Name = Strings.GetString2(294348);
			// 
			// loss1UnitLabel
			// 
			resources.ApplyResources(this.loss1UnitLabel, Strings.GetString2(294366));
			this.loss1UnitLabel.Name = Strings.GetString2(294388);
			// 
			// loss1Editor
			// 
			resources.ApplyResources(this.loss1Editor, Strings.GetString2(294410));
			this.loss1Editor.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.loss1Editor.MaskInput = Strings.GetString2(294434);
			this.loss1Editor.Name = Strings.GetString2(294444);
			this.loss1Editor.PromptChar = ' ';
			this.loss1Editor.ValueChanged += new System.EventHandler(this.OnLoss1Changed);
			// 
			// degradationHeaderLabel
			// 
			resources.ApplyResources(this.degradationHeaderLabel, Strings.GetString2(294468));
			this.degradationHeaderLabel.Name = Strings.GetString2(294508);
			// 
			// year1Label
			// 
			resources.ApplyResources(this.year1Label, Strings.GetString2(294548));
			this.year1Label.Name = Strings.GetString2(294588);
			// 
			// lossRowLabel
			// 
			resources.ApplyResources(this.lossRowLabel, Strings.GetString2(294628));
			this.lossRowLabel.Name = Strings.GetString2(294670);
			// 
			// detailsPanel
			// 
			this.detailsPanel.Controls.Add(this.photoPlanLayout);
			resources.ApplyResources(this.detailsPanel, Strings.GetString2(294712));
			this.detailsPanel.Name = Strings.GetString2(294744);
			// 
			// photoPlanLayout
			// 
			resources.ApplyResources(this.photoPlanLayout, Strings.GetString2(294776));
			this.photoPlanLayout.Controls.Add(this.shadingPanel, 2, 1);
			this.photoPlanLayout.Controls.Add(this.middlePanel, 0, 3);
			this.photoPlanLayout.Controls.Add(this.detailLabel, 1, 1);
			this.photoPlanLayout.Controls.Add(this.moduleHeaderPanel, 1, 0);
			this.photoPlanLayout.Controls.Add(this.headerPanel, 2, 0);
			this.photoPlanLayout.Controls.Add(this.detailButton, 3, 0);
			this.photoPlanLayout.Controls.Add(this.optionLabel, 1, 2);
			this.photoPlanLayout.Controls.Add(this.buttonPanel, 3, 1);
			this.photoPlanLayout.Controls.Add(this.coveragePanel, 2, 2);
			this.photoPlanLayout.Name = Strings.GetString2(294814);
			// 
			// shadingPanel
			// 
			this.shadingPanel.Controls.Add(this.cancelButton);
			this.shadingPanel.Controls.Add(this.photoPlanButton);
			resources.ApplyResources(this.shadingPanel, Strings.GetString2(294852));
			this.shadingPanel.Name = Strings.GetString2(294868);
			// 
			// middlePanel
			// 
			this.photoPlanLayout.SetColumnSpan(this.middlePanel, 4);
			this.middlePanel.Controls.Add(this.bottomPanel);
			this.middlePanel.Controls.Add(this.roofPanel);
			resources.ApplyResources(this.middlePanel, Strings.GetString2(294884));
			this.middlePanel.Name = Strings.GetString2(294910);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.detailLayout);
			resources.ApplyResources(this.bottomPanel, Strings.GetString2(294936));
			this.bottomPanel.Name = Strings.GetString2(294966);
			// 
			// detailLayout
			// 
			resources.ApplyResources(this.detailLayout, Strings.GetString2(294996));
			this.detailLayout.Controls.Add(this.leftPanel, 2, 0);
			this.detailLayout.Controls.Add(this.rightPanel, 3, 0);
			this.detailLayout.Controls.Add(this.installationLabel, 1, 3);
			this.detailLayout.Controls.Add(this.inputModeLabel, 1, 0);
			this.detailLayout.Controls.Add(this.installationComboBox, 2, 3);
			this.detailLayout.Controls.Add(this.tiltLabel, 1, 2);
			this.detailLayout.Controls.Add(this.orientationLabel, 1, 1);
			this.detailLayout.Controls.Add(this.upperPanel, 2, 2);
			this.detailLayout.Controls.Add(this.lowerPanel, 2, 1);
			this.detailLayout.Controls.Add(this.azimuthPanel, 3, 1);
			this.detailLayout.Name = Strings.GetString2(295034);
			// 
			// leftPanel
			// 
			this.leftPanel.Controls.Add(this.moduleCountEditor);
			this.leftPanel.Controls.Add(this.generatorPowerLabel);
			resources.ApplyResources(this.leftPanel, Strings.GetString2(295072));
			this.leftPanel.Name = Strings.GetString2(295088);
			// 
			// moduleCountEditor
			// 
			resources.ApplyResources(this.moduleCountEditor, Strings.GetString2(295104));
			this.moduleCountEditor.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.moduleCountEditor.MaskInput = Strings.GetString2(295136);
			this.moduleCountEditor.Name = Strings.GetString2(295154);
			this.moduleCountEditor.PromptChar = ' ';
			this.moduleCountEditor.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.moduleCountEditor.ValueChanged += new System.EventHandler(this.OnModuleCountChanged);
			// 
			// generatorPowerLabel
			// 
			resources.ApplyResources(this.generatorPowerLabel, Strings.GetString2(295186));
			this.generatorPowerLabel.Name = Strings.GetString2(295224);
			// 
			// rightPanel
			// 
			this.detailLayout.SetColumnSpan(this.rightPanel, 2);
			this.rightPanel.Controls.Add(this.coverageLinkLabel);
			this.rightPanel.Controls.Add(this.dimensioningLinkLabel);
			resources.ApplyResources(this.rightPanel, Strings.GetString2(295262));
			this.rightPanel.Name = Strings.GetString2(295278);
			// 
			// coverageLinkLabel
			// 
			resources.ApplyResources(this.coverageLinkLabel, Strings.GetString2(295294));
			this.coverageLinkLabel.Name = Strings.GetString2(295352);
			this.coverageLinkLabel.TabStop = true;
			this.coverageLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnConsumptionFormClicked);
			// 
			// dimensioningLinkLabel
			// 
			resources.ApplyResources(this.dimensioningLinkLabel, Strings.GetString2(295410));
			this.dimensioningLinkLabel.Name = Strings.GetString2(295456);
			this.dimensioningLinkLabel.TabStop = true;
			this.dimensioningLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnDimensioningLinkClicked);
			// 
			// installationLabel
			// 
			resources.ApplyResources(this.installationLabel, Strings.GetString2(295502));
			this.installationLabel.Name = Strings.GetString2(295542);
			// 
			// inputModeLabel
			// 
			resources.ApplyResources(this.inputModeLabel, Strings.GetString2(295582));
			this.inputModeLabel.Name = Strings.GetString2(295598);
			// 
			// installationComboBox
			// 
			resources.ApplyResources(this.installationComboBox, Strings.GetString2(295614));
			this.installationComboBox.BackColor = System.Drawing.SystemColors.Window;
			this.detailLayout.SetColumnSpan(this.installationComboBox, 2);
			this.installationComboBox.FormattingEnabled = true;
			this.installationComboBox.Name = Strings.GetString2(295652);
			this.installationComboBox.SelectedIndexChanged += new System.EventHandler(this.OnInstallationChanged);
			// 
			// tiltLabel
			// 
			resources.ApplyResources(this.tiltLabel, Strings.GetString2(295690));
			this.tiltLabel.Name = Strings.GetString2(295714);
			// 
			// orientationLabel
			// 
			resources.ApplyResources(this.orientationLabel, Strings.GetString2(295738));
			this.orientationLabel.Name = Strings.GetString2(295770);
			// 
			// upperPanel
			// 
			resources.ApplyResources(this.upperPanel, Strings.GetString2(295802));
			this.upperPanel.Controls.Add(this.orientationUnitLabel);
			this.upperPanel.Controls.Add(this.tiltEditor);
			this.upperPanel.Name = Strings.GetString2(295818);
			// 
			// orientationUnitLabel
			// 
			resources.ApplyResources(this.orientationUnitLabel, Strings.GetString2(295834));
			this.orientationUnitLabel.Name = Strings.GetString2(295874);
			// 
			// tiltEditor
			// 
			resources.ApplyResources(this.tiltEditor, Strings.GetString2(295914));
			this.tiltEditor.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.tiltEditor.MaskInput = Strings.GetString2(295938);
			this.tiltEditor.Name = Strings.GetString2(295948);
			this.tiltEditor.PromptChar = ' ';
			this.tiltEditor.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.tiltEditor.ValueChanged += new System.EventHandler(this.OnTiltValueChanged);
			// 
			// lowerPanel
			// 
			resources.ApplyResources(this.lowerPanel, Strings.GetString2(295972));
			this.lowerPanel.Controls.Add(this.tiltUnitLabel);
			this.lowerPanel.Controls.Add(this.azimuthLabel);
			this.lowerPanel.Controls.Add(this.orientationEditor);
			this.lowerPanel.Name = Strings.GetString2(295988);
			// 
			// tiltUnitLabel
			// 
			resources.ApplyResources(this.tiltUnitLabel, Strings.GetString2(296004));
			this.tiltUnitLabel.Name = Strings.GetString2(296036);
			// 
			// azimuthLabel
			// 
			resources.ApplyResources(this.azimuthLabel, Strings.GetString2(296068));
			this.azimuthLabel.Name = Strings.GetString2(296106);
			// 
			// orientationEditor
			// 
			resources.ApplyResources(this.orientationEditor, Strings.GetString2(296144));
			this.orientationEditor.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.orientationEditor.MaskInput = Strings.GetString2(296176);
			this.orientationEditor.Name = Strings.GetString2(296188);
			this.orientationEditor.PromptChar = ' ';
			this.orientationEditor.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.orientationEditor.ValueChanged += new System.EventHandler(this.OnOrientationValueChanged);
			// 
			// azimuthPanel
			// 
			this.detailLayout.SetColumnSpan(this.azimuthPanel, 2);
			resources.ApplyResources(this.azimuthPanel, Strings.GetString2(296220));
			this.azimuthPanel.Name = Strings.GetString2(296246);
			this.detailLayout.SetRowSpan(this.azimuthPanel, 2);
			this.azimuthPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnOrientationPanelPaint);
			// 
			// roofPanel
			// 
			this.roofPanel.Controls.Add(this.roofLayout);
			resources.ApplyResources(this.roofPanel, Strings.GetString2(296272));
			this.roofPanel.Name = Strings.GetString2(296288);
			// 
			// roofLayout
			// 
			resources.ApplyResources(this.roofLayout, Strings.GetString2(296304));
			this.roofLayout.Controls.Add(this.moduleCountLabel, 1, 1);
			this.roofLayout.Controls.Add(this.roofOrientationLabel, 1, 5);
			this.roofLayout.Controls.Add(this.mountAngleLabel, 1, 6);
			this.roofLayout.Controls.Add(this.roofOrientationValueLabel, 2, 5);
			this.roofLayout.Controls.Add(this.mountAngleValueLabel, 2, 6);
			this.roofLayout.Controls.Add(this.statusPanel, 2, 1);
			this.roofLayout.Controls.Add(this.roofCaptionLabel, 1, 2);
			this.roofLayout.Controls.Add(this.tiltCaptionLabel, 1, 3);
			this.roofLayout.Controls.Add(this.installationCaptionLabel, 1, 4);
			this.roofLayout.Controls.Add(this.installationValueLabel, 2, 4);
			this.roofLayout.Controls.Add(this.startRoofButton, 2, 0);
			this.roofLayout.Controls.Add(this.hintLabel, 1, 0);
			this.roofLayout.Controls.Add(this.footerPanel, 3, 0);
			this.roofLayout.Name = Strings.GetString2(296342);
			// 
			// moduleCountLabel
			// 
			resources.ApplyResources(this.moduleCountLabel, Strings.GetString2(296380));
			this.moduleCountLabel.Name = Strings.GetString2(296410);
			// 
			// roofOrientationLabel
			// 
			resources.ApplyResources(this.roofOrientationLabel, Strings.GetString2(296440));
			this.roofOrientationLabel.Name = Strings.GetString2(296486);
			// 
			// mountAngleLabel
			// 
			resources.ApplyResources(this.mountAngleLabel, Strings.GetString2(296532));
			this.mountAngleLabel.Name = Strings.GetString2(296580);
			// 
			// roofOrientationValueLabel
			// 
			resources.ApplyResources(this.roofOrientationValueLabel, Strings.GetString2(296628));
			this.roofOrientationValueLabel.Name = Strings.GetString2(296682);
			// 
			// mountAngleValueLabel
			// 
			resources.ApplyResources(this.mountAngleValueLabel, Strings.GetString2(296736));
			this.mountAngleValueLabel.Name = Strings.GetString2(296794);
			// 
			// statusPanel
			// 
			this.statusPanel.Controls.Add(this.azimuthHintLabel);
			this.statusPanel.Controls.Add(this.generatorCaptionLabel);
			this.statusPanel.Controls.Add(this.generatorLabel);
			this.statusPanel.Controls.Add(this.usedModuleCountLabel);
			this.statusPanel.Controls.Add(this.usedModuleCountCaptionLabel);
			resources.ApplyResources(this.statusPanel, Strings.GetString2(296852));
			this.statusPanel.Name = Strings.GetString2(296868);
			this.roofLayout.SetRowSpan(this.statusPanel, 3);
			// 
			// azimuthHintLabel
			// 
			resources.ApplyResources(this.azimuthHintLabel, Strings.GetString2(296884));
			this.azimuthHintLabel.Name = Strings.GetString2(296912);
			// 
			// generatorCaptionLabel
			// 
			resources.ApplyResources(this.generatorCaptionLabel, Strings.GetString2(296940));
			this.generatorCaptionLabel.Name = Strings.GetString2(296988);
			// 
			// generatorLabel
			// 
			resources.ApplyResources(this.generatorLabel, Strings.GetString2(297036));
			this.generatorLabel.Name = Strings.GetString2(297086);
			// 
			// usedModuleCountLabel
			// 
			resources.ApplyResources(this.usedModuleCountLabel, Strings.GetString2(297136));
			this.usedModuleCountLabel.Name = Strings.GetString2(297174);
			// 
			// usedModuleCountCaptionLabel
			// 
			resources.ApplyResources(this.usedModuleCountCaptionLabel, Strings.GetString2(297212));
			this.usedModuleCountCaptionLabel.Name = Strings.GetString2(297252);
			// 
			// roofCaptionLabel
			// 
			resources.ApplyResources(this.roofCaptionLabel, Strings.GetString2(297292));
			this.roofCaptionLabel.Name = Strings.GetString2(297332);
			// 
			// tiltCaptionLabel
			// 
			resources.ApplyResources(this.tiltCaptionLabel, Strings.GetString2(297372));
			this.tiltCaptionLabel.Name = Strings.GetString2(297404);
			// 
			// installationCaptionLabel
			// 
			resources.ApplyResources(this.installationCaptionLabel, Strings.GetString2(297436));
			this.installationCaptionLabel.Name = Strings.GetString2(297474);
			// 
			// installationValueLabel
			// 
			resources.ApplyResources(this.installationValueLabel, Strings.GetString2(297512));
			this.installationValueLabel.Name = Strings.GetString2(297558);
			// 
			// startRoofButton
			// 
			resources.ApplyResources(this.startRoofButton, Strings.GetString2(297604));
			appearance15.Image = resources.GetObject(Strings.GetString2(297620));
			resources.ApplyResources(appearance15.FontData, Strings.GetString2(297660));
			resources.ApplyResources(appearance15, Strings.GetString2(297706));
			appearance15.ForceApplyResources = Strings.GetString2(297734);
			this.startRoofButton.Appearance = appearance15;
			this.startRoofButton.Name = Strings.GetString2(297756);
			this.startRoofButton.Click += new System.EventHandler(this.OnStartRoofClicked);
			// 
			// hintLabel
			// 
			resources.ApplyResources(this.hintLabel, Strings.GetString2(297772));
			this.hintLabel.Name = Strings.GetString2(297788);
			// 
			// footerPanel
			// 
			this.footerPanel.Controls.Add(this.roofImageBox);
			resources.ApplyResources(this.footerPanel, Strings.GetString2(297804));
			this.footerPanel.Name = Strings.GetString2(297822);
			this.roofLayout.SetRowSpan(this.footerPanel, 3);
			// 
			// roofImageBox
			// 
			appearance16.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			resources.ApplyResources(appearance16.FontData, Strings.GetString2(297840));
			resources.ApplyResources(appearance16, Strings.GetString2(297886));
			appearance16.ForceApplyResources = Strings.GetString2(297914);
			this.roofImageBox.Appearance = appearance16;
			this.roofImageBox.BorderShadowColor = System.Drawing.Color.Empty;
			this.roofImageBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
			this.roofImageBox.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.roofImageBox, Strings.GetString2(297936));
			this.roofImageBox.Name = Strings.GetString2(297954);
			this.roofImageBox.TabStop = true;
			this.roofImageBox.Click += new System.EventHandler(this.OnStartRoofClicked);
			// 
			// detailLabel
			// 
			resources.ApplyResources(this.detailLabel, Strings.GetString2(297972));
			this.detailLabel.Name = Strings.GetString2(297988);
			// 
			// moduleHeaderPanel
			// 
			resources.ApplyResources(this.moduleHeaderPanel, Strings.GetString2(298004));
			this.moduleHeaderPanel.Controls.Add(this.headerLabel);
			this.moduleHeaderPanel.Controls.Add(this.modulePictureBox);
			this.moduleHeaderPanel.Name = Strings.GetString2(298020);
			// 
			// headerLabel
			// 
			resources.ApplyResources(this.headerLabel, Strings.GetString2(298036));
			this.headerLabel.Name = Strings.GetString2(298052);
			// 
			// modulePictureBox
			// 
			this.modulePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.modulePictureBox.Image = Images.meldungen_info;
			resources.ApplyResources(this.modulePictureBox, Strings.GetString2(298068));
			this.modulePictureBox.Name = Strings.GetString2(298094);
			this.modulePictureBox.TabStop = false;
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.Color.White;
			this.headerPanel.Controls.Add(this.powerLabel);
			this.headerPanel.Controls.Add(this.moduleTypeLabel);
			resources.ApplyResources(this.headerPanel, Strings.GetString2(298120));
			this.headerPanel.Name = Strings.GetString2(298136);
			// 
			// powerLabel
			// 
			resources.ApplyResources(this.powerLabel, Strings.GetString2(298152));
			this.powerLabel.Name = Strings.GetString2(298178);
			// 
			// moduleTypeLabel
			// 
			resources.ApplyResources(appearance17.FontData, Strings.GetString2(298204));
			appearance17.TextTrimming = Infragistics.Win.TextTrimming.Word;
			resources.ApplyResources(appearance17, Strings.GetString2(298250));
			appearance17.ForceApplyResources = Strings.GetString2(298278);
			this.moduleTypeLabel.Appearance = appearance17;
			resources.ApplyResources(this.moduleTypeLabel, Strings.GetString2(298300));
			this.moduleTypeLabel.Name = Strings.GetString2(298316);
			this.moduleTypeLabel.WrapText = false;
			// 
			// detailButton
			// 
			resources.ApplyResources(this.detailButton, Strings.GetString2(298332));
			appearance18.Image = Images.modul_silizium;
			resources.ApplyResources(appearance18.FontData, Strings.GetString2(298354));
			resources.ApplyResources(appearance18, Strings.GetString2(298400));
			appearance18.ForceApplyResources = Strings.GetString2(298428);
			this.detailButton.Appearance = appearance18;
			this.detailButton.Name = Strings.GetString2(298450);
			this.detailButton.Click += new System.EventHandler(this.OnModuleDialogClicked);
			// 
			// optionLabel
			// 
			resources.ApplyResources(this.optionLabel, Strings.GetString2(298472));
			this.optionLabel.Name = Strings.GetString2(298524);
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.chartImageBox);
			resources.ApplyResources(this.buttonPanel, Strings.GetString2(298576));
			this.buttonPanel.Name = Strings.GetString2(298592);
			this.photoPlanLayout.SetRowSpan(this.buttonPanel, 2);
			// 
			// chartImageBox
			// 
			resources.ApplyResources(this.chartImageBox, Strings.GetString2(298608));
			this.chartImageBox.BorderShadowColor = System.Drawing.Color.Empty;
			this.chartImageBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
			this.chartImageBox.Name = Strings.GetString2(298636);
			// 
			// coveragePanel
			// 
			this.coveragePanel.Controls.Add(this.photoPlanLink);
			this.coveragePanel.Controls.Add(this.inputModeOptionSet);
			resources.ApplyResources(this.coveragePanel, Strings.GetString2(298664));
			this.coveragePanel.Name = Strings.GetString2(298682);
			// 
			// photoPlanLink
			// 
			resources.ApplyResources(this.photoPlanLink, Strings.GetString2(298700));
			this.photoPlanLink.Name = Strings.GetString2(298748);
			this.photoPlanLink.TabStop = true;
			this.photoPlanLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnImportPhotoPlanClicked);
			// 
			// inputModeOptionSet
			// 
			this.inputModeOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.inputModeOptionSet.GlyphInfo = Infragistics.Win.UIElementDrawParams.Office2007RadioButtonGlyphInfo;
			valueListItem3.DataValue = Strings.GetString2(298796);
			resources.ApplyResources(valueListItem3, Strings.GetString2(298824));
			valueListItem3.ForceApplyResources = "";
			valueListItem4.DataValue = Strings.GetString2(298856);
			resources.ApplyResources(valueListItem4, Strings.GetString2(298888));
			valueListItem4.ForceApplyResources = "";
			this.inputModeOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
			resources.ApplyResources(this.inputModeOptionSet, Strings.GetString2(298920));
			this.inputModeOptionSet.Name = Strings.GetString2(298996);
			this.inputModeOptionSet.ValueChanged += new System.EventHandler(this.OnInputModeChanged);
			// 
			// generatorPowerTotalLabel
			// 
			resources.ApplyResources(this.generatorPowerTotalLabel, Strings.GetString2(299072));
			this.generatorPowerTotalLabel.Name = Strings.GetString2(299102);
			// 
			// headerCaptionLabel
			// 
			resources.ApplyResources(this.headerCaptionLabel, Strings.GetString2(299132));
			this.headerCaptionLabel.Name = Strings.GetString2(299152);
			// 
			// ucPvField
			// 
			resources.ApplyResources(this, Strings.GetString2(299172));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Controls.Add(this.mainLayout);
			this.Name = Strings.GetString2(299186);
			this.Tag = Strings.GetString2(299208);
			this.areaContextMenu.ResumeLayout(false);
			this.mainLayout.ResumeLayout(false);
			this.mainLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainGroupBox)).EndInit();
			this.mainGroupBox.ResumeLayout(false);
			this.mainSplitter.Panel1.ResumeLayout(false);
			this.mainSplitter.Panel1.PerformLayout();
			this.mainSplitter.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mainSplitter)).EndInit();
			this.mainSplitter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.areaTree)).EndInit();
			this.areaToolStrip.ResumeLayout(false);
			this.areaToolStrip.PerformLayout();
			this.childPanel.ResumeLayout(false);
			this.childPanel.PerformLayout();
			this.shadingValuePanel.ResumeLayout(false);
			this.shadingValuePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.shadingEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lossChart)).EndInit();
			this.valueLayout.ResumeLayout(false);
			this.valueLayout.PerformLayout();
			this.degradationRatePanel.ResumeLayout(false);
			this.degradationRatePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.loss2Editor)).EndInit();
			this.degradationPanel.ResumeLayout(false);
			this.degradationPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.year2Editor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.degradationOptionSet)).EndInit();
			this.year2Panel.ResumeLayout(false);
			this.year2Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.year1Editor)).EndInit();
			this.lossPanel.ResumeLayout(false);
			this.lossPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.loss1Editor)).EndInit();
			this.detailsPanel.ResumeLayout(false);
			this.photoPlanLayout.ResumeLayout(false);
			this.photoPlanLayout.PerformLayout();
			this.shadingPanel.ResumeLayout(false);
			this.middlePanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.detailLayout.ResumeLayout(false);
			this.detailLayout.PerformLayout();
			this.leftPanel.ResumeLayout(false);
			this.leftPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.moduleCountEditor)).EndInit();
			this.rightPanel.ResumeLayout(false);
			this.rightPanel.PerformLayout();
			this.upperPanel.ResumeLayout(false);
			this.upperPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tiltEditor)).EndInit();
			this.lowerPanel.ResumeLayout(false);
			this.lowerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.orientationEditor)).EndInit();
			this.roofPanel.ResumeLayout(false);
			this.roofLayout.ResumeLayout(false);
			this.roofLayout.PerformLayout();
			this.statusPanel.ResumeLayout(false);
			this.statusPanel.PerformLayout();
			this.footerPanel.ResumeLayout(false);
			this.moduleHeaderPanel.ResumeLayout(false);
			this.moduleHeaderPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.modulePictureBox)).EndInit();
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			this.buttonPanel.ResumeLayout(false);
			this.coveragePanel.ResumeLayout(false);
			this.coveragePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.inputModeOptionSet)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
