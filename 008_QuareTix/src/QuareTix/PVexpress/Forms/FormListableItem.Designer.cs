using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVSOL.Configuration;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace QuareTix.PVexpress.Forms
{
	partial class FormListableItem
	{
		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormListableItem));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.treeLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.treeToolStrip = new System.Windows.Forms.ToolStrip();
            this.addListableItemToFavoritesButton = new System.Windows.Forms.ToolStripButton();
            this.removeListableItemFromFavoritesButton = new System.Windows.Forms.ToolStripButton();
            this.listableItemsTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addListableItemToFavoritesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeListableItemFromFavoritesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.filterLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.withNotAvailableCheckBox = new System.Windows.Forms.CheckBox();
            this.onlyUserDefinedCheckBox = new System.Windows.Forms.CheckBox();
            this.onlyCrcCheckBox = new System.Windows.Forms.CheckBox();
            this.itemsGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addItemToFavoritesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeItemFromFavoritesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridToolStrip = new System.Windows.Forms.ToolStrip();
            this.newItemButton = new System.Windows.Forms.ToolStripButton();
            this.editItemButton = new System.Windows.Forms.ToolStripButton();
            this.copyItemButton = new System.Windows.Forms.ToolStripButton();
            this.deleteItemButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.chooseColumnsButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addItemToFavoritesButton = new System.Windows.Forms.ToolStripButton();
            this.removeItemFromFavoritesButton = new System.Windows.Forms.ToolStripButton();
            this.emptyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.searchLabel = new System.Windows.Forms.ToolStripLabel();
            this.searchTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.searchInfoLabel = new System.Windows.Forms.ToolStripLabel();
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.buttonLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.helpButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.unselectAllButton = new System.Windows.Forms.Button();
            this.selectAllButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.treeLayoutPanel.SuspendLayout();
            this.treeToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listableItemsTree)).BeginInit();
            this.treeContextMenu.SuspendLayout();
            this.gridLayoutPanel.SuspendLayout();
            this.filterLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.gridToolStrip.SuspendLayout();
            this.mainLayoutPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.buttonLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "KxVryarEJw");
            this.splitContainer.Name = "KxVryarEJw";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.treeLayoutPanel);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.gridLayoutPanel);
            // 
            // treeLayoutPanel
            // 
            resources.ApplyResources(this.treeLayoutPanel, "k22rYi5WPT");
            this.treeLayoutPanel.Controls.Add(this.treeToolStrip, 0, 0);
            this.treeLayoutPanel.Controls.Add(this.listableItemsTree, 0, 1);
            this.treeLayoutPanel.Name = "k22rYi5WPT";
            // 
            // treeToolStrip
            // 
            this.treeToolStrip.BackColor = Color.White;
            resources.ApplyResources(this.treeToolStrip, "yQMrMlJqHl");
            this.treeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addListableItemToFavoritesButton,
            this.removeListableItemFromFavoritesButton});
            this.treeToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.treeToolStrip.Name = "yQMrMlJqHl";
            this.treeToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // addListableItemToFavoritesButton
            // 
            this.addListableItemToFavoritesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addListableItemToFavoritesButton.Image = global::QuareTix.Images.favoriten_hinzufuegen;
            resources.ApplyResources(this.addListableItemToFavoritesButton, "mXirNYZBIV");
            this.addListableItemToFavoritesButton.Name = "mXirNYZBIV";
            this.addListableItemToFavoritesButton.Click += new System.EventHandler(this.addListableItemToFavoritesButton_Click);
            // 
            // removeListableItemFromFavoritesButton
            // 
            this.removeListableItemFromFavoritesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeListableItemFromFavoritesButton.Image = global::QuareTix.Images.favoriten_loeschen;
            resources.ApplyResources(this.removeListableItemFromFavoritesButton, "TX3rsJLg70");
            this.removeListableItemFromFavoritesButton.Name = "TX3rsJLg70";
            this.removeListableItemFromFavoritesButton.Click += new System.EventHandler(this.removeListableItemFromFavoritesButton_Click);
            // 
            // listableItemsTree
            // 
            this.listableItemsTree.ContextMenuStrip = this.treeContextMenu;
            resources.ApplyResources(this.listableItemsTree, "feirg4Cav1");
            this.listableItemsTree.HideSelection = false;
            this.listableItemsTree.Name = "feirg4Cav1";
            this.listableItemsTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.listableItemsTree_AfterSelect);
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addListableItemToFavoritesMenuItem,
            this.removeListableItemFromFavoritesMenuItem});
            this.treeContextMenu.Name = "tbO9WPJeYO";
            resources.ApplyResources(this.treeContextMenu, "tbO9WPJeYO");
            // 
            // addListableItemToFavoritesMenuItem
            // 
            this.addListableItemToFavoritesMenuItem.Image = global::QuareTix.Images.favoriten_hinzufuegen;
            this.addListableItemToFavoritesMenuItem.Name = "MoP9osLinr";
            resources.ApplyResources(this.addListableItemToFavoritesMenuItem, "MoP9osLinr");
            this.addListableItemToFavoritesMenuItem.Click += new System.EventHandler(this.addListableItemToFavoritesMenuItem_Click);
            // 
            // removeListableItemFromFavoritesMenuItem
            // 
            this.removeListableItemFromFavoritesMenuItem.Image = global::QuareTix.Images.favoriten_loeschen;
            this.removeListableItemFromFavoritesMenuItem.Name = "Sfy9A8S6yn";
            resources.ApplyResources(this.removeListableItemFromFavoritesMenuItem, "Sfy9A8S6yn");
            this.removeListableItemFromFavoritesMenuItem.Click += new System.EventHandler(this.removeListableItemFromFavoritesMenuItem_Click);
            // 
            // gridLayoutPanel
            // 
            resources.ApplyResources(this.gridLayoutPanel, "x9MrEYm95c");
            this.gridLayoutPanel.Controls.Add(this.filterLayoutPanel, 0, 2);
            this.gridLayoutPanel.Controls.Add(this.itemsGrid, 0, 1);
            this.gridLayoutPanel.Controls.Add(this.gridToolStrip, 0, 0);
            this.gridLayoutPanel.Name = "x9MrEYm95c";
            // 
            // filterLayoutPanel
            // 
            resources.ApplyResources(this.filterLayoutPanel, "o4S9F2qJx3");
            this.filterLayoutPanel.Controls.Add(this.withNotAvailableCheckBox, 1, 0);
            this.filterLayoutPanel.Controls.Add(this.onlyUserDefinedCheckBox, 0, 0);
            this.filterLayoutPanel.Controls.Add(this.onlyCrcCheckBox, 0, 1);
            this.filterLayoutPanel.Name = "o4S9F2qJx3";
            // 
            // withNotAvailableCheckBox
            // 
            resources.ApplyResources(this.withNotAvailableCheckBox, "YQB9f4s6XL");
            this.withNotAvailableCheckBox.Name = "YQB9f4s6XL";
            this.withNotAvailableCheckBox.UseVisualStyleBackColor = true;
            this.withNotAvailableCheckBox.Click += new System.EventHandler(this.withNotAvailableCheckBox_Click);
            // 
            // onlyUserDefinedCheckBox
            // 
            resources.ApplyResources(this.onlyUserDefinedCheckBox, "HGU96kT6sx");
            this.onlyUserDefinedCheckBox.Name = "HGU96kT6sx";
            this.onlyUserDefinedCheckBox.UseVisualStyleBackColor = true;
            this.onlyUserDefinedCheckBox.Click += new System.EventHandler(this.onlyUserDefinedCheckBox_Click);
            // 
            // onlyCrcCheckBox
            // 
            resources.ApplyResources(this.onlyCrcCheckBox, "i5C9rD1IY0");
            this.filterLayoutPanel.SetColumnSpan(this.onlyCrcCheckBox, 3);
            this.onlyCrcCheckBox.Name = "i5C9rD1IY0";
            this.onlyCrcCheckBox.UseVisualStyleBackColor = true;
            this.onlyCrcCheckBox.Click += new System.EventHandler(this.onlyCrcCheckBox_Click);
            // 
            // itemsGrid
            // 
            this.itemsGrid.ContextMenuStrip = this.gridContextMenu;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.itemsGrid.DisplayLayout.Appearance = appearance1;
            this.itemsGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.itemsGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.itemsGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.itemsGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.itemsGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.itemsGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.itemsGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.itemsGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.itemsGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.itemsGrid.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance18.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.itemsGrid.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.itemsGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.itemsGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.itemsGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.itemsGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.itemsGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.itemsGrid.DisplayLayout.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            this.itemsGrid.DisplayLayout.Override.CardAreaAppearance = appearance16;
            appearance17.BorderColor = System.Drawing.Color.LightGray;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.itemsGrid.DisplayLayout.Override.CellAppearance = appearance17;
            this.itemsGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.itemsGrid.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.itemsGrid.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            this.itemsGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.itemsGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "|";
            this.itemsGrid.DisplayLayout.Override.RowAppearance = appearance14;
            this.itemsGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.itemsGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.itemsGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.itemsGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.itemsGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.itemsGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.itemsGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.itemsGrid, "AwTrvG966a");
            this.itemsGrid.Name = "AwTrvG966a";
            this.itemsGrid.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.itemsGrid.AfterCellActivate += new System.EventHandler(this.itemsGrid_AfterCellActivate);
            this.itemsGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.itemsGrid_InitializeLayout);
            this.itemsGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.itemsGrid_CellChange);
            this.itemsGrid.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.itemsGrid_AfterSelectChange);
            this.itemsGrid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.itemsGrid_DoubleClickCell);
            this.itemsGrid.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.itemsGrid_BeforeColumnChooserDisplayed);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newItemMenuItem,
            this.editItemMenuItem,
            this.copyItemMenuItem,
            this.deleteItemMenuItem,
            this.addItemToFavoritesMenuItem,
            this.removeItemFromFavoritesMenuItem});
            this.gridContextMenu.Name = "Ds2rxQZ6AD";
            resources.ApplyResources(this.gridContextMenu, "Ds2rxQZ6AD");
            // 
            // newItemMenuItem
            // 
            this.newItemMenuItem.Image = global::QuareTix.Images.neu;
            this.newItemMenuItem.Name = "Xcgr2J3WAL";
            resources.ApplyResources(this.newItemMenuItem, "Xcgr2J3WAL");
            this.newItemMenuItem.Click += new System.EventHandler(this.newItemMenuItem_Click);
            // 
            // editItemMenuItem
            // 
            this.editItemMenuItem.Image = global::QuareTix.Images.bearbeiten;
            this.editItemMenuItem.Name = "N2qr5sDS58";
            resources.ApplyResources(this.editItemMenuItem, "N2qr5sDS58");
            this.editItemMenuItem.Click += new System.EventHandler(this.editItemMenuItem_Click);
            // 
            // copyItemMenuItem
            // 
            this.copyItemMenuItem.Image = global::QuareTix.Images.kopieren;
            this.copyItemMenuItem.Name = "hfNrzr0SVe";
            resources.ApplyResources(this.copyItemMenuItem, "hfNrzr0SVe");
            this.copyItemMenuItem.Click += new System.EventHandler(this.copyItemMenuItem_Click);
            // 
            // deleteItemMenuItem
            // 
            this.deleteItemMenuItem.Image = global::QuareTix.Images.loeschen;
            this.deleteItemMenuItem.Name = "YJx9tAh0Cs";
            resources.ApplyResources(this.deleteItemMenuItem, "YJx9tAh0Cs");
            this.deleteItemMenuItem.Click += new System.EventHandler(this.deleteItemMenuItem_Click);
            // 
            // addItemToFavoritesMenuItem
            // 
            this.addItemToFavoritesMenuItem.Image = global::QuareTix.Images.favoriten_hinzufuegen;
            this.addItemToFavoritesMenuItem.Name = "EX59dPofRY";
            resources.ApplyResources(this.addItemToFavoritesMenuItem, "EX59dPofRY");
            this.addItemToFavoritesMenuItem.Click += new System.EventHandler(this.addItemToFavoritesMenuItem_Click);
            // 
            // removeItemFromFavoritesMenuItem
            // 
            this.removeItemFromFavoritesMenuItem.Image = global::QuareTix.Images.favoriten_loeschen;
            this.removeItemFromFavoritesMenuItem.Name = "eyO9iPJNJN";
            resources.ApplyResources(this.removeItemFromFavoritesMenuItem, "eyO9iPJNJN");
            this.removeItemFromFavoritesMenuItem.Click += new System.EventHandler(this.removeItemFromFavoritesMenuItem_Click);
            // 
            // gridToolStrip
            // 
            this.gridToolStrip.BackColor = Color.White;
            resources.ApplyResources(this.gridToolStrip, "tNErD2ju11");
            this.gridToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newItemButton,
            this.editItemButton,
            this.copyItemButton,
            this.deleteItemButton,
            this.toolStripSeparator1,
            this.chooseColumnsButton,
            this.toolStripSeparator2,
            this.addItemToFavoritesButton,
            this.removeItemFromFavoritesButton,
            this.emptyToolStripButton,
            this.toolStripSeparator3,
            this.searchLabel,
            this.searchTextBox,
            this.searchInfoLabel});
            this.gridToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.gridToolStrip.Name = "tNErD2ju11";
            this.gridToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // newItemButton
            // 
            this.newItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newItemButton.Image = global::QuareTix.Images.neu;
            resources.ApplyResources(this.newItemButton, "MbSrVZgfaM");
            this.newItemButton.Name = "MbSrVZgfaM";
            this.newItemButton.Tag = "Neue Standardwerte aufnehmen";
            this.newItemButton.Click += new System.EventHandler(this.newItemButton_Click);
            // 
            // editItemButton
            // 
            this.editItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editItemButton.Image = global::QuareTix.Images.bearbeiten;
            resources.ApplyResources(this.editItemButton, "oGdrIUUrmr");
            this.editItemButton.Name = "oGdrIUUrmr";
            this.editItemButton.Click += new System.EventHandler(this.editItemButton_Click);
            // 
            // copyItemButton
            // 
            this.copyItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyItemButton.Image = global::QuareTix.Images.kopieren;
            resources.ApplyResources(this.copyItemButton, "f10rZKhHaS");
            this.copyItemButton.Name = "f10rZKhHaS";
            this.copyItemButton.Click += new System.EventHandler(this.copyItemButton_Click);
            // 
            // deleteItemButton
            // 
            this.deleteItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteItemButton.Image = global::QuareTix.Images.loeschen;
            resources.ApplyResources(this.deleteItemButton, "mI7rwIdupC");
            this.deleteItemButton.Name = "mI7rwIdupC";
            this.deleteItemButton.Click += new System.EventHandler(this.deleteItemButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "iFLr8xb16k";
            resources.ApplyResources(this.toolStripSeparator1, "iFLr8xb16k");
            // 
            // chooseColumnsButton
            // 
            this.chooseColumnsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.chooseColumnsButton.Image = global::QuareTix.Images.spalten_auswaehlen;
            resources.ApplyResources(this.chooseColumnsButton, "TTtr1jchDn");
            this.chooseColumnsButton.Name = "TTtr1jchDn";
            this.chooseColumnsButton.Click += new System.EventHandler(this.chooseColumnsButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "wgWra5EMWf";
            resources.ApplyResources(this.toolStripSeparator2, "wgWra5EMWf");
            // 
            // addItemToFavoritesButton
            // 
            this.addItemToFavoritesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addItemToFavoritesButton.Image = global::QuareTix.Images.favoriten_hinzufuegen;
            resources.ApplyResources(this.addItemToFavoritesButton, "cyNrSZsDOO");
            this.addItemToFavoritesButton.Name = "cyNrSZsDOO";
            this.addItemToFavoritesButton.Click += new System.EventHandler(this.addItemToFavoritesButton_Click);
            // 
            // removeItemFromFavoritesButton
            // 
            this.removeItemFromFavoritesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeItemFromFavoritesButton.Image = global::QuareTix.Images.favoriten_loeschen;
            resources.ApplyResources(this.removeItemFromFavoritesButton, "tHOrlqyZ6R");
            this.removeItemFromFavoritesButton.Name = "tHOrlqyZ6R";
            this.removeItemFromFavoritesButton.Click += new System.EventHandler(this.removeItemFromFavoritesButton_Click);
            // 
            // emptyToolStripButton
            // 
            this.emptyToolStripButton.Name = "KSFru9upuC";
            resources.ApplyResources(this.emptyToolStripButton, "KSFru9upuC");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "VnH9UrBoqT";
            resources.ApplyResources(this.toolStripSeparator3, "VnH9UrBoqT");
            // 
            // searchLabel
            // 
            this.searchLabel.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.searchLabel.Name = "aGS9buL3Ly";
            resources.ApplyResources(this.searchLabel, "aGS9buL3Ly");
            // 
            // searchTextBox
            // 
            this.searchTextBox.Name = "HBG9JBTSH1";
            resources.ApplyResources(this.searchTextBox, "HBG9JBTSH1");
            this.searchTextBox.Leave += new System.EventHandler(this.searchTextBox_Leave);
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            // 
            // searchInfoLabel
            // 
            this.searchInfoLabel.Name = "PB394gVDAC";
            resources.ApplyResources(this.searchInfoLabel, "PB394gVDAC");
            // 
            // mainLayoutPanel
            // 
            resources.ApplyResources(this.mainLayoutPanel, "kssrhqw5R5");
            this.mainLayoutPanel.Controls.Add(this.buttonPanel, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.splitContainer, 0, 0);
            this.mainLayoutPanel.Name = "kssrhqw5R5";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.buttonLayoutPanel);
            resources.ApplyResources(this.buttonPanel, "nf9rBm6aVR");
            this.buttonPanel.Name = "nf9rBm6aVR";
            // 
            // buttonLayoutPanel
            // 
            resources.ApplyResources(this.buttonLayoutPanel, "pi99poEeu3");
            this.buttonLayoutPanel.Controls.Add(this.helpButton, 6, 0);
            this.buttonLayoutPanel.Controls.Add(this.cancelButton, 8, 0);
            this.buttonLayoutPanel.Controls.Add(this.okButton, 7, 0);
            this.buttonLayoutPanel.Controls.Add(this.unselectAllButton, 4, 0);
            this.buttonLayoutPanel.Controls.Add(this.selectAllButton, 3, 0);
            this.buttonLayoutPanel.Name = "pi99poEeu3";
            // 
            // helpButton
            // 
            resources.ApplyResources(this.helpButton, "HjX9782ExC");
            this.helpButton.Image = global::QuareTix.Images.help;
            this.helpButton.Name = "HjX9782ExC";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "QBV9R034wf");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "QBV9R034wf";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "kjv9Xdq6qV");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "kjv9Xdq6qV";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // unselectAllButton
            // 
            resources.ApplyResources(this.unselectAllButton, "f5v9OAgI8t");
            this.unselectAllButton.Image = global::QuareTix.Images.auswahl_loeschen;
            this.unselectAllButton.Name = "f5v9OAgI8t";
            this.unselectAllButton.UseVisualStyleBackColor = true;
            this.unselectAllButton.Click += new System.EventHandler(this.unselectAllButton_Click);
            // 
            // selectAllButton
            // 
            resources.ApplyResources(this.selectAllButton, "W3j9P8IOlS");
            this.selectAllButton.Image = global::QuareTix.Images.auswahl_hinzufuegen;
            this.selectAllButton.Name = "W3j9P8IOlS";
            this.selectAllButton.UseVisualStyleBackColor = true;
            this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // FormListableItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.mainLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormListableItem";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormListableItem_HelpRequested);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.treeLayoutPanel.ResumeLayout(false);
            this.treeLayoutPanel.PerformLayout();
            this.treeToolStrip.ResumeLayout(false);
            this.treeToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listableItemsTree)).EndInit();
            this.treeContextMenu.ResumeLayout(false);
            this.gridLayoutPanel.ResumeLayout(false);
            this.gridLayoutPanel.PerformLayout();
            this.filterLayoutPanel.ResumeLayout(false);
            this.filterLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.gridToolStrip.ResumeLayout(false);
            this.gridToolStrip.PerformLayout();
            this.mainLayoutPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.buttonLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
		private System.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.TableLayoutPanel treeLayoutPanel;
		private System.Windows.Forms.ToolStrip treeToolStrip;
		private System.Windows.Forms.ToolStripButton addListableItemToFavoritesButton;
		private System.Windows.Forms.ToolStripButton removeListableItemFromFavoritesButton;
		private System.Windows.Forms.TableLayoutPanel gridLayoutPanel;
		private System.Windows.Forms.ToolStrip gridToolStrip;
		private System.Windows.Forms.ToolStripButton newItemButton;
		private System.Windows.Forms.ToolStripButton editItemButton;
		private System.Windows.Forms.ToolStripButton deleteItemButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton chooseColumnsButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton addItemToFavoritesButton;
		private System.Windows.Forms.ToolStripButton removeItemFromFavoritesButton;
		private System.Windows.Forms.ToolStripButton emptyToolStripButton;
		private Infragistics.Win.UltraWinGrid.UltraGrid itemsGrid;
		private Infragistics.Win.UltraWinTree.UltraTree listableItemsTree;
		private System.Windows.Forms.ToolStripButton copyItemButton;
		private System.Windows.Forms.ContextMenuStrip gridContextMenu;
		private System.Windows.Forms.ToolStripMenuItem newItemMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editItemMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyItemMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addItemToFavoritesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeItemFromFavoritesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteItemMenuItem;
		private System.Windows.Forms.ContextMenuStrip treeContextMenu;
		private System.Windows.Forms.ToolStripMenuItem addListableItemToFavoritesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeListableItemFromFavoritesMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripLabel searchLabel;
		private System.Windows.Forms.ToolStripTextBox searchTextBox;
		private System.Windows.Forms.TableLayoutPanel buttonLayoutPanel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.TableLayoutPanel filterLayoutPanel;
		private System.Windows.Forms.CheckBox withNotAvailableCheckBox;
		private System.Windows.Forms.CheckBox onlyUserDefinedCheckBox;
		private System.Windows.Forms.ToolStripLabel searchInfoLabel;
		private System.Windows.Forms.Button helpButton;
		private System.Windows.Forms.Button unselectAllButton;
		private System.Windows.Forms.Button selectAllButton;
		private System.Windows.Forms.CheckBox onlyCrcCheckBox;
    }
}
