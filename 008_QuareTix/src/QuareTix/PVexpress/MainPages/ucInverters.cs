/*
 * Drives the inverter page, which lists the PV systems and their inverters and edits them. A tree
 * on the left shows each system as a root node with its inverters as child nodes. The right side
 * shows either a system summary panel or an inverter panel with a grid of MPP trackers, depending
 * on which kind of node is selected. System data lives in the InverterWiringController singleton,
 * and the inverter being edited is held by inverterEditor; node Tags link the tree to both (a root
 * Tag is an index into GetSystems(), a child Tag is the WrObj). Actions change the controller or
 * editor and then call UpdateView, which rebuilds the tree and restores the selection from
 * uTreeSelectedNode and utrWechselrichterActNodeIndex. Leaving the page saves all systems.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix;
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV;
using QuareTix.Properties;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.PVSOL.Configuration;
using QuareTix.TelriLor;
using QuareTix.WorkflowManager;
using Calculation;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using InverterSelection;
using InverterWiring;
using Planner;
using PvSystemChecks;


namespace QuareTix.PVexpress.MainPages
{
    public class ucInverters : Page
    {
        /// <summary>
        /// Construktor
        /// </summary>
        /// <param name="anIdentifier"></param>
        /// <param name="obsStatus"></param>
        public ucInverters(string anIdentifier, IUpdateStatus obsStatus, IFeaturesManager featuresManager)
            : base(anIdentifier, obsStatus, featuresManager)
        {
            // The designer setup must run first, because every line below styles or wires controls
            // that it creates.
            InitializeComponent();

            splitContainer1.BackColor = ColorsPV.BottomPanelsBordersToolBars;
            splitContainer1.Panel1.BackColor = ColorsPV.BackGround;
            splitContainer1.Panel2.BackColor = ColorsPV.BackGround;
            toolStrip2.BackColor = ColorsPV.BottomPanelsBordersToolBars;
            uGrpSizingBestWr.ContentAreaAppearance.BorderColor = ColorsPV.BottomPanelsBordersToolBars;
            uGrpAusgabe.ContentAreaAppearance.BorderColor = ColorsPV.BottomPanelsBordersToolBars;
            lblWarningDetails.ForeColor = ColorsPV.RedFont;

            // The first column of the first column set (the one FillUTreeWechselrichter assigns to
            // system root nodes) gets the menu border colour.
            utrWechselrichter.ColumnSettings.ColumnSets[0].Columns[0].CellAppearance.BorderColor =
                ColorsPV.BordersMainMenuFonts; 
            // The first column does not have a visible border, but because of the missing height
            // the following assignment was necessary.
            utrWechselrichter.ColumnSettings.ColumnSets[1].Columns[0].CellAppearance.BorderColor = Color.Transparent;

            // The info picture box is wired here rather than in the designer setup, and the
            // handler fires on a mouse click, not on hover.
            pbxInvInfo.MouseClick += WechselrichterMouseEnter;
            // Runs last so that the feature flags can hide toolbar and menu items that already
            // exist.
            CheckFeatures();
        }

        /// <summary>
        /// Index 5 in both the toolbar and the context menu is the entry wired to
        /// RemoveSystemToolStripMenuItemClick, which splits a system, so both places are switched
        /// together.
        /// </summary>
        public void AnlagenWrDeleteAllowed(bool isAllowed)
        {
            toolStrip2.Items[5].Enabled = isAllowed;
            contextMenu.Items[5].Enabled = isAllowed;
        }

        private const int STUETZDCOL = 5;
        private const int STUETZQCOL = 4;
        private const int STUETZSIZE = 5;
        private const int CHANGEROWS = 1;
        private const int NEWROW = 2;
        private const int ACTMODULAREACOMBO = 0;
        private const int ACTSTRINGPANEL = 1;
        private const int ACTSTRINGPANELTITLECOL = 0;
        private const int APPLICATIONNAME = 3;

        /// <summary>
        /// Set on every mouse-down in the tree and read by ContextMenuOpening, so the menu opens
        /// only when at least one node was selected at that moment.
        /// </summary>
        private bool contextMenuAllowed;
        /// <summary>
        /// Holds the value typed into a tree cell between CellValueChanged and
        /// BeforeCellExitEditMode; null means nothing was changed in the current edit.
        /// </summary>
        private object changedCellValue;
        /// <summary>
        /// Built in EnableMppOptions for the current inverter and used by CboParallelValueChanged
        /// to apply the chosen parallel-mode entry.
        /// </summary>
        private ParallelConfigurator parallelConfigurator;
        /// <summary>
        /// Index of the selected inverter among the children of the selected system node, or -1
        /// when the system root node itself is selected.
        /// </summary>
        private int utrWechselrichterActNodeIndex;
        /// <summary>
        /// Index of the selected system root node, which is also its index into GetSystems()
        /// because FillUTreeWechselrichter stores that index as the node Tag.
        /// </summary>
        private int uTreeSelectedNode;
        /// <summary>
        /// Grid row of the cell being edited, recorded in DgrSelectEditingControlShowing and used
        /// by both combo handlers to find their MPP tracker.
        /// </summary>
        private int utrWechselrichterActRowIndex;
        private InverterEditor inverterEditor;

        private IContainer components;
        private ImageList imageList1;
        private TableLayoutPanel tlpMain;
        private Label lblVerschaltung;
        private Button btnVerschaltung;
        private SplitContainer splitContainer1;
        private Label lblAnlagenwrAnz;
        private Label lblCaption1;
        private UltraTree utrWechselrichter;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private Panel pnlInverter;
        private ToolStrip toolStrip2;
        private ToolStripButton btnNew;
        private ToolStripButton btnCopy;
        private ToolStripButton btnDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnUnused;
        private TableLayoutPanel tlpInverter;
        private Panel pnlTreeSpacer;
        private Label lblWechselrichter;
        private Button btnChangeInverter;
        private ToolStripButton tsbAdd;
        private ToolStripButton tsbCopy;
        private ToolStripButton tsbDelete;
        private Panel pnlActWR;
        private Label lblActWRData;
        private PictureBox pbxInvInfo;
        private Label lblActWRTyp;
        private Label lblStringsTitle;
        private UltraGroupBox uGrpSizingBestWr;
        private Label lblWarningDetails;
        private Panel pnlAnlagenwr;
        private Label lblCaption2;
        private Panel pnlBereich;
        private Label lblDesignRange;
        private Label lblDieVerschaltungInDiesemBereich;
        private Label lblAnlagenWR;
        private UltraGroupBox uGrpAusgabe;
        private LinkLabel lnkRandbedingungen;
        private PictureBox pbxUeberpruefung;
        private Panel pnlSystem;
        private TableLayoutPanel tlpVerschaltung;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton cbFilterCompany;
        private ToolStripButton cbFilterEfficiency;
        private ToolStripSeparator toolStripSeparatorContextMenu;
        private ToolStripMenuItem compsizeToolStripMenuItem;
        private ToolStripMenuItem effKorrToolStripMenuItem;
        private Label lblFilter;
        private Label lblParallel;
        private UltraComboEditor cboParallel;
        private DataGridView dgrSelect;
        private Panel pnlStrings;
        private UltraGroupBox uGrpStrings;
        private DataGridViewTextBoxColumn colMppTracker;
        private ToolTip toolTip;
        private Label lblGesAnzahl;

        /// <summary>
        /// evtl. Daten für Seite laden und anzeigen, sowie String Arrays
        /// aufbauen
        /// </summary>
        /// <param name="data"></param>
        public override void LoadPage(ModelClass data)
        {
            // Each load starts on the first system's root node; -1 makes FillUTreeWechselrichter
            // select the root rather than a child.
            uTreeSelectedNode = 0;
            utrWechselrichterActNodeIndex = -1;

            // The editor is created before UpdateView so that the first-inverter lookups below and
            // in the status update have an editor to read from.
            inverterEditor = new InverterEditor();

            UpdateView();

            // The constraints view is built once from the current inverter's first MPP tracker and
            // is then the first control of pnlStrings, which RefreshInverterConstraints later
            // casts and reuses.
            InverterConstraints invconst = new InverterConstraints(inverterEditor.GetCurrentWr().MppListe[0])
                                               {
                                                   Dock = DockStyle.Fill
                                               };

            pnlStrings.Controls.Add(invconst);

            // Selection colours match the background, so a selected grid cell does not look
            // highlighted.
            dgrSelect.DefaultCellStyle.SelectionBackColor = ColorsPV.BackGround;
            dgrSelect.AlternatingRowsDefaultCellStyle.SelectionBackColor = ColorsPV.BackGround;
            dgrSelect.ColumnHeadersDefaultCellStyle.SelectionBackColor = ColorsPV.BackGround;
            dgrSelect.ColumnHeadersDefaultCellStyle.BackColor = ColorsPV.BackGround;

            lblDesignRange.Font = GuiConfig.Instance.BoldFont;

            base.LoadPage(data);
        }

        /// <summary>
        /// Anzeige der Wechselrichterinformationen im unteren Bereich des PV*EXPRESS
        /// Hovering über Infobutton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void WechselrichterMouseEnter(object sender, EventArgs e)
        {
            inverterEditor.GetCurrentWr().GetDescription();
        }

        /// <summary>
        /// checks the FeaturesManager to enable/disable functionality
        /// </summary>
        private void CheckFeatures()
        {
            // The multiple-areas feature gates the filter label and the toolbar and menu entries
            // at index 4 (merge) and 5 (split), along with their separators.
            bool isMultipleAreasEnabled = FeaturesManager.MultipleAreas;
            // The company-rules flag is passed to the shared InverterSelector, so it affects the
            // filters later used by the inverter selection dialogs on this page.
            InverterSelector.Instance.SetApplyCompanyRules(FeaturesManager.InverterFilterSMA);
            this.lblFilter.Visible = isMultipleAreasEnabled;
            this.cbFilterCompany.Visible = isMultipleAreasEnabled;
            this.cbFilterEfficiency.Visible = isMultipleAreasEnabled;
            this.toolStripSeparator3.Visible = isMultipleAreasEnabled;
            this.toolStripSeparatorContextMenu.Visible = isMultipleAreasEnabled;

            if (!isMultipleAreasEnabled)
            {
                compsizeToolStripMenuItem.Text = string.Empty;
                effKorrToolStripMenuItem.Text = string.Empty;
            }

            this.compsizeToolStripMenuItem.Visible = isMultipleAreasEnabled;
            this.effKorrToolStripMenuItem.Visible = isMultipleAreasEnabled;
        }

        //*******************************************************************************************************
        //Teil I: Begin 
        #region Netzwerk und Wechselrichter Treeview editieren
        /// <summary>
        /// Setzt die Anzeige der Schaltflächen zum Netzwerkeditieren
        /// </summary>
        /// <param name="b"></param>
        private void EnableInverterButtons(bool b)
        {
            // b is true when a system root node is selected. Add and copy are allowed only on an
            // inverter node of a system that has no system inverter and does not already have
            // exactly three child nodes. Delete is allowed only when the system has more than one
            // child, so a system with one inverter keeps it.
            EnableCopyInverter((!b) && (utrWechselrichter.Nodes[uTreeSelectedNode].Nodes.Count != 3) &&
                               !InverterWiringController.GetInstance().Verschaltung.IsAnlagenWr);
            EnableAddInverter((!b) && (utrWechselrichter.Nodes[uTreeSelectedNode].Nodes.Count != 3) &&
                              !InverterWiringController.GetInstance().Verschaltung.IsAnlagenWr);
            EnableDeleteInverter((!b) && (utrWechselrichter.Nodes[uTreeSelectedNode].Nodes.Count != 1) &&
                                 !InverterWiringController.GetInstance().Verschaltung.IsAnlagenWr);

            // Merging needs at least two selected systems without a system inverter; for example,
            // selecting two plain systems enables it, but one plain system plus one with a system
            // inverter does not.
            EnableCloneCircuitryButton(b && GetSelectedSystems().Count > 1);

            // Splitting is offered only when exactly one node is selected, it is a system root
            // node, and that system has a system inverter.
            AnlagenWrDeleteAllowed(b && InverterWiringController.GetInstance().Verschaltung.IsAnlagenWr &&
                                   utrWechselrichter.SelectedNodes.Count == 1);
        }

        private void EnableCloneCircuitryButton(bool b)
        {
            // Index 4 in both lists is the entry wired to AddToolStripMenuItemClick, which merges
            // the selected systems.
            toolStrip2.Items[4].Enabled = b;
            contextMenu.Items[4].Enabled = b;
        }

        private void EnableCopyInverter(bool b)
        {
            toolStrip2.Items[1].Enabled = b;
            contextMenu.Items[1].Enabled = b;
        }

        private void EnableDeleteInverter(bool b)
        {
            toolStrip2.Items[2].Enabled = b;
            contextMenu.Items[2].Enabled = b;
        }

        /// <summary>
        /// Wechselrichter tauschen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeToolStripMenuItemClick(object sender, EventArgs e)
        {
            bool hasSelection = false;
            // The current inverter's id is passed in the list so the selection view opens with it.
            List<Guid> inverterIds = new List<Guid> { inverterEditor.InverterId };
            PVDBViewLoader loader = new PVDBViewLoader();
            // hasSelection is set through ref by the loader. First() needs the loader to return at
            // least one item, even when the user picks nothing.
            Products_PVInvGridConn inverter =
                loader.LoadInvGridView(true, inverterIds, ref hasSelection,
                    InverterSelector.Instance.GetDefaultFilter()).First() as Products_PVInvGridConn;

            if (hasSelection)
            {
                inverterEditor.ReplaceInverter(inverter);
                // Cell 2 of a child node shows the inverter name (see FillUTreeWechselrichter), so
                // only that text is patched instead of rebuilding the tree.
                utrWechselrichter.SelectedNodes[0].Cells[2].Value = inverterEditor.GetInverterName();
                UpdateInverterView();
            }
        }

        /// <summary>
        /// Deletes the selected inverter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteToolStripMenuItemClick(object sender, EventArgs e)
        {
            inverterEditor.DeleteCurrentWr();
            // Moves the selection to the previous sibling before the rebuild. For example,
            // deleting the third inverter (index 2) selects index 1, and deleting index 0 gives
            // -1, which selects the system root node.
            utrWechselrichterActNodeIndex--;
            UpdateView();
        }

        /// <summary>
        /// copies the selected inverter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloneToolStripMenuItemClick(object sender, EventArgs e)
        {
            inverterEditor.SaveCopy();
            UpdateView();
        }

        /// <summary>
        /// adds a new inverter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewToolStripMenuItemClick(object sender, EventArgs e)
        {
            inverterEditor.AddNewWr();
            UpdateView();
        }

        /// <summary>
        /// displays a dialog form to select an inverter and merges the selected systems with it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddToolStripMenuItemClick(object sender, EventArgs e)
        {
            List<PvSystem> selectedSystems = GetSelectedSystems();
            bool hasSelection = false;
            List<Guid> inverterIds = new List<Guid> { inverterEditor.InverterId };
            PVDBViewLoader loader = new PVDBViewLoader();
            // The filter depends on how many systems are being merged, unlike the default filter
            // used when replacing one inverter.
            Products_PVInvGridConn inverter =
                loader.LoadInvGridView(true, inverterIds, ref hasSelection,
                    InverterSelector.Instance.GetFilter(selectedSystems.Count)).First() as Products_PVInvGridConn;

            if (hasSelection)
            {
                InverterWiringController.GetInstance().MergeSystems(selectedSystems, inverter);

                // Merging lowers the number of systems, so the saved root index is clamped. For
                // example, with four systems and index 3 selected, merging two of them leaves
                // three systems and the index becomes 2.
                if (uTreeSelectedNode >= InverterWiringController.GetInstance().GetSystems().Count)
                {
                    uTreeSelectedNode = InverterWiringController.GetInstance().GetSystems().Count - 1;
                }

                UpdateView();
                // Errors are resent after every structural change so the error list reflects the
                // new systems.
                FehlerController.Instance.SendErrors();
            }
        }

        /// <summary>
        /// splits the selected system into one system per module area
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveSystemToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The reference is kept so that the original system can be removed by reference after
            // one single-area system has been created for each of its connected module areas.
            PvSystem system = InverterWiringController.GetInstance().Verschaltung;
            foreach (Guid moduleAreaId in InverterWiringController.GetInstance().Verschaltung.ConnectedModulAreaIDs)
            {
                InverterWiringController.GetInstance().CreateSingleAreaSystem(moduleAreaId);
            }
            InverterWiringController.GetInstance().GetSystems().Remove(system);
            UpdateView();
            FehlerController.Instance.SendErrors();
        }

        /// <summary>
        /// the selected systems which are no system inverters
        /// </summary>
        private List<PvSystem> GetSelectedSystems()
        {
            // Only root nodes count, and their Tag is the index into GetSystems() set by
            // FillUTreeWechselrichter, so the tree must have been built from the current list.
            // Systems with a system inverter are left out.
            var systems =
                from UltraTreeNode treeNode in utrWechselrichter.SelectedNodes
                where treeNode.Level == 0
                let treeNodeTag = (int) treeNode.Tag
                let system = InverterWiringController.GetInstance().GetSystems()[treeNodeTag]
                where !system.IsAnlagenWr
                select system;
            return systems.ToList();
        }

        /// <summary>
        /// Behandlung der Reaktion beim klicken des Verschaltungen Buttons
        /// Anzeige eines Formulars zu Auswahl der Verschaltung
        /// </summary>
        private void VerschaltungenClick()
        {
            // The wait cursor is set on both the page and the button because the button keeps its
            // own cursor; both are restored after the dialog, whether or not it was confirmed.
            this.Cursor = Cursors.WaitCursor;
            this.btnVerschaltung.Cursor = Cursors.WaitCursor;
            FormVerschaltung testForm =
                new FormVerschaltung(InverterWiringController.GetInstance().Verschaltung,
                    InverterWiringController.GetInstance().GetUnusedInverters(), FeaturesManager);
            
            if (testForm.ShowDialog() == DialogResult.OK)
            {
                // On OK the dialog's result replaces the current system, and the editor moves to
                // its first inverter before the tree is rebuilt.
                InverterWiringController.GetInstance().Verschaltung = testForm.Verschaltung;

                inverterEditor.LoadFirstWr();

                UpdateView();

                FehlerController.Instance.SendErrors();
            }
            this.btnVerschaltung.Cursor = Cursors.Hand;
            this.Cursor = Cursors.Default;
        }

        //Teil I: Ende
        #endregion
        //*******************************************************************************************************

        //*******************************************************************************************************
        //Teil II: Begin 
        #region Anzeige der Daten der Netzwerke, Wechselrichter, usw.
        /// <summary>
        /// Updatet die anzeige
        /// </summary>
        private void UpdateView()
        {
            // The tree is always cleared and rebuilt in full, then the status is updated.
            FillUTreeWechselrichter();
            UpdateStatus();
        }

        /// <summary>
        /// Anzeige im unteren Bereich rechts zu den Modifikationen der Modulflächen und
        /// Wechselrichter
        /// </summary>
        private void RefreshModelView()
        {
            PvSystem anlagenwr = InverterWiringController.GetInstance().Verschaltung;

            var systemModulFeldWarningTester = new PvSystemSummary(anlagenwr);

            // The module count and power text describe the whole current system.
            lblAnlagenwrAnz.Text = string.Format(StringTable.StringTable.GetString2(283336),
                anlagenwr.Modulanzahl, systemModulFeldWarningTester.PowerDescription());
            // The warning appears only when the counted modules do not match; it is moved to sit
            // directly to the right of the count label, which must already hold its new text.
            lblWarningDetails.Visible = !systemModulFeldWarningTester.ModuleCountMatches();
            lblWarningDetails.Text = string.Format(StringTable.StringTable.GetString2(283358),
                Resources.RS_Ungleich, 
                systemModulFeldWarningTester.TotalUsedModules(),
                Resources.RS_SSPVModule);
            lblWarningDetails.Left = lblAnlagenwrAnz.Left + lblAnlagenwrAnz.Width;
        }

        /// <summary>
        /// zeigt die Informationen zur Verschaltung im unteren Bereich rechts an
        /// </summary>
        private void FillSystemInfo()
        {
            // The order of the calls below matters: each one sets a label's text with AutoSize and
            // then places the next label at its right edge, so the three range labels form one
            // line from left to right.
            lblDesignRange.Font = GuiConfig.Instance.BoldFont;
            lblGesAnzahl.Text = InverterWiringController.GetInstance().Verschaltung.GesAnzahl.ToString();
            FillVerschaltungInfo();
            FillWechselrichterPanelInfo();
            FillWechselrichterInfo();
            RefreshModelView();
        }

        private void ShowSystemInfo()
        {
            FillSystemInfo();
        }

        /// <summary>
        /// zeigt den Auslegungsbereich im unteren Bereich rechts an
        /// </summary>
        private void FillWechselrichterPanelInfo()
        {
            lblDesignRange.Text = Resources.RS_Auslegungsbereich;
            lblDesignRange.ForeColor = ColorsPV.GreenFont;
            // MinToleranceValue picks the colour and text: 1 gives yellow (tolerance range), 0
            // gives red (blocked range), and any other value, for example 2, keeps the green
            // design range set above.
            int warnlevel = new PvSystemSummary(InverterWiringController.GetInstance().Verschaltung).MinToleranceValue();
            if (warnlevel == 1) //gelb
            {
                lblDesignRange.ForeColor = ColorsPV.YellowFont;
                lblDesignRange.Text = Resources.RS_Toleranzbereich;
            }
            if (warnlevel == 0) //rot
            {
                lblDesignRange.ForeColor = ColorsPV.RedFont;
                lblDesignRange.Text = Resources.RS_Sperrbereich;
            }
            lblDesignRange.AutoSize = true;
            // The label must follow lblDieVerschaltungInDiesemBereich, so FillVerschaltungInfo has
            // to have set that label's text and size first.
            lblDesignRange.Left = lblDieVerschaltungInDiesemBereich.Left + lblDieVerschaltungInDiesemBereich.Width;
        }

        /// <summary>
        /// Anzeigeinformationen die Verschaltungen der Wechselrichter betreffen
        /// </summary>
        private void FillVerschaltungInfo()
        {
            lblDieVerschaltungInDiesemBereich.Text = Resources.RS_DieVerschaltungLiegtIm;
            // With more than one inverter the wording changes to "at least one of them". When the
            // lowest tolerance value is 2, the wording says that all of them lie in the range.
            if (InverterWiringController.GetInstance().Verschaltung.Count > 1)
            {
                lblDieVerschaltungInDiesemBereich.Text = Resources.RS_MindestensEineDerVerschaltungenLiegtIm;
                if (new PvSystemSummary(InverterWiringController.GetInstance().Verschaltung).MinToleranceValue() == 2)
                    lblDieVerschaltungInDiesemBereich.Text = Resources.RS_DieVerschaltungenLiegenIm;
            }
            lblDieVerschaltungInDiesemBereich.AutoSize = true;
        }

        /// <summary>
        /// zeigt die Wechselrichter Informationen
        /// </summary>
        private void FillWechselrichterInfo()
        {
            lblAnlagenWR.Text = Resources.RS_DesWechselrichters;
            if (InverterWiringController.GetInstance().Verschaltung.Count > 1)
            {
                lblAnlagenWR.Text = Resources.RS_DerWechselrichter;
            }
            lblAnlagenWR.AutoSize = true;
            // Placed after lblDesignRange, so FillWechselrichterPanelInfo must run first.
            lblAnlagenWR.Left = lblDesignRange.Left + lblDesignRange.Width;
        }

        /// <summary>
        /// filled den UltraTree mit den Verschaltungen und deren Wechselrichtern
        /// </summary>
        private void FillUTreeWechselrichter()
        {
            // The nodes are cleared, then one root node is added per system with Tag set to its
            // list index, followed by one child per inverter with Tag set to its WrObj. The
            // selection is then restored from the saved indices.
            utrWechselrichter.Nodes.Clear();
            utrWechselrichter.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Default;
            for (int m = 0; m < InverterWiringController.GetInstance().GetSystems().Count; m++)
            {
                utrWechselrichter.Override.BorderStyleNode = UIElementBorderStyle.Solid;
                utrWechselrichter.Override.NodeAppearance.BorderColor = Color.Transparent;
                PvSystem system = InverterWiringController.GetInstance().GetSystems()[m];
                var systemModulFeldWarningTester = new PvSystemSummary(system);
                var text = systemModulFeldWarningTester.Bezeichnung;
                // The key uses the system's first connected module area, so every system is
                // expected to have at least one area.
                UltraTreeNode node = utrWechselrichter.Nodes.Add(system.ConnectedModulAreaIDs[0].ToString(), text);

                node.Override.ColumnSet = utrWechselrichter.ColumnSettings.ColumnSets["Field"];
                node.Cells[0].Appearance.Image = Images.modulflaeche;
                node.Cells[0].Value = text;
                node.Expanded = true;
                node.Tag = m;

                for (int n = 0; n < system.Count; n++)
                {
                    WrObj inverter = system[n];
                    text = string.Format(StringTable.StringTable.GetString2(283414), inverter.Inverter.Name,
                        inverter.Haeufigkeit);
                    // The child key joins the inverter's first area id with its position, so
                    // inverters of the same system get distinct keys.
                    UltraTreeNode childNode = node.Nodes.Add(inverter.ConnectedModulAreaIDs[0] + n.ToString(), text);

                    // System inverters get their own column set and are not given the ActivateCell
                    // click action, so only ordinary inverters can have their count cell edited in
                    // place.
                    childNode.Override.ColumnSet = !inverter.IsAnlagenWr
                        ? utrWechselrichter.ColumnSettings.ColumnSets["Invert"] 
                        : utrWechselrichter.ColumnSettings.ColumnSets["SystemInvert"];

                    if (!inverter.IsAnlagenWr)
                        childNode.Override.CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.ActivateCell;

                    // Cell 0 holds the count that UtrWechselrichterBeforeCellExitEditMode passes
                    // to TrySetFrequency when it is edited.
                    childNode.Cells[0].Value = inverter.Haeufigkeit.ToString();
                    childNode.Cells[1].Value = StringTable.StringTable.GetString2(283508);
                    childNode.Cells[2].Value = inverter.Inverter.Name;
                    childNode.Cells[2].Appearance.Image = imageList1.Images[0];
                    childNode.LeftImages.Add(imageList1.Images[0]);
                    childNode.Tag = inverter;
                    childNode.Expanded = true;
                }
            }

            // uTreeSelectedNode must be below the number of systems, and a non-negative child
            // index must be below that system's child count, or the lookups below fail.
            if (utrWechselrichterActNodeIndex == -1)
            {
                var tempNode = utrWechselrichter.Nodes[uTreeSelectedNode];
                utrWechselrichter.ActiveCell = tempNode.Cells[0];
                utrWechselrichter.ActiveNode = tempNode;
                utrWechselrichter.Nodes[uTreeSelectedNode].Selected = true;
            }
            else
            {
                var tempNode = utrWechselrichter.Nodes[uTreeSelectedNode].Nodes[utrWechselrichterActNodeIndex];
                utrWechselrichter.ActiveCell = tempNode.Cells[0];
                utrWechselrichter.ActiveNode = tempNode;
                utrWechselrichter.Nodes[uTreeSelectedNode].Nodes[utrWechselrichterActNodeIndex].Selected = true;
            }

            // Sizing happens after all nodes exist, so it can take every node into account.
            GuiConfig.SizeUltraTree(utrWechselrichter);
        }

        /// <summary>
        /// anzuzeigende Wechselrichterdaten im unteren Bereich links
        /// </summary>
        private void FillActWRData()
        {
            // The type text is also set as a tooltip because the label truncates with an ellipsis.
            lblActWRTyp.Text = inverterEditor.GetCurrentWr().Inverter.TypenText;
            toolTip.SetToolTip(lblActWRTyp, inverterEditor.GetCurrentWr().Inverter.TypenText);
            lblActWRData.Text = inverterEditor.GetCurrentWr().Inverter.LeistungsText;
        }

        /// <summary>
        /// filled den ausgabe Grid mit Informationen zum Wechselrichter und Strings
        /// </summary>
        private void FillOutputGridPanel()
        {
            dgrSelect.SuspendLayout();
            // Removes every column except column 0 (the designer's tracker column), walking
            // backwards so the remaining indices stay valid while removing.
            dgrSelect.Rows.Clear();
            // Remove SSMPPT and SSMPP Versions (buttons)
            for (int i = dgrSelect.Columns.Count - 1; i > 0; --i)
            {
                dgrSelect.Columns.RemoveAt(i);
            }
            // The columns below always end up at fixed indices: 1 module area, 2 marker, 3 wiring
            // combo, 4 sizing marker, 5 edit button. The combo handlers and mouse handlers rely on
            // these numbers.
            PvSystem anlagenwr = InverterWiringController.GetInstance().Verschaltung;
            var vmInv = new PvSystemSummary(anlagenwr);

            //enter field tab column
            dgrSelect.Columns[0].ReadOnly = true;

            //field inverter combination
            if (anlagenwr.IsAnlagenWr)
            {
                var feldKombiColumn = new DataGridViewComboBoxColumn
                                          {
                                              Width = 100,
                                              HeaderText = Resources.RS_Modulflaechenzuordnung,
                                              DataSource = vmInv.ModuleAreaNames(),
                                              DefaultCellStyle =
                                                  {Padding = new Padding(5)}
                                          };
                dgrSelect.Columns.Add(feldKombiColumn);
            }
            else
            {
                var bezFeldColumn =
                    new DataGridViewColumn(new DataGridViewTextBoxCell()) {Width = 46, ReadOnly = true};
                dgrSelect.Columns.Add(bezFeldColumn);

            }

            //SS triangle column
            DataGridViewColumn dgrSSColumn = new DataGridViewColumn(new DataGridViewTextBoxCell())
            {
                Width = 5,
                ReadOnly = true
            };
            dgrSelect.Columns.Add(dgrSSColumn);

            //verschaltung column
            DataGridViewComboBoxColumn verschaltungColumn = new DataGridViewComboBoxColumn {Width = 142};

            // Without a system inverter the wiring combo widens from 142 to 188 and the sizing
            // column below narrows from 37 to 5, taking up the room left by the narrow area
            // column.
            if (!anlagenwr.IsAnlagenWr)
            {
                verschaltungColumn.Width = 188;
            }
            verschaltungColumn.HeaderText = Resources.RS_Verschaltung;
            verschaltungColumn.DefaultCellStyle.Padding = new Padding(5);
            dgrSelect.Columns.Add(verschaltungColumn);

            //solution triangle (PVSIM)
            DataGridViewColumn dgrSizingColumn = new DataGridViewColumn(new DataGridViewTextBoxCell())
            {
                Width = 37,
                ReadOnly = true
            };
            if (!anlagenwr.IsAnlagenWr)
            {
                dgrSizingColumn.Width = 5;
            }
            dgrSelect.Columns.Add(dgrSizingColumn);

            //edit button column
            DataGridViewButtonColumn dgrButtonColumn = new DataGridViewButtonColumn
                                                           {
                                                               Width = 91,
                                                               ReadOnly = true,
                                                               DefaultCellStyle = {Padding = new Padding(3)}
                                                           };
            dgrSelect.Columns.Add(dgrButtonColumn);

            //unterteilung MPPTracker
            dgrSelect.RowCount = Convert.ToInt32(inverterEditor.GetCurrentWr().MppListe.Count);
            for (int i = 0; i < inverterEditor.GetCurrentWr().MppListe.Count; i++)
            {
                var mpp = inverterEditor.GetCurrentWr().MppListe[i];
                dgrSelect.Rows[i].Cells[0].Value = string.Format("{0} {1}", Resources.RS_MPPTracker, mpp.BezugsText);
                if (anlagenwr.IsAnlagenWr)
                {
                    DataGridViewCell dgrCell = dgrSelect.Rows[i].Cells[1];
                    // Shows the name of the first area whose id matches the tracker's area; at
                    // least one area must match or First() throws.
                    dgrCell.Value = vmInv.ModuleAreas()
                        .Where(anFeld => anFeld.ModulfeldId == mpp.ModuleAreaID).ToList().
                        First().ModulflaechenName;
                }
                DataGridViewComboBoxCell dgrCbo =
                    ((DataGridViewComboBoxCell)(dgrSelect.Rows[i].Cells[3]));
                // Each row's choices come from the combinations valid for that tracker, and the
                // cell value is the tracker's current wiring text.
                dgrCbo.DataSource = new ValidationMppTracker(mpp).ValidCombinations;
                dgrCbo.Value = mpp.WriteMPPs();
                dgrCbo.DropDownWidth = 150;
                dgrSelect.Rows[i].Cells[5].Value = Resources.RS_Bearbeiten;
                // The tag stores the tracker index, which the edit dialog and both combo handlers
                // read back to find the MPP tracker.
                dgrSelect.Rows[i].Cells[5].Tag = i;
            }
            if (anlagenwr.IsAnlagenWr)
            {
                dgrSelect.AutoResizeColumn(1);
            }
            dgrSelect.ResumeLayout();
        }

        /// <summary>
        /// ruft zum jeweiligen aktuellen Wechselrichter die wichtigen
        /// Füllmethoden auf, sowie die Stringsskizzen etc.
        /// </summary>
        private void RefreshInverterSelection()
        {
            // The current inverter's data, constraint bars, grid and parallel options are
            // refreshed, then the status.
            FillActWRData();
            RefreshInverterConstraints();
            FillOutputGridPanel();

            // The parallel-mode row is shown only when the inverter supports some parallel
            // operation.
            EnableMppOptions(inverterEditor.GetCurrentWr().Inverter.HasAnyParallelbetrieb);

            UpdateStatus();
        }

        /// <summary>
        /// updates the inverter view and the status
        /// </summary>
        private void UpdateInverterView()
        {
            RefreshInverterSelection();
            UpdateStatus();
        }

        /// <summary>
        /// (Re)updates the inverter limit view.
        /// </summary>
        private void RefreshInverterConstraints()
        {
            // Expects the first control in pnlStrings to be the InverterConstraints added in
            // LoadPage; it is reused and repainted for the first tracker of the current inverter.
            var inverterConstraints = (InverterConstraints)pnlStrings.Controls[0];
            inverterConstraints.Mpp = inverterEditor.GetCurrentWr().MppListe[0];
            inverterConstraints.PaintBars();
        }

        /// <summary>
        /// Methode behandelt die Änderung der Modulzuweisung an den MPPT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModulflaecheComboBoxSelectionChangeCommitted(
            object sender, EventArgs e)
        {
            // The DataGridView reuses its combo editing control, so this handler can fire for
            // other columns or during programmatic changes; these checks let only a user edit in
            // column 1 through.
            if (dgrSelect.EditingControl == null)
            {
                return;
            }
            if (!dgrSelect.EditingControl.Focused)
            {
                return;
            }
            if (dgrSelect.CurrentCell.ColumnIndex != 1)
            {
                return;
            }

            // The tracker is found through the edit-button tag of the row being edited, not the
            // row number itself.
            MPPTracker actMpp = inverterEditor.GetCurrentWr().MppListe[Convert.ToInt32(dgrSelect.Rows[utrWechselrichterActRowIndex].Cells[5].Tag)];

            ComboBox cbo = (ComboBox)sender;
            if (cbo.SelectedIndex == -1)
            {
                return;
            }

            int comboIndex = cbo.SelectedIndex;
            var systemModulFeldWarningTester = new PvSystemSummary(InverterWiringController.GetInstance().Verschaltung);
            // The selected combo index is mapped into ModuleAreas(), so that list must be in the
            // same order as ModuleAreaNames(), which fills the combo.
            Guid newFeldId = systemModulFeldWarningTester.ModuleAreas()[comboIndex].ModulfeldId;
            if (actMpp.ModuleAreaID == newFeldId)
            {
                return;
            }
            // If this tracker is the only one on its old area, the first tracker on the new area
            // takes the old area, so the two swap. For example, with A on X and B on Y, choosing Y
            // for A leaves B on X and A on Y. If two trackers share X, A simply moves and nothing
            // is swapped.
            if (inverterEditor.GetCurrentWr().MppListe.Where(mpp => mpp.ModuleAreaID == actMpp.ModuleAreaID).Count() == 1)
            {
                // Swap functionality
                var otherMpp = inverterEditor.GetCurrentWr().MppListe.Where(mpp => mpp.ModuleAreaID == newFeldId).ToList().First();
                otherMpp.ModuleAreaID = actMpp.ModuleAreaID;
            }
            actMpp.ModuleAreaID = newFeldId;

            // The change is committed to the current inverter before the tree and status are
            // rebuilt.
            inverterEditor.CommitCurrentWr();

            UpdateView();
        }

        /// <summary>
        /// aktiviert Hinzufügen Button
        /// </summary>
        /// <param name="b"></param>
        private void EnableAddInverter(bool b)
        {
            toolStrip2.Items[0].Enabled = b;
            contextMenu.Items[0].Enabled = b;
        }
        #endregion
        //*******************************************************************************************************
        //TEil II: Ende

        //*******************************************************************************************************
        //Teil III: Begin
        #region Bearbeiten des Grids.
        /// <summary>
        /// Methode behandelt die Änderung der Verschaltung eines MPP-Trackers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parallelitems_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same guards as the module area handler, here letting through only a user edit in
            // column 3, the wiring combo.
            if (dgrSelect.EditingControl == null)
            {
                return;
            }
            if (!dgrSelect.EditingControl.Focused)
            {
                return;
            }
            if (dgrSelect.CurrentCell.ColumnIndex != 3)
            {
                return;
            }

            MPPTracker actMpp = inverterEditor.GetCurrentWr().MppListe[Convert.ToInt32(dgrSelect.Rows[utrWechselrichterActRowIndex].Cells[5].Tag)];

            //ist keine Kombobox Auswahl zulässig
            ComboBox cbo = (ComboBox)sender;
            if (cbo.SelectedItem == null)
            {
                return;
            }

            string comboText = cbo.SelectedItem.ToString();
            bool replaceMppCurve = false;

            // The MPP curve is replaced only when the tracker's limits are not limited to a single
            // used MPP and more than one tracker of the inverter shares this tracker's module
            // area.
            if (!GrenzenFactory.GetWr(actMpp).IsOnlyOneUsedMpp())
            {
                replaceMppCurve = inverterEditor.GetCurrentWr().MppListe.Count(mpp => mpp.ModuleAreaID == actMpp.ModuleAreaID) > 1;
            }

            // SetMPP reports whether the text was accepted; only then is the inverter recalculated
            // and the view refreshed.
            bool success = actMpp.SetMPP(comboText, replaceMppCurve);
            if (success)
            {
                InverterWiringController.GetInstance().RecalculateWr(false, inverterEditor.GetCurrentWr());
                UpdateInverterView();
            }
            // Resetting the combo to the tracker's own wiring text runs in every case, so a
            // rejected choice falls back to the value that is actually stored.
            cbo.SelectedItem = actMpp.WriteMPPs();
        }

        /// <summary>
        /// PageDeactivate: Speichern der vorgenommen änderungen übermitteln
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageDeactivate(object sender, EventArgs e)
        {
            // Wired to the page's Leave event, so all systems are saved whenever focus leaves the
            // page.
            InverterWiringController.GetInstance().SaveSystems();
        }

        /// <summary>
        /// zeigt den Dialog der Randbedingungen an und berechnet die Verschaltung neu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SecureTracking(object sender, EventArgs e)
        {
            var optiWindow = new FormRandbedingungen();
            // The current system is recalculated only when the boundary conditions dialog is
            // confirmed.
            if (optiWindow.ShowDialog() != DialogResult.OK) return;
            InverterWiringController.GetInstance().RecalculateCurrentSystem(false);
            UpdateInverterView();
        }

        /// <summary>
        /// zeigt das Modalfenster der Überprüfungliste an
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UeberprLabelClick(object sender, EventArgs e)
        {
            var ueberpruf = new FormUeberpruefung(inverterEditor.GetCurrentWr());
            ueberpruf.ShowDialog();
        }

        /// <summary>
        /// Methode beargeitet den Click auf Button Verschaltung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonVerschaltungenClick(object sender, EventArgs e)
        {
            VerschaltungenClick();
        }

        /// <summary>
        /// the context menu opens only if a node is selected
        /// </summary>
        private void ContextMenuOpening(object sender, CancelEventArgs e)
        {
            // Relies on contextMenuAllowed, which UtrWechselrichterMouseDown sets before the menu
            // opens.
            e.Cancel = !contextMenuAllowed;
        }

        /// <summary>
        /// attaches the handlers to the combo boxes of the grid
        /// </summary>
        private void DgrSelectEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox comboBox = e.Control as ComboBox;
            DataGridView grid = (DataGridView)sender;
            // The row is recorded for every editing control, including non-combo cells, and the
            // combo handlers read it.
            utrWechselrichterActRowIndex = grid.CurrentCell.RowIndex;
            if (comboBox != null && grid.CurrentCell.ColumnIndex == 3)
            {
                // Each handler is removed before it is added so that a reused combo never holds it
                // twice and fires it twice.
                comboBox.SelectedValueChanged -= Parallelitems_SelectedValueChanged;
                comboBox.SelectedValueChanged += Parallelitems_SelectedValueChanged;
            }
            if (comboBox != null && grid.CurrentCell.ColumnIndex == 1)
            {
                comboBox.SelectedValueChanged -= ModulflaecheComboBoxSelectionChangeCommitted;
                comboBox.SelectedValueChanged += ModulflaecheComboBoxSelectionChangeCommitted;
            }
        }

        /// <summary>
        /// opens the edit dialog of a MPP tracker
        /// </summary>
        private void DgrSelectMouseClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTest = dgrSelect.HitTest(e.X, e.Y);
            // Only clicks on the edit button column count, and row -1 (the header) is ignored.
            if (hitTest.ColumnIndex != 5)
            {
                return;
            }
            if (hitTest.RowIndex == -1)
            {
                return;
            }
            // The tracker index comes from the tag on the row's button cell, and the view is
            // refreshed only when the dialog returns OK.
            FormVSedit editForm = new FormVSedit(inverterEditor.GetCurrentWr().MppListe[Convert.ToInt32(dgrSelect.Rows[hitTest.RowIndex].Cells[5].Tag)]);
            if (editForm.ShowDialog() == DialogResult.OK)
            {
                UpdateInverterView();
            }
        }

        private void DgrSelectMouseMove(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTest = dgrSelect.HitTest(e.X, e.Y);
            this.Cursor = Cursors.Default;
            // The hand cursor is shown anywhere in column 5, including its header.
            if (hitTest.ColumnIndex == 5)
            {
                this.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// shows the selected system or inverter
        /// </summary>
        private void UtrWechselrichterAfterSelect(object sender, SelectEventArgs e)
        {
            // Selection events can arrive with nothing selected; the panels are then left
            // unchanged.
            if (utrWechselrichter.SelectedNodes.Count == 0)
            {
                return;
            }
            bool isSystemNode = utrWechselrichter.SelectedNodes[0].Level == 0;
            pnlSystem.Visible = isSystemNode;
            pnlInverter.Visible = !isSystemNode;
            if (isSystemNode)
            {
                // A root node selects its system and makes that system's first inverter the
                // current one, so each system needs at least one child node.
                uTreeSelectedNode = (int)utrWechselrichter.SelectedNodes[0].Tag;
                utrWechselrichterActNodeIndex = -1;
                InverterWiringController.GetInstance().SetSelectedIndex(uTreeSelectedNode);
                inverterEditor.SetCurrentWr((WrObj)utrWechselrichter.SelectedNodes[0].Nodes[0].Tag);
                ShowSystemInfo();
            }
            else
            {
                // An inverter node takes its system index from the parent's Tag and its own
                // position for later selection restores.
                uTreeSelectedNode = (int)utrWechselrichter.SelectedNodes[0].Parent.Tag;
                utrWechselrichterActNodeIndex = utrWechselrichter.SelectedNodes[0].Index;
                InverterWiringController.GetInstance().SetSelectedIndex(uTreeSelectedNode);
                inverterEditor.SetCurrentWr((WrObj)utrWechselrichter.SelectedNodes[0].Tag);
                RefreshInverterSelection();
            }
            // Button states depend on the node kind, so they are set after the current system has
            // been switched.
            EnableInverterButtons(isSystemNode);
        }

        private void UtrWechselrichterBeforeCellExitEditMode(object sender, BeforeCellExitEditModeEventArgs e)
        {
            // Nothing was typed, so the edit is left as the tree handles it by default.
            if (changedCellValue == null)
            {
                return;
            }
            // TrySetFrequency decides whether the typed count is kept; the stored value is then
            // cleared so the next edit starts fresh.
            e.ApplyChanges = inverterEditor.TrySetFrequency(changedCellValue);
            UpdateStatus();
            changedCellValue = null;
        }

        private void UtrWechselrichterCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            changedCellValue = e.CurrentValue;
        }

        private void UtrWechselrichterMouseDown(object sender, MouseEventArgs e)
        {
            contextMenuAllowed = utrWechselrichter.SelectedNodes.Count != 0;
        }

        private void LblFilterClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Destruktor
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        //*******************************************************************************************************
        //Teil III: Ende
        #region Parallelbetrieb
        /// <summary>
        /// zeigt die Auswahl des Parallelbetriebs an
        /// </summary>
        /// <param name="b"></param>
        private void EnableMppOptions(bool b)
        {
            cboParallel.Visible = b;
            lblParallel.Visible = b;
            // Without parallel operation the option row shrinks to 5 pixels instead of 30.
            if (!b)
            {
                tlpInverter.RowStyles[1].Height = 5f;
            }
            else
            {
                int mppCount = inverterEditor.GetCurrentWr().Inverter.NumberOfMpPs;
                int areaCount = inverterEditor.GetCurrentWr().ConnectedModulAreaIDs.Count;
                // The configurator is assigned before the combo's data source and index are set,
                // so a ValueChanged raised by those assignments finds it ready in
                // CboParallelValueChanged.
                parallelConfigurator = new ParallelConfigurator(mppCount, areaCount, inverterEditor.GetCurrentWr().Inverter.ParallelMode);
                cboParallel.DataSource = parallelConfigurator.GetEntryTexts();
                // The initial entry is derived from the inverter's current MPP trackers, so the
                // combo shows the mode already in use.
                cboParallel.SelectedIndex = parallelConfigurator.BuildEntryFromMpps(inverterEditor.GetCurrentWr());
                cboParallel.Text = parallelConfigurator.GetEntryTexts()[cboParallel.SelectedIndex];
                tlpInverter.RowStyles[1].Height = 30f;
            }
        }

        /// <summary>
        /// übernimmt den gewählten Parallelbetrieb
        /// </summary>
        private void CboParallelValueChanged(object sender, EventArgs e)
        {
            int index = cboParallel.SelectedIndex;
            // ApplyEntry returns true only when it changed the inverter; only then are the panel
            // refreshed and the errors resent.
            if (parallelConfigurator.ApplyEntry(inverterEditor.GetCurrentWr(), index))
            {
                RefreshInverterSelection();
                FehlerController.Instance.SendErrors();
            }
        }
        #endregion
        //*******************************************************************************************************

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInverters));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraTreeColumnSet ultraTreeColumnSet1 = new UltraTreeColumnSet();
            UltraTreeNodeColumn ultraTreeNodeColumn1 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraTreeNodeColumn ultraTreeNodeColumn2 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            UltraTreeNodeColumn ultraTreeNodeColumn3 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            UltraTreeColumnSet ultraTreeColumnSet2 = new UltraTreeColumnSet();
            UltraTreeNodeColumn ultraTreeNodeColumn4 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            UltraTreeNodeColumn ultraTreeNodeColumn5 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            UltraTreeNodeColumn ultraTreeNodeColumn6 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            UltraTreeColumnSet ultraTreeColumnSet3 = new UltraTreeColumnSet();
            UltraTreeNodeColumn ultraTreeNodeColumn7 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            UltraTreeColumnSet ultraTreeColumnSet4 = new UltraTreeColumnSet();
            UltraTreeNode ultraTreeNode1 = new UltraTreeNode();
            UltraTreeNode ultraTreeNode2 = new UltraTreeNode();
            Override override1 = new Override();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.splitContainer1 = new SplitContainer();
            this.utrWechselrichter = new UltraTree();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparatorContextMenu = new ToolStripSeparator();
            this.compsizeToolStripMenuItem = new ToolStripMenuItem();
            this.effKorrToolStripMenuItem = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.pnlTreeSpacer = new Panel();
            this.toolStrip2 = new ToolStrip();
            this.tsbAdd = new ToolStripButton();
            this.tsbCopy = new ToolStripButton();
            this.tsbDelete = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.cbFilterCompany = new ToolStripButton();
            this.cbFilterEfficiency = new ToolStripButton();
            this.pnlSystem = new Panel();
            this.uGrpAusgabe = new UltraGroupBox();
            this.lblGesAnzahl = new Label();
            this.pnlBereich = new Panel();
            this.lblAnlagenWR = new Label();
            this.lblDesignRange = new Label();
            this.lblDieVerschaltungInDiesemBereich = new Label();
            this.lblCaption1 = new Label();
            this.lblCaption2 = new Label();
            this.pnlAnlagenwr = new Panel();
            this.lblAnlagenwrAnz = new Label();
            this.lblWarningDetails = new Label();
            this.tlpVerschaltung = new TableLayoutPanel();
            this.lblVerschaltung = new Label();
            this.btnVerschaltung = new Button();
            this.pnlInverter = new Panel();
            this.tlpInverter = new TableLayoutPanel();
            this.pnlActWR = new Panel();
            this.lblActWRData = new Label();
            this.lblActWRTyp = new Label();
            this.btnChangeInverter = new Button();
            this.lblParallel = new Label();
            this.dgrSelect = new DataGridView();
            this.colMppTracker = new DataGridViewTextBoxColumn();
            this.uGrpStrings = new UltraGroupBox();
            this.lnkRandbedingungen = new LinkLabel();
            this.pbxUeberpruefung = new PictureBox();
            this.pnlStrings = new Panel();
            this.lblStringsTitle = new Label();
            this.cboParallel = new UltraComboEditor();
            this.lblWechselrichter = new Label();
            this.pbxInvInfo = new PictureBox();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.btnNew = new ToolStripButton();
            this.btnCopy = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.btnUnused = new ToolStripButton();
            this.toolTip = new ToolTip(this.components);
            this.tlpMain = new TableLayoutPanel();
            this.uGrpSizingBestWr = new UltraGroupBox();
            this.lblFilter = new Label();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.utrWechselrichter)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.pnlSystem.SuspendLayout();
            ((ISupportInitialize)(this.uGrpAusgabe)).BeginInit();
            this.uGrpAusgabe.SuspendLayout();
            this.pnlBereich.SuspendLayout();
            this.pnlAnlagenwr.SuspendLayout();
            this.tlpVerschaltung.SuspendLayout();
            this.pnlInverter.SuspendLayout();
            this.tlpInverter.SuspendLayout();
            this.pnlActWR.SuspendLayout();
            ((ISupportInitialize)(this.dgrSelect)).BeginInit();
            ((ISupportInitialize)(this.uGrpStrings)).BeginInit();
            this.uGrpStrings.SuspendLayout();
            ((ISupportInitialize)(this.pbxUeberpruefung)).BeginInit();
            ((ISupportInitialize)(this.cboParallel)).BeginInit();
            ((ISupportInitialize)(this.pbxInvInfo)).BeginInit();
            this.tlpMain.SuspendLayout();
            ((ISupportInitialize)(this.uGrpSizingBestWr)).BeginInit();
            this.uGrpSizingBestWr.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = SystemColors.Control;
            resources.ApplyResources(this.splitContainer1, StringTable.StringTable.GetString2(283532));
            this.splitContainer1.Name = StringTable.StringTable.GetString2(283566);
            this.splitContainer1.Panel1.BackColor = Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.utrWechselrichter);
            this.splitContainer1.Panel1.Controls.Add(this.pnlTreeSpacer);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
            resources.ApplyResources(this.splitContainer1.Panel2, StringTable.StringTable.GetString2(283600));
            this.splitContainer1.Panel2.BackColor = Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.pnlSystem);
            this.splitContainer1.Panel2.Controls.Add(this.pnlInverter);
            // 
            // utrWechselrichter
            // 
            appearance1.ForeColor = Color.Black;
            resources.ApplyResources(appearance1.FontData, StringTable.StringTable.GetString2(283648));
            resources.ApplyResources(appearance1, StringTable.StringTable.GetString2(283692));
            appearance1.ForceApplyResources = StringTable.StringTable.GetString2(283718);
            this.utrWechselrichter.Appearance = appearance1;
            this.utrWechselrichter.BorderStyle = UIElementBorderStyle.None;
            this.utrWechselrichter.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.utrWechselrichter.ColumnSettings.AllowSorting = DefaultableBoolean.False;
            this.utrWechselrichter.ColumnSettings.BorderStyleCell = UIElementBorderStyle.Rounded4Thick;
            this.utrWechselrichter.ColumnSettings.BorderStyleColumnHeader = UIElementBorderStyle.None;
            appearance2.BackColor = Color.White;
            appearance2.BackColor2 = Color.White;
            appearance2.BorderColor = Color.White;
            appearance2.BorderColor2 = Color.White;
            appearance2.BorderColor3DBase = Color.White;
            appearance2.ForeColor = Color.White;
            resources.ApplyResources(appearance2.FontData, StringTable.StringTable.GetString2(283740));
            resources.ApplyResources(appearance2, StringTable.StringTable.GetString2(283784));
            appearance2.ForceApplyResources = StringTable.StringTable.GetString2(283810);
            this.utrWechselrichter.ColumnSettings.ColumnHeaderAppearance = appearance2;
            ultraTreeColumnSet1.AllowCellSizing = LayoutSizing.Free;
            ultraTreeColumnSet1.ColumnAutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
            appearance3.BackColor = Color.Transparent;
            resources.ApplyResources(appearance3.FontData, StringTable.StringTable.GetString2(283832));
            resources.ApplyResources(appearance3, StringTable.StringTable.GetString2(283878));
            appearance3.ForceApplyResources = StringTable.StringTable.GetString2(283906);
            ultraTreeNodeColumn1.ActiveCellAppearance = appearance3;
            ultraTreeNodeColumn1.AllowCellEdit = AllowCellEdit.Full;
            ultraTreeNodeColumn1.AllowSorting = DefaultableBoolean.False;
            ultraTreeNodeColumn1.AutoSizeMode = ColumnAutoSizeMode.None;
            ultraTreeNodeColumn1.CanShowExpansionIndicator = DefaultableBoolean.False;
            appearance4.BorderColor = Color.DarkGray;
            appearance4.Cursor = Cursors.IBeam;
            resources.ApplyResources(appearance4.FontData, StringTable.StringTable.GetString2(283928));
            resources.ApplyResources(appearance4, StringTable.StringTable.GetString2(283974));
            appearance4.ForceApplyResources = StringTable.StringTable.GetString2(284002);
            ultraTreeNodeColumn1.CellAppearance = appearance4;
            ultraTreeNodeColumn1.Key = StringTable.StringTable.GetString2(284024);
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new Size(30, 0);
            appearance5.BackColor = Color.Transparent;
            resources.ApplyResources(appearance5.FontData, StringTable.StringTable.GetString2(284044));
            resources.ApplyResources(appearance5, StringTable.StringTable.GetString2(284090));
            appearance5.ForceApplyResources = StringTable.StringTable.GetString2(284118);
            ultraTreeNodeColumn2.ActiveCellAppearance = appearance5;
            ultraTreeNodeColumn2.AllowCellEdit = AllowCellEdit.Disabled;
            ultraTreeNodeColumn2.AllowSorting = DefaultableBoolean.False;
            appearance6.BorderColor = Color.Transparent;
            resources.ApplyResources(appearance6.FontData, StringTable.StringTable.GetString2(284140));
            resources.ApplyResources(appearance6, StringTable.StringTable.GetString2(284186));
            appearance6.ForceApplyResources = StringTable.StringTable.GetString2(284214);
            ultraTreeNodeColumn2.CellAppearance = appearance6;
            ultraTreeNodeColumn2.Key = StringTable.StringTable.GetString2(284236);
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new Size(20, 0);
            appearance7.BackColor = Color.Transparent;
            resources.ApplyResources(appearance7.FontData, StringTable.StringTable.GetString2(284256));
            resources.ApplyResources(appearance7, StringTable.StringTable.GetString2(284302));
            appearance7.ForceApplyResources = StringTable.StringTable.GetString2(284330);
            ultraTreeNodeColumn3.ActiveCellAppearance = appearance7;
            ultraTreeNodeColumn3.AllowCellEdit = AllowCellEdit.Disabled;
            ultraTreeNodeColumn3.AllowSorting = DefaultableBoolean.False;
            ultraTreeNodeColumn3.AutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
            ultraTreeNodeColumn3.CanShowExpansionIndicator = DefaultableBoolean.True;
            appearance8.BorderColor = Color.Transparent;
            appearance8.Cursor = Cursors.Arrow;
            resources.ApplyResources(appearance8.FontData, StringTable.StringTable.GetString2(284352));
            resources.ApplyResources(appearance8, StringTable.StringTable.GetString2(284398));
            appearance8.ForceApplyResources = StringTable.StringTable.GetString2(284426);
            ultraTreeNodeColumn3.CellAppearance = appearance8;
            ultraTreeNodeColumn3.Key = StringTable.StringTable.GetString2(284448);
            ultraTreeNodeColumn3.LayoutInfo.AllowCellSizing = LayoutSizing.Free;
            ultraTreeNodeColumn3.LayoutInfo.AllowLabelSizing = LayoutSizing.Free;
            ultraTreeNodeColumn3.LayoutInfo.MinimumCellSize = new Size(95, 0);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet1.Key = StringTable.StringTable.GetString2(284460);
            ultraTreeColumnSet2.ColumnAutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
            ultraTreeNodeColumn4.AllowCellEdit = AllowCellEdit.Disabled;
            ultraTreeNodeColumn4.AllowSorting = DefaultableBoolean.False;
            ultraTreeNodeColumn4.AutoSizeMode = ColumnAutoSizeMode.None;
            ultraTreeNodeColumn4.CanShowExpansionIndicator = DefaultableBoolean.False;
            appearance9.BorderColor = Color.Transparent;
            resources.ApplyResources(appearance9.FontData, StringTable.StringTable.GetString2(284508));
            resources.ApplyResources(appearance9, StringTable.StringTable.GetString2(284554));
            appearance9.ForceApplyResources = StringTable.StringTable.GetString2(284582);
            ultraTreeNodeColumn4.CellAppearance = appearance9;
            ultraTreeNodeColumn4.Key = StringTable.StringTable.GetString2(284604);
            ultraTreeNodeColumn4.LayoutInfo.PreferredCellSize = new Size(20, 0);
            ultraTreeNodeColumn5.AllowCellEdit = AllowCellEdit.Disabled;
            ultraTreeNodeColumn5.AllowSorting = DefaultableBoolean.False;
            appearance10.BorderColor = Color.Transparent;
            resources.ApplyResources(appearance10.FontData, StringTable.StringTable.GetString2(284624));
            resources.ApplyResources(appearance10, StringTable.StringTable.GetString2(284670));
            appearance10.ForceApplyResources = StringTable.StringTable.GetString2(284698);
            ultraTreeNodeColumn5.CellAppearance = appearance10;
            ultraTreeNodeColumn5.Key = StringTable.StringTable.GetString2(284720);
            ultraTreeNodeColumn5.LayoutInfo.PreferredCellSize = new Size(20, 0);
            ultraTreeNodeColumn6.AllowCellEdit = AllowCellEdit.Disabled;
            ultraTreeNodeColumn6.AllowSorting = DefaultableBoolean.False;
            ultraTreeNodeColumn6.AutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
            ultraTreeNodeColumn6.CanShowExpansionIndicator = DefaultableBoolean.True;
            appearance11.BorderColor = Color.Transparent;
            resources.ApplyResources(appearance11.FontData, StringTable.StringTable.GetString2(284740));
            resources.ApplyResources(appearance11, StringTable.StringTable.GetString2(284786));
            appearance11.ForceApplyResources = StringTable.StringTable.GetString2(284814);
            ultraTreeNodeColumn6.CellAppearance = appearance11;
            ultraTreeNodeColumn6.Key = StringTable.StringTable.GetString2(284836);
            ultraTreeNodeColumn6.LayoutInfo.PreferredCellSize = new Size(95, 0);
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn4);
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn5);
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn6);
            ultraTreeColumnSet2.Key = StringTable.StringTable.GetString2(284856);
            ultraTreeColumnSet3.ColumnAutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
            appearance12.BackColor = Color.Transparent;
            resources.ApplyResources(appearance12.FontData, StringTable.StringTable.GetString2(284878));
            resources.ApplyResources(appearance12, StringTable.StringTable.GetString2(284924));
            appearance12.ForceApplyResources = StringTable.StringTable.GetString2(284952);
            ultraTreeNodeColumn7.ActiveCellAppearance = appearance12;
            ultraTreeNodeColumn7.AllowCellEdit = AllowCellEdit.Disabled;
            appearance13.BorderColor = Color.Transparent;
            resources.ApplyResources(appearance13.FontData, StringTable.StringTable.GetString2(284974));
            resources.ApplyResources(appearance13, StringTable.StringTable.GetString2(285020));
            appearance13.ForceApplyResources = StringTable.StringTable.GetString2(285048);
            ultraTreeNodeColumn7.CellAppearance = appearance13;
            ultraTreeNodeColumn7.Key = StringTable.StringTable.GetString2(285070);
            ultraTreeColumnSet3.Columns.Add(ultraTreeNodeColumn7);
            ultraTreeColumnSet3.Key = StringTable.StringTable.GetString2(285090);
            this.utrWechselrichter.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.utrWechselrichter.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet2);
            this.utrWechselrichter.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet3);
            this.utrWechselrichter.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.utrWechselrichter.ColumnSettings.LabelPosition = NodeLayoutLabelPosition.None;
            ultraTreeColumnSet4.BorderStyleCell = UIElementBorderStyle.None;
            ultraTreeColumnSet4.BorderStyleColumnHeader = UIElementBorderStyle.None;
            ultraTreeColumnSet4.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            ultraTreeColumnSet4.ShowSortIndicators = DefaultableBoolean.False;
            this.utrWechselrichter.ColumnSettings.RootColumnSet = ultraTreeColumnSet4;
            this.utrWechselrichter.ColumnSettings.ShowBandNodes = ShowBandNodes.Never;
            this.utrWechselrichter.ColumnSettings.ShowSortIndicators = DefaultableBoolean.False;
            this.utrWechselrichter.ContextMenuStrip = this.contextMenu;
            resources.ApplyResources(this.utrWechselrichter, StringTable.StringTable.GetString2(285118));
            this.utrWechselrichter.FullRowSelect = true;
            this.utrWechselrichter.HideSelection = false;
            this.utrWechselrichter.ImageList = this.imageList1;
            this.utrWechselrichter.ImageTransparentColor = Color.Transparent;
            this.utrWechselrichter.Name = StringTable.StringTable.GetString2(285142);
            this.utrWechselrichter.NodeConnectorColor = SystemColors.ControlDark;
            this.utrWechselrichter.NodeConnectorStyle = NodeConnectorStyle.Dotted;
            ultraTreeNode1.AllowCellEdit = AllowCellEdit.Disabled;
            ultraTreeNode1.LeftImages.Add(StringTable.StringTable.GetString2(285166));
            resources.ApplyResources(ultraTreeNode1, StringTable.StringTable.GetString2(285206));
            ultraTreeNode1.ForceApplyResources = "";
            ultraTreeNode2.LeftImages.Add(StringTable.StringTable.GetString2(285238));
            resources.ApplyResources(ultraTreeNode2, StringTable.StringTable.GetString2(285278));
            ultraTreeNode2.ForceApplyResources = "";
            this.utrWechselrichter.Nodes.AddRange(new UltraTreeNode[] {
                ultraTreeNode1,
                ultraTreeNode2});
            appearance14.ForeColor = Color.Black;
            resources.ApplyResources(appearance14.FontData, StringTable.StringTable.GetString2(285310));
            resources.ApplyResources(appearance14, StringTable.StringTable.GetString2(285356));
            appearance14.ForceApplyResources = StringTable.StringTable.GetString2(285384);
            override1.ActiveNodeAppearance = appearance14;
            appearance15.ForeColor = Color.Black;
            resources.ApplyResources(appearance15.FontData, StringTable.StringTable.GetString2(285406));
            resources.ApplyResources(appearance15, StringTable.StringTable.GetString2(285452));
            appearance15.ForceApplyResources = StringTable.StringTable.GetString2(285480);
            override1.SelectedNodeAppearance = appearance15;
            this.utrWechselrichter.Override = override1;
            this.utrWechselrichter.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.Extended;
            this.utrWechselrichter.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
            this.utrWechselrichter.AfterSelect += new AfterNodeSelectEventHandler(this.UtrWechselrichterAfterSelect);
            this.utrWechselrichter.BeforeCellExitEditMode += new BeforeCellExitEditModeEventHandler(this.UtrWechselrichterBeforeCellExitEditMode);
            this.utrWechselrichter.CellValueChanged += new CellValueChangedEventHandler(this.UtrWechselrichterCellValueChanged);
            this.utrWechselrichter.MouseDown += new MouseEventHandler(this.UtrWechselrichterMouseDown);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new ToolStripItem[] {
                this.addToolStripMenuItem,
                this.copyToolStripMenuItem,
                this.deleteToolStripMenuItem,
                this.toolStripSeparatorContextMenu,
                this.compsizeToolStripMenuItem,
                this.effKorrToolStripMenuItem});
            this.contextMenu.Name = StringTable.StringTable.GetString2(285502);
            resources.ApplyResources(this.contextMenu, StringTable.StringTable.GetString2(285540));
            this.contextMenu.Opening += new CancelEventHandler(this.ContextMenuOpening);
            // 
            // addToolStripMenuItem
            // 
            resources.ApplyResources(this.addToolStripMenuItem, StringTable.StringTable.GetString2(285578));
            this.addToolStripMenuItem.Name = StringTable.StringTable.GetString2(285622);
            this.addToolStripMenuItem.Click += new EventHandler(this.NewToolStripMenuItemClick);
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, StringTable.StringTable.GetString2(285666));
            this.copyToolStripMenuItem.Name = StringTable.StringTable.GetString2(285720);
            this.copyToolStripMenuItem.Click += new EventHandler(this.CloneToolStripMenuItemClick);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = Images.loeschen;
            this.deleteToolStripMenuItem.Name = StringTable.StringTable.GetString2(285774);
            resources.ApplyResources(this.deleteToolStripMenuItem, StringTable.StringTable.GetString2(285826));
            this.deleteToolStripMenuItem.Click += new EventHandler(this.DeleteToolStripMenuItemClick);
            // 
            // toolStripSeparatorContextMenu
            // 
            this.toolStripSeparatorContextMenu.Name = StringTable.StringTable.GetString2(285878);
            resources.ApplyResources(this.toolStripSeparatorContextMenu, StringTable.StringTable.GetString2(285906));
            // 
            // compsizeToolStripMenuItem
            // 
            this.compsizeToolStripMenuItem.Name = StringTable.StringTable.GetString2(285934);
            resources.ApplyResources(this.compsizeToolStripMenuItem, StringTable.StringTable.GetString2(286036));
            this.compsizeToolStripMenuItem.Click += new EventHandler(this.AddToolStripMenuItemClick);
            // 
            // effKorrToolStripMenuItem
            // 
            this.effKorrToolStripMenuItem.Name = StringTable.StringTable.GetString2(286138);
            resources.ApplyResources(this.effKorrToolStripMenuItem, StringTable.StringTable.GetString2(286238));
            this.effKorrToolStripMenuItem.Click += new EventHandler(this.RemoveSystemToolStripMenuItemClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject(StringTable.StringTable.GetString2(286338))));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, StringTable.StringTable.GetString2(286386));
            // 
            // pnlTreeSpacer
            // 
            resources.ApplyResources(this.pnlTreeSpacer, StringTable.StringTable.GetString2(286426));
            this.pnlTreeSpacer.Name = StringTable.StringTable.GetString2(286442);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = Color.White;
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
                this.tsbAdd,
                this.tsbCopy,
                this.tsbDelete,
                this.toolStripSeparator3,
                this.cbFilterCompany,
                this.cbFilterEfficiency});
            this.toolStrip2.LayoutStyle = ToolStripLayoutStyle.Flow;
            resources.ApplyResources(this.toolStrip2, StringTable.StringTable.GetString2(286458));
            this.toolStrip2.Name = StringTable.StringTable.GetString2(286482);
            this.toolStrip2.RenderMode = ToolStripRenderMode.System;
            // 
            // tsbAdd
            // 
            this.tsbAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbAdd.Image = Images.neu;
            resources.ApplyResources(this.tsbAdd, StringTable.StringTable.GetString2(286506));
            this.tsbAdd.Name = StringTable.StringTable.GetString2(286542);
            this.tsbAdd.Click += new EventHandler(this.NewToolStripMenuItemClick);
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbCopy.Image = Images.kopieren;
            resources.ApplyResources(this.tsbCopy, StringTable.StringTable.GetString2(286578));
            this.tsbCopy.Name = StringTable.StringTable.GetString2(286614);
            this.tsbCopy.Click += new EventHandler(this.CloneToolStripMenuItemClick);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = Images.loeschen;
            resources.ApplyResources(this.tsbDelete, StringTable.StringTable.GetString2(286650));
            this.tsbDelete.Name = StringTable.StringTable.GetString2(286686);
            this.tsbDelete.Click += new EventHandler(this.DeleteToolStripMenuItemClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = StringTable.StringTable.GetString2(286722);
            resources.ApplyResources(this.toolStripSeparator3, StringTable.StringTable.GetString2(286750));
            // 
            // cbFilterCompany
            // 
            this.cbFilterCompany.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.cbFilterCompany.Image = Images.anlage_hinzufuegen;
            resources.ApplyResources(this.cbFilterCompany, StringTable.StringTable.GetString2(286778));
            this.cbFilterCompany.Name = StringTable.StringTable.GetString2(286818);
            this.cbFilterCompany.Click += new EventHandler(this.AddToolStripMenuItemClick);
            // 
            // cbFilterEfficiency
            // 
            this.cbFilterEfficiency.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.cbFilterEfficiency.Image = Images.anlage_entfernen;
            resources.ApplyResources(this.cbFilterEfficiency, StringTable.StringTable.GetString2(286858));
            this.cbFilterEfficiency.Name = StringTable.StringTable.GetString2(286904);
            this.cbFilterEfficiency.Click += new EventHandler(this.RemoveSystemToolStripMenuItemClick);
            // 
            // pnlSystem
            // 
            this.pnlSystem.Controls.Add(this.uGrpAusgabe);
            this.pnlSystem.Controls.Add(this.tlpVerschaltung);
            resources.ApplyResources(this.pnlSystem, StringTable.StringTable.GetString2(286950));
            this.pnlSystem.Name = StringTable.StringTable.GetString2(286984);
            // 
            // uGrpAusgabe
            // 
            this.uGrpAusgabe.BorderStyle = GroupBoxBorderStyle.RectangleSolid;
            this.uGrpAusgabe.Controls.Add(this.lblGesAnzahl);
            this.uGrpAusgabe.Controls.Add(this.pnlBereich);
            this.uGrpAusgabe.Controls.Add(this.lblCaption1);
            this.uGrpAusgabe.Controls.Add(this.lblCaption2);
            this.uGrpAusgabe.Controls.Add(this.pnlAnlagenwr);
            resources.ApplyResources(this.uGrpAusgabe, StringTable.StringTable.GetString2(287018));
            this.uGrpAusgabe.Name = StringTable.StringTable.GetString2(287050);
            this.uGrpAusgabe.UseAppStyling = false;
            // 
            // lblGesAnzahl
            // 
            resources.ApplyResources(this.lblGesAnzahl, StringTable.StringTable.GetString2(287082));
            this.lblGesAnzahl.Name = StringTable.StringTable.GetString2(287106);
            // 
            // pnlBereich
            // 
            this.pnlBereich.Controls.Add(this.lblAnlagenWR);
            this.pnlBereich.Controls.Add(this.lblDesignRange);
            this.pnlBereich.Controls.Add(this.lblDieVerschaltungInDiesemBereich);
            resources.ApplyResources(this.pnlBereich, StringTable.StringTable.GetString2(287130));
            this.pnlBereich.Name = StringTable.StringTable.GetString2(287146);
            // 
            // lblAnlagenWR
            // 
            resources.ApplyResources(this.lblAnlagenWR, StringTable.StringTable.GetString2(287162));
            this.lblAnlagenWR.Name = StringTable.StringTable.GetString2(287184);
            // 
            // lblDesignRange
            // 
            resources.ApplyResources(this.lblDesignRange, StringTable.StringTable.GetString2(287206));
            this.lblDesignRange.Name = StringTable.StringTable.GetString2(287246);
            // 
            // lblDieVerschaltungInDiesemBereich
            // 
            resources.ApplyResources(this.lblDieVerschaltungInDiesemBereich, StringTable.StringTable.GetString2(287286));
            this.lblDieVerschaltungInDiesemBereich.Name = StringTable.StringTable.GetString2(287324);
            // 
            // lblCaption1
            // 
            resources.ApplyResources(this.lblCaption1, StringTable.StringTable.GetString2(287362));
            this.lblCaption1.Name = StringTable.StringTable.GetString2(287382);
            // 
            // lblCaption2
            // 
            resources.ApplyResources(this.lblCaption2, StringTable.StringTable.GetString2(287402));
            this.lblCaption2.Name = StringTable.StringTable.GetString2(287434);
            // 
            // pnlAnlagenwr
            // 
            this.pnlAnlagenwr.Controls.Add(this.lblAnlagenwrAnz);
            this.pnlAnlagenwr.Controls.Add(this.lblWarningDetails);
            resources.ApplyResources(this.pnlAnlagenwr, StringTable.StringTable.GetString2(287466));
            this.pnlAnlagenwr.Name = StringTable.StringTable.GetString2(287482);
            // 
            // lblAnlagenwrAnz
            // 
            resources.ApplyResources(this.lblAnlagenwrAnz, StringTable.StringTable.GetString2(287498));
            this.lblAnlagenwrAnz.Name = StringTable.StringTable.GetString2(287530);
            // 
            // lblWarningDetails
            // 
            resources.ApplyResources(this.lblWarningDetails, StringTable.StringTable.GetString2(287562));
            this.lblWarningDetails.Name = StringTable.StringTable.GetString2(287594);
            // 
            // tlpVerschaltung
            // 
            resources.ApplyResources(this.tlpVerschaltung, StringTable.StringTable.GetString2(287626));
            this.tlpVerschaltung.Controls.Add(this.lblVerschaltung, 1, 1);
            this.tlpVerschaltung.Controls.Add(this.btnVerschaltung, 2, 1);
            this.tlpVerschaltung.Name = StringTable.StringTable.GetString2(287664);
            // 
            // lblVerschaltung
            // 
            resources.ApplyResources(this.lblVerschaltung, StringTable.StringTable.GetString2(287702));
            this.lblVerschaltung.Name = StringTable.StringTable.GetString2(287726);
            // 
            // btnVerschaltung
            // 
            resources.ApplyResources(this.btnVerschaltung, StringTable.StringTable.GetString2(287750));
            this.btnVerschaltung.Image = Images.modulverschaltung;
            this.btnVerschaltung.Name = StringTable.StringTable.GetString2(287780);
            this.btnVerschaltung.UseVisualStyleBackColor = true;
            this.btnVerschaltung.Click += new EventHandler(this.ButtonVerschaltungenClick);
            // 
            // pnlInverter
            // 
            resources.ApplyResources(this.pnlInverter, StringTable.StringTable.GetString2(287810));
            this.pnlInverter.Controls.Add(this.tlpInverter);
            this.pnlInverter.Name = StringTable.StringTable.GetString2(287836);
            // 
            // tlpInverter
            // 
            resources.ApplyResources(this.tlpInverter, StringTable.StringTable.GetString2(287862));
            this.tlpInverter.Controls.Add(this.pnlActWR, 3, 0);
            this.tlpInverter.Controls.Add(this.btnChangeInverter, 4, 0);
            this.tlpInverter.Controls.Add(this.lblParallel, 1, 1);
            this.tlpInverter.Controls.Add(this.dgrSelect, 1, 2);
            this.tlpInverter.Controls.Add(this.uGrpStrings, 1, 4);
            this.tlpInverter.Controls.Add(this.cboParallel, 3, 1);
            this.tlpInverter.Controls.Add(this.lblWechselrichter, 1, 0);
            this.tlpInverter.Controls.Add(this.pbxInvInfo, 2, 0);
            this.tlpInverter.Name = StringTable.StringTable.GetString2(287900);
            // 
            // pnlActWR
            // 
            this.pnlActWR.Controls.Add(this.lblActWRData);
            this.pnlActWR.Controls.Add(this.lblActWRTyp);
            resources.ApplyResources(this.pnlActWR, StringTable.StringTable.GetString2(287938));
            this.pnlActWR.Name = StringTable.StringTable.GetString2(287954);
            // 
            // lblActWRData
            // 
            resources.ApplyResources(this.lblActWRData, StringTable.StringTable.GetString2(287970));
            this.lblActWRData.Name = StringTable.StringTable.GetString2(287996);
            // 
            // lblActWRTyp
            // 
            resources.ApplyResources(this.lblActWRTyp, StringTable.StringTable.GetString2(288022));
            this.lblActWRTyp.AutoEllipsis = true;
            this.lblActWRTyp.Name = StringTable.StringTable.GetString2(288038);
            // 
            // btnChangeInverter
            // 
            resources.ApplyResources(this.btnChangeInverter, StringTable.StringTable.GetString2(288054));
            this.btnChangeInverter.ImageList = this.imageList1;
            this.btnChangeInverter.Name = StringTable.StringTable.GetString2(288092);
            this.btnChangeInverter.UseVisualStyleBackColor = true;
            this.btnChangeInverter.Click += new EventHandler(this.ChangeToolStripMenuItemClick);
            // 
            // lblParallel
            // 
            resources.ApplyResources(this.lblParallel, StringTable.StringTable.GetString2(288130));
            this.tlpInverter.SetColumnSpan(this.lblParallel, 2);
            this.lblParallel.Name = StringTable.StringTable.GetString2(288160);
            // 
            // dgrSelect
            // 
            this.dgrSelect.AllowUserToAddRows = false;
            this.dgrSelect.AllowUserToDeleteRows = false;
            this.dgrSelect.AllowUserToResizeColumns = false;
            this.dgrSelect.AllowUserToResizeRows = false;
            this.dgrSelect.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrSelect.Columns.AddRange(new DataGridViewColumn[] {
                this.colMppTracker});
            this.tlpInverter.SetColumnSpan(this.dgrSelect, 5);
            resources.ApplyResources(this.dgrSelect, StringTable.StringTable.GetString2(288190));
            this.dgrSelect.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgrSelect.Name = StringTable.StringTable.GetString2(288224);
            this.dgrSelect.RowHeadersVisible = false;
            this.dgrSelect.RowTemplate.Height = 31;
            this.dgrSelect.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.DgrSelectEditingControlShowing);
            this.dgrSelect.MouseClick += new MouseEventHandler(this.DgrSelectMouseClick);
            this.dgrSelect.MouseMove += new MouseEventHandler(this.DgrSelectMouseMove);
            // 
            // colMppTracker
            // 
            resources.ApplyResources(this.colMppTracker, StringTable.StringTable.GetString2(288258));
            this.colMppTracker.Name = StringTable.StringTable.GetString2(288270);
            // 
            // uGrpStrings
            // 
            this.tlpInverter.SetColumnSpan(this.uGrpStrings, 5);
            this.uGrpStrings.Controls.Add(this.lnkRandbedingungen);
            this.uGrpStrings.Controls.Add(this.pbxUeberpruefung);
            this.uGrpStrings.Controls.Add(this.pnlStrings);
            this.uGrpStrings.Controls.Add(this.lblStringsTitle);
            resources.ApplyResources(this.uGrpStrings, StringTable.StringTable.GetString2(288282));
            this.uGrpStrings.Name = StringTable.StringTable.GetString2(288314);
            this.tlpInverter.SetRowSpan(this.uGrpStrings, 3);
            // 
            // lnkRandbedingungen
            // 
            resources.ApplyResources(this.lnkRandbedingungen, StringTable.StringTable.GetString2(288346));
            this.lnkRandbedingungen.Name = StringTable.StringTable.GetString2(288370);
            this.lnkRandbedingungen.TabStop = true;
            this.lnkRandbedingungen.Click += new EventHandler(this.SecureTracking);
            // 
            // pbxUeberpruefung
            // 
            this.pbxUeberpruefung.Cursor = Cursors.Hand;
            this.pbxUeberpruefung.Image = Images.meldungen_info;
            resources.ApplyResources(this.pbxUeberpruefung, StringTable.StringTable.GetString2(288394));
            this.pbxUeberpruefung.Name = StringTable.StringTable.GetString2(288420);
            this.pbxUeberpruefung.TabStop = false;
            this.pbxUeberpruefung.Click += new EventHandler(this.UeberprLabelClick);
            // 
            // pnlStrings
            // 
            resources.ApplyResources(this.pnlStrings, StringTable.StringTable.GetString2(288446));
            this.pnlStrings.Name = StringTable.StringTable.GetString2(288462);
            // 
            // lblStringsTitle
            // 
            resources.ApplyResources(this.lblStringsTitle, StringTable.StringTable.GetString2(288478));
            this.lblStringsTitle.Name = StringTable.StringTable.GetString2(288494);
            // 
            // cboParallel
            // 
            this.cboParallel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.cboParallel, StringTable.StringTable.GetString2(288510));
            this.cboParallel.Name = StringTable.StringTable.GetString2(288550);
            this.cboParallel.ValueChanged += new EventHandler(this.CboParallelValueChanged);
            // 
            // lblWechselrichter
            // 
            resources.ApplyResources(this.lblWechselrichter, StringTable.StringTable.GetString2(288590));
            this.lblWechselrichter.Name = StringTable.StringTable.GetString2(288606);
            // 
            // pbxInvInfo
            // 
            resources.ApplyResources(this.pbxInvInfo, StringTable.StringTable.GetString2(288622));
            this.pbxInvInfo.Cursor = Cursors.Hand;
            this.pbxInvInfo.Image = Images.meldungen_info;
            this.pbxInvInfo.Name = StringTable.StringTable.GetString2(288648);
            this.pbxInvInfo.TabStop = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.StringTable.GetString2(288674);
            resources.ApplyResources(this.toolStripSeparator1, StringTable.StringTable.GetString2(288716));
            // 
            // btnNew
            // 
            this.btnNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnNew, StringTable.StringTable.GetString2(288758));
            this.btnNew.Name = StringTable.StringTable.GetString2(288794);
            this.btnNew.Click += new EventHandler(this.NewToolStripMenuItemClick);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnCopy, StringTable.StringTable.GetString2(288830));
            this.btnCopy.Name = StringTable.StringTable.GetString2(288866);
            this.btnCopy.Click += new EventHandler(this.CloneToolStripMenuItemClick);
            // 
            // btnDelete
            // 
            this.btnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnDelete, StringTable.StringTable.GetString2(288902));
            this.btnDelete.Name = StringTable.StringTable.GetString2(288938);
            this.btnDelete.Click += new EventHandler(this.DeleteToolStripMenuItemClick);
            // 
            // btnUnused
            // 
            this.btnUnused.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnUnused, StringTable.StringTable.GetString2(288974));
            this.btnUnused.Name = StringTable.StringTable.GetString2(289010);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, StringTable.StringTable.GetString2(289046));
            this.tlpMain.Controls.Add(this.uGrpSizingBestWr, 1, 1);
            this.tlpMain.Controls.Add(this.lblFilter, 1, 4);
            this.tlpMain.Name = StringTable.StringTable.GetString2(289084);
            // 
            // uGrpSizingBestWr
            // 
            resources.ApplyResources(this.uGrpSizingBestWr, StringTable.StringTable.GetString2(289122));
            this.uGrpSizingBestWr.BorderStyle = GroupBoxBorderStyle.RectangleSolid;
            this.tlpMain.SetColumnSpan(this.uGrpSizingBestWr, 4);
            this.uGrpSizingBestWr.Controls.Add(this.splitContainer1);
            this.uGrpSizingBestWr.Name = StringTable.StringTable.GetString2(289160);
            this.tlpMain.SetRowSpan(this.uGrpSizingBestWr, 3);
            // 
            // lblFilter
            // 
            this.tlpMain.SetColumnSpan(this.lblFilter, 4);
            resources.ApplyResources(this.lblFilter, StringTable.StringTable.GetString2(289198));
            this.lblFilter.Name = StringTable.StringTable.GetString2(289214);
            this.lblFilter.Click += new EventHandler(this.LblFilterClick);
            // 
            // ucInverters
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(289230));
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.HighlightText;
            this.Controls.Add(this.tlpMain);
            this.Name = StringTable.StringTable.GetString2(289244);
            this.Tag = StringTable.StringTable.GetString2(289270);
            this.Leave += new EventHandler(this.PageDeactivate);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.utrWechselrichter)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.pnlSystem.ResumeLayout(false);
            ((ISupportInitialize)(this.uGrpAusgabe)).EndInit();
            this.uGrpAusgabe.ResumeLayout(false);
            this.uGrpAusgabe.PerformLayout();
            this.pnlBereich.ResumeLayout(false);
            this.pnlBereich.PerformLayout();
            this.pnlAnlagenwr.ResumeLayout(false);
            this.pnlAnlagenwr.PerformLayout();
            this.tlpVerschaltung.ResumeLayout(false);
            this.tlpVerschaltung.PerformLayout();
            this.pnlInverter.ResumeLayout(false);
            this.tlpInverter.ResumeLayout(false);
            this.tlpInverter.PerformLayout();
            this.pnlActWR.ResumeLayout(false);
            this.pnlActWR.PerformLayout();
            ((ISupportInitialize)(this.dgrSelect)).EndInit();
            ((ISupportInitialize)(this.uGrpStrings)).EndInit();
            this.uGrpStrings.ResumeLayout(false);
            this.uGrpStrings.PerformLayout();
            ((ISupportInitialize)(this.pbxUeberpruefung)).EndInit();
            ((ISupportInitialize)(this.cboParallel)).EndInit();
            ((ISupportInitialize)(this.pbxInvInfo)).EndInit();
            this.tlpMain.ResumeLayout(false);
            ((ISupportInitialize)(this.uGrpSizingBestWr)).EndInit();
            this.uGrpSizingBestWr.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
