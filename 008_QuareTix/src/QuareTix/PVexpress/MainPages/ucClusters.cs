/*
 * Shows and edits a battery cluster configuration as a three-level tree: one system root, one node
 * per cluster, and under each cluster an inverter row and a battery row. LoadPage must run before
 * anything else, because it stores the model parts, creates the presenter and the two detail
 * controls on the right, and builds the tree. Selecting a node decides which detail control fills
 * the right panel and sets clusterzaehler and treenode, which later edits and refreshes read. A
 * cell edit is held in cellvalue by CellValueChanged and only written to the model when the cell
 * leaves edit mode. The copy and delete buttons change the cluster list, then rebuild the tree and
 * the summary and send the error list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PV;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using QuareTix.PVexpress;
using QuareTix.WorkflowManager;
using System.ComponentModel.Composition;
using QuareTix.PVSOL.Components;
using QuareTix.PVSOL.Configuration;
using QuareTix.Properties;

namespace QuareTix.PVexpress.MainPages
{
    public class ucClusters : Page, IClustersView
    {
        private IClustersPresenter Presenter
        {
            get;
            set;
        }

        /// <summary>
        /// The cluster model that every tree node and detail control reads from and writes to; set
        /// in LoadPage.
        /// </summary>
        private ClusterkonfigurationModel clusterkonfigurationData;
        private ucBatterie ucBatterieClusterBox;
        private ucClusterkonfiguration ucClusterkonfiguration;
        private PvGeneratorModel pvGenerator;
        /// <summary>
        /// Last value reported by CellValueChanged; null means no edit is waiting to be written, so
        /// AfterCellExitEditMode does nothing.
        /// </summary>
        private object cellvalue = null;
        /// <summary>
        /// Index into Clusters of the cluster the current selection belongs to; AfterSelect sets it
        /// to -1 while the root is selected.
        /// </summary>
        private int clusterzaehler = 0;
        /// <summary>
        /// Tag text of the selected inverter or battery row; aendere_AnzahlWR_Batt compares it with
        /// the resource strings to choose which count to change.
        /// </summary>
        private string treenode = null;
        private VerbrauchModel verbrauchData;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.GroupBox groupBoxSummary;
        private System.Windows.Forms.Panel batterieStateBars;
        private Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Copy;
        private System.Windows.Forms.ToolStripButton toolStriButton1;
        private System.Windows.Forms.GroupBox groupBoxClusters;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label labelClusterLeistung;
        private System.Windows.Forms.Label labelClusterLeistungCaption;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSummary;
        private System.Windows.Forms.Label labelAutonomie;
        private System.Windows.Forms.Label labelAutonomieCaption;
        private System.Windows.Forms.Panel panelLeistung;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ucClusters(string anIdentifier, QuareTix.TelriLor.IUpdateStatus obsStatus, QuareTix.Contracts.IFeaturesManager featuresManager)
            : base(anIdentifier, obsStatus, featuresManager)
        {
            // The controls exist only after InitializeComponent, so the colours are applied
            // afterwards.
            InitializeComponent();
            // Colors
            this.splitContainer3.BackColor = ColorsPV.BottomPanelsBordersToolBars;
            this.splitContainer3.Panel1.BackColor = ColorsPV.BackGround;
            this.splitContainer3.Panel2.BackColor = ColorsPV.BackGround;
            this.toolStrip1.BackColor = ColorsPV.BottomPanelsBordersToolBars;
            // Index 0 and 1 are the node column set and the cluster column set, added in that
            // order in InitializeComponent.
            this.ultraTree1.ColumnSettings.ColumnSets[0].Columns[0].CellAppearance.BorderColor = ColorsPV.BordersMainMenuFonts;
            this.ultraTree1.ColumnSettings.ColumnSets[1].Columns[0].CellAppearance.BorderColor = ColorsPV.BordersMainMenuFonts;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadPage(ModelClass data)
        {
            base.LoadPage(data);
            clusterkonfigurationData = data.Clusterkonfiguration;
            this.verbrauchData = data.VerbrauchData;
            this.pvGenerator = data.PVModule;
            // The presenter must exist before ucClusterkonfiguration, which receives it in its
            // constructor.
            this.Presenter = new ClustersPresenter(this, clusterkonfigurationData);
            this.ucBatterieClusterBox = new ucBatterie(clusterkonfigurationData);
            this.ucClusterkonfiguration = new ucClusterkonfiguration(this.Presenter);
            // Both detail controls report changes to zeige_Cluster, which refreshes the tree names
            // and the summary.
            this.ucBatterieClusterBox.Elements_changed += new EventHandler(zeige_Cluster);
            this.ucClusterkonfiguration.AutomaticWiringFired += new EventHandler(zeige_Cluster);
            // Replaces the placeholder nodes created in InitializeComponent with one branch per
            // cluster in the model.
            updateUltraTree();
            setSelectedNodeInUltraTree();
            // Leaves the first cluster as the default target until a node is selected.
            this.clusterzaehler = 0;
        }

        /// <summary>
        /// Relies on updateUltraTree always adding the root node, so Nodes[0] exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setSelectedNodeInUltraTree()
        {
            this.ultraTree1.ActiveNode = this.ultraTree1.Nodes[0];
            this.ultraTree1.Nodes[0].Selected = true;
        }

        /// <summary>
        /// Writes an edited inverter or battery count to the current cluster and reloads the
        /// battery box. It returns 1 after a battery change and 0 otherwise, and the caller uses
        /// that to decide which count to copy back into the cell. Example: "3" stores 3, while "0"
        /// or "abc" keeps the stored count. If treenode matches neither tag, nothing is changed and
        /// 0 is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int aendere_AnzahlWR_Batt(Object value)
        {
            int temp;
            
            if (treenode == Resources.RS_Wechselrichter)
            {
                temp = 0;
                try
                {
                    temp = Convert.ToInt32(value);
                    // A zero result counts as no input and falls back to the current count, the
                    // same as text that cannot be parsed.
                    if (temp == 0)
                    {
                        temp = clusterkonfigurationData.Clusters[clusterzaehler].AnzahlWR.Value;
                    }
                }
                catch
                {
                    temp = clusterkonfigurationData.Clusters[clusterzaehler].AnzahlWR.Value;
                }
                clusterkonfigurationData.Clusters[clusterzaehler].AnzahlWR.Value = temp;
                this.ucBatterieClusterBox.Load(clusterzaehler);
                this.splitContainer3.Panel2.Controls.Clear();
                this.splitContainer3.Panel2.Controls.Add(this.ucBatterieClusterBox);

                return 0;
            }
            else if (treenode == Resources.RS_Batterie)
            {
                temp = 0;
                try
                {
                    temp = Convert.ToInt32(value);
                    if (temp == 0)
                    {
                        temp = clusterkonfigurationData.Clusters[clusterzaehler].AnzahlBatt.Value;
                    }
                }
                catch
                {
                    temp = clusterkonfigurationData.Clusters[clusterzaehler].AnzahlBatt.Value;
                }
                clusterkonfigurationData.Clusters[clusterzaehler].AnzahlBatt.Value = temp;
                this.ucBatterieClusterBox.Load(clusterzaehler);

                this.splitContainer3.Panel2.Controls.Clear();
                this.splitContainer3.Panel2.Controls.Add(this.ucBatterieClusterBox);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Walks down from the given node. Levels 0 and 1 only recurse, and each level-2 row
        /// autosizes the last column of its column set to the visible nodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void expand_Tree(UltraTreeNode treenode)
        {

            if (treenode.Level < 2)
            {
                foreach (UltraTreeNode node in treenode.Nodes)
                {
                    expand_Tree(node);
                }
            }
            else
            {
                treenode.Override.ColumnSet.Columns[treenode.Override.ColumnSet.Columns.Count - 1].PerformAutoResize(ColumnAutoSizeMode.VisibleNodes);
            }
        }

        /// <summary>
        /// Refreshes the summary: the total cluster power label, the autonomy label and the two bar
        /// controls. Both bars share one caption width, so their captions line up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateLabelValues()
        {
            this.labelClusterLeistung.Text = clusterkonfigurationData.GesamtLeistungEineNachkommastelle + StringTable.StringTable.GetString2(171396);
            // Shows "---" when the autonomy is within 0.01 of zero; for example, 0.004 gives "---"
            // and 2.5 gives "2.5 / " followed by the days text.
            this.labelAutonomie.Text = (Math.Abs(Presenter.IstAutonomieZeit - 0) >= 0.01 ? Presenter.IstAutonomieZeit + " / " + Resources.RS_Tage : "---");
            // The width of the wider of the two caption texts, so both bars start at the same
            // position.
            int size = TextRenderer.MeasureText(Resources.RS_Gesamtbatterieenergie + ": ", this.batterieStateBars.Font).Width;
            size = Math.Max(size, TextRenderer.MeasureText(Resources.RS_Gesamtleistung + ": ", this.panelLeistung.Font).Width);
            batterieStateBars.Controls.Clear();
            // Peak consumption rounded to one decimal, for example 12.34 becomes 12.3, passed to
            // the bar together with the clusters' total power.
            var leistungValue = Math.Round(verbrauchData.VerbrauchsleistungMax, 1);
            panelLeistung.Controls.Clear();
            panelLeistung.Controls.Add( new BarControl(Resources.RS_Gesamtleistung + ": ", size, 15,this.panelLeistung.Width, leistungValue,
                false, clusterkonfigurationData.GesamtLeistung, "", 1));

            var toolTip = StringTable.StringTable.GetString2(171462) + clusterkonfigurationData.GesamtBatterieenergieAh + StringTable.StringTable.GetString2(171468);

            // 4.8 times the total generator power; for example, 5 gives 24. It is passed with the
            // total battery energy in kWh, and the tooltip shows the same energy in Ah.
            var batterieValue = 4.8 * pvGenerator.GesamtGeneratorleistung;
            batterieStateBars.Controls.Add(new BarControl(Resources.RS_Gesamtbatterieenergie + ": ", size, 15, this.panelLeistung.Width,
                 batterieValue , false, clusterkonfigurationData.GesamtBatterieenergieKwh, toolTip, 0));
           

            // Lets the base page refresh its status after the labels change.
            UpdateStatus();
        }

        /// <summary>
        /// Rebuilds the whole tree from the model inside BeginUpdate and EndUpdate, so it is
        /// redrawn only once. Keys are consecutive numbers: the root is "0", and cluster i gets
        /// 1+3i, its inverter row 2+3i and its battery row 3+3i. With two clusters the keys run
        /// from 0 to 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateUltraTree()
        {
            UltraTreeNode root = null;
            UltraTreeNode clusterNode = null;
            UltraTreeNode batteryNode = null;
            UltraTreeNode inverterNode = null;

            ultraTree1.BeginUpdate();
            ultraTree1.Nodes.Clear();
            ultraTree1.Override.SelectionType = SelectType.Default;

            int key = 0;
            root = ultraTree1.Nodes.Add(key.ToString(), Resources.RS_Systemkonfiguration);
            root.Override.ColumnSet = this.ultraTree1.ColumnSettings.RootColumnSet;
            root.Cells[0].Value = Resources.RS_Systemkonfiguration;
            // Tags hold resource strings, which AfterSelect and AfterCellExitEditMode later copy
            // into treenode for comparison.
            root.Tag = Resources.RS_Systemkonfiguration;
            key++;

            for (int i = 0; i < clusterkonfigurationData.Clusters.Count; i++)
            {
                int actualClusterPosition = i + 1;

                clusterNode =
                    root.Nodes.Add(key.ToString(), Resources.RS_Cluster + " " + actualClusterPosition);
                clusterNode.Tag = Resources.RS_Cluster;
                clusterNode.Override.ColumnSet = this.ultraTree1.ColumnSettings.ColumnSets["Column1"];
                clusterNode.Override.CellClickAction = CellClickAction.Edit;
                clusterNode.Cells[0].Value = clusterkonfigurationData.Clusters[i].ClusterName;
                // An empty cluster name only shows a default label built from the position. The
                // model name stays empty.
                if (string.IsNullOrEmpty(clusterkonfigurationData.Clusters[i].ClusterName))
                {
                    clusterNode.Cells[0].Value = Resources.RS_System1 + " " + actualClusterPosition;
                }

                key++;
                // The inverter row must stay child 0 and the battery row child 1, because
                // zeige_Cluster updates them by those indexes.
                inverterNode =
                    clusterNode.Nodes.Add(key.ToString(), QuareTix.Properties.Resources.RS_Wechselrichter);
                inverterNode.Tag = QuareTix.Properties.Resources.RS_Wechselrichter;
                inverterNode.Override.ColumnSet = this.ultraTree1.ColumnSettings.ColumnSets["Column2"];
                inverterNode.Override.CellClickAction = CellClickAction.Edit;
                inverterNode.Cells[0].Value = clusterkonfigurationData.Clusters[i].AnzahlWR.Value.ToString();
                inverterNode.Cells[1].Value = StringTable.StringTable.GetString2(171566);
                inverterNode.Cells[2].Value = clusterkonfigurationData.Clusters[i].BattWechselrichter.Parameter.Name;
                inverterNode.Cells[2].Appearance.Image = global::QuareTix.Images.SI5048_16;
                inverterNode.Expanded = true;

                key++;
                batteryNode = clusterNode.Nodes.Add(key.ToString(), QuareTix.Properties.Resources.RS_Batterie);
                batteryNode.Tag = QuareTix.Properties.Resources.RS_Batterie;
                batteryNode.Override.ColumnSet = this.ultraTree1.ColumnSettings.ColumnSets["Column2"];
                UltraTreeNodeLayoutInfo lastColumnBatteryNode = batteryNode.Override.ColumnSet.Columns[batteryNode.Override.ColumnSet.Columns.Count - 1].LayoutInfo;
                // Stretches the battery row's last column to the left panel width minus 115
                // pixels.
                lastColumnBatteryNode.PreferredCellSize = new Size(this.splitContainer3.Panel1.Width - 115, lastColumnBatteryNode.PreferredCellSize.Height);
                batteryNode.Override.CellClickAction = CellClickAction.Edit;
                batteryNode.Cells[0].Value = (clusterkonfigurationData.Clusters[i].AnzahlBatt.Value.ToInvString());
                batteryNode.Cells[1].Value = StringTable.StringTable.GetString2(171604);
                batteryNode.Cells[2].Value = clusterkonfigurationData.Clusters[i].Batterie.Parameter.Name;
                batteryNode.Cells[2].Appearance.Image = global::QuareTix.Images.batterie_16;
                key++;
            }
            GuiConfig.SizeUltraTree(ultraTree1);
            ultraTree1.ExpandAll();
            ultraTree1.EndUpdate();

            // After a rebuild the right panel always shows the system configuration control,
            // matching the root selection.
            this.splitContainer3.Panel2.Controls.Clear();
            this.splitContainer3.Panel2.Controls.Add(this.ucClusterkonfiguration);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void splitContainer3_Panel1_SizeChanged(object sender, EventArgs e)
        {
            // Triggered when the left panel is resized, so the name columns of the inverter and
            // battery rows fit again.
            expand_Tree(ultraTree1.Nodes[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButton_Copy_Click(object sender, EventArgs e)
        {
            // Acts only when a cluster node (level 1) is selected; the root and the component rows
            // are ignored.
            if (this.ultraTree1.SelectedNodes[0].Level != 1)
            {
                return;
            }
            this.clusterzaehler = this.ultraTree1.SelectedNodes[0].Index;

            // The presenter's copy is appended at the end of the list, so it appears as the last
            // cluster after the rebuild, and the root is selected again.
            clusterkonfigurationData.Clusters.Add(Presenter.CopyCluster(clusterkonfigurationData.Clusters[this.clusterzaehler]));
            updateUltraTree();
            UpdateLabelValues();
            setSelectedNodeInUltraTree();
            this.ucClusterkonfiguration.UpdateMultiClusterBoxCombo();
            FehlerController.Instance.SendErrors();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStriButton1_Click(object sender, EventArgs e)
        {
            if (this.ultraTree1.SelectedNodes[0].Level != 1)
            {
                return;
            }
            this.clusterzaehler = this.ultraTree1.SelectedNodes[0].Index;

            // AfterSelect enables this button only when more than one cluster exists, so at least
            // one cluster remains.
            clusterkonfigurationData.Clusters.RemoveAt(this.clusterzaehler);
            updateUltraTree();
            UpdateLabelValues();
            setSelectedNodeInUltraTree();
            this.ucClusterkonfiguration.UpdateMultiClusterBoxCombo();
            FehlerController.Instance.SendErrors();
        }

        /// <summary>
        /// Runs when the page loses focus and calls SetStandardValues on the battery of every
        /// cluster.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void splitContainer1_Panel1_Leave(object sender, EventArgs e)
        {
            foreach (var cluster in clusterkonfigurationData.Clusters)
            {
                QuareTix.PVexpress.Deklarationen.BatterieModel.SetStandardValues(cluster.Batterie);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraTree1_AfterCellExitEditMode(
            object sender, Infragistics.Win.UltraWinTree.AfterCellExitEditModeEventArgs e)
        {
            UltraTreeNode cell = e.Node;

            // If no value change was recorded during this edit, nothing is written back.
            if (cellvalue == null)
            {
                return;
            }
            // The parent index is a cluster position only for inverter and battery rows; the
            // rename branch uses the edited node's own position instead.
            this.clusterzaehler = this.ultraTree1.SelectedNodes[0].Parent.Index;
            this.treenode = ultraTree1.SelectedNodes[0].Tag.ToString();
            if (cell.Level == 1)
            {
                if (cell.Cells[0].Value == null)
                {
                    return;
                }
                // Checks the node position against the cluster count, so a row without a model
                // entry is skipped.
                var index = cell.ParentNodesCollection.IndexOf(cell);
                if (index >= clusterkonfigurationData.Clusters.Count)
                {
                    return;
                }
                var temp = cell.Cells[0].Value.ToString();
                if (temp != "")
                {
                    clusterkonfigurationData.Clusters[index].ClusterName
                        = cell.Cells[0].Value.ToString();
                }
                else
                {
                    // Empty input restores the stored name in the cell instead of clearing the
                    // model name.
                    cell.Cells[0].Value = clusterkonfigurationData.Clusters[index].ClusterName; ;
                }
            }
            else
            {
                int ret = aendere_AnzahlWR_Batt(cellvalue);
                if (ret == 0)
                {
                    // Shows the count that was actually stored, so a rejected input such as "0"
                    // goes back to the previous number.
                    cell.Cells[0].Value = clusterkonfigurationData.Clusters[clusterzaehler].AnzahlWR.Value;
                }
                else
                {
                    cell.Cells[0].Value = clusterkonfigurationData.Clusters[clusterzaehler].AnzahlBatt.Value;
                }
            }
            // Clears the pending value so that a later exit from edit mode without a change writes
            // nothing.
            this.cellvalue = null;
            UpdateLabelValues();
            FehlerController.Instance.SendErrors();
        }

        /// <summary>
        /// Decides what the right panel shows: the system control for the root, or the battery box
        /// for a cluster or one of its rows. It then sets which toolbar buttons are enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraTree1_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            if (this.ultraTree1.SelectedNodes.Count == 0)
            {
                return;
            }
            // Resets the selection state first, so the root case keeps -1 and null.
            this.clusterzaehler = -1;
            this.treenode = null;
            if (this.ultraTree1.SelectedNodes[0].Level == 0)
            {
                UpdateLabelValues();
                this.splitContainer3.Panel2.Controls.Clear();
                this.splitContainer3.Panel2.Controls.Add(this.ucClusterkonfiguration);
            }
            else if (this.ultraTree1.SelectedNodes[0].Level == 1)
            {
                this.clusterzaehler = this.ultraTree1.SelectedNodes[0].Index;
                updateUltraTreeWithClusters();
            }
            else
            {
                this.clusterzaehler = this.ultraTree1.SelectedNodes[0].Parent.Index;
                this.treenode = ultraTree1.SelectedNodes[0].Tag.ToString();
                updateUltraTreeWithClusters();
            }

            // Delete is allowed only for a selected cluster while at least two exist.
            if (clusterkonfigurationData.Clusters.Count > 1 && (this.ultraTree1.SelectedNodes[0].Level == 1))
            {
                this.toolStriButton1.Enabled = true;
            }
            else
            {
                this.toolStriButton1.Enabled = false;
            }

            // Copy is allowed only for a selected cluster and only when the cable data is
            // three-phase.
            if (ModelClass.Instance.KabelData.IsDreiPhasig && (this.ultraTree1.SelectedNodes[0].Level == 1))
            {
                this.toolStripButton_Copy.Enabled = true;
            }
            else
            {
                this.toolStripButton_Copy.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the battery box for clusterzaehler and puts it alone into the right panel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateUltraTreeWithClusters()
        {
            this.splitContainer3.Panel2.Controls.Clear();
            this.ucBatterieClusterBox.Load(this.clusterzaehler);
            this.splitContainer3.Panel2.Controls.Add(this.ucBatterieClusterBox);
        }

        /// <summary>
        /// Handles change events from both detail controls. With the root selected it rebuilds the
        /// whole tree. Otherwise it only updates the inverter and battery names of the current
        /// cluster, through child indexes 0 and 1. The summary is refreshed in both cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void zeige_Cluster(object sender, EventArgs e)
        {
            if (this.ultraTree1.SelectedNodes[0].Level == 0)
            {
                updateUltraTree();
                setSelectedNodeInUltraTree();
            }
            else
            {
                this.ultraTree1.Nodes[0].Nodes[this.clusterzaehler].Nodes[0].Cells[2].Value = clusterkonfigurationData.Clusters[this.clusterzaehler].BattWechselrichter.Parameter.Name;
                this.ultraTree1.Nodes[0].Nodes[this.clusterzaehler].Nodes[1].Cells[2].Value = clusterkonfigurationData.Clusters[this.clusterzaehler].Batterie.Parameter.Name;
            }
            UpdateLabelValues();
        }

        /// <summary>
        /// Stores the value while it is being edited; AfterCellExitEditMode writes it to the model
        /// later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraTree1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            this.cellvalue = e.CurrentValue;
        }

        /// <summary>
        /// Disposes the designer component container before the base class cleanup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the layout and wires the events this page depends on: left panel SizeChanged,
        /// the tree's AfterSelect, AfterCellExitEditMode and CellValueChanged, the copy and delete
        /// button clicks, and the page's Leave. The node column set is added before the cluster
        /// column set, which fixes the indexes 0 and 1 used in the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucClusters));
            Infragistics.Win.Appearance appearanceTree = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceColumnHeader = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet columnSetNodes = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn columnCount = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearanceCountActive = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceCountCell = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn columnLabel = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearanceLabelActive = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceLabelCell = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn columnName = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearanceNameActive = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceNameCell = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet columnSetCluster = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn columnClusterName = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearanceClusterNameCell = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet rootColumnSet = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn columnRoot = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNode rootNode = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode childNode = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override treeOverride = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearanceActiveNode = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceSelectedNode = new Infragistics.Win.Appearance();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxSummary = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelSummary = new System.Windows.Forms.TableLayoutPanel();
            this.labelClusterLeistungCaption = new System.Windows.Forms.Label();
            this.batterieStateBars = new System.Windows.Forms.Panel();
            this.labelClusterLeistung = new System.Windows.Forms.Label();
            this.labelAutonomieCaption = new System.Windows.Forms.Label();
            this.labelAutonomie = new System.Windows.Forms.Label();
            this.panelLeistung = new System.Windows.Forms.Panel();
            this.groupBoxClusters = new System.Windows.Forms.GroupBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Copy = new System.Windows.Forms.ToolStripButton();
            this.toolStriButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip3.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBoxSummary.SuspendLayout();
            this.tableLayoutPanelSummary.SuspendLayout();
            this.groupBoxClusters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            resources.ApplyResources(this.toolStrip2, StringTable.StringTable.GetString2(171610));
            this.toolStrip2.BackColor = System.Drawing.Color.White;
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip2.Name = StringTable.StringTable.GetString2(171640);
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton2, StringTable.StringTable.GetString2(171670));
            this.toolStripButton2.Name = StringTable.StringTable.GetString2(171706);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, StringTable.StringTable.GetString2(171742));
            this.toolStripButton3.Name = StringTable.StringTable.GetString2(171778);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::QuareTix.Images.loeschen;
            resources.ApplyResources(this.toolStripButton4, StringTable.StringTable.GetString2(171814));
            this.toolStripButton4.Name = StringTable.StringTable.GetString2(171850);
            // 
            // toolStrip3
            // 
            resources.ApplyResources(this.toolStrip3, StringTable.StringTable.GetString2(171886));
            this.toolStrip3.BackColor = System.Drawing.Color.White;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripButton2,
                this.toolStripButton3,
                this.toolStripButton4});
            this.toolStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip3.Name = StringTable.StringTable.GetString2(171910);
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, StringTable.StringTable.GetString2(171934));
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxSummary, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxClusters, 1, 1);
            this.tableLayoutPanelMain.Name = StringTable.StringTable.GetString2(171972);
            // 
            // groupBoxSummary
            // 
            resources.ApplyResources(this.groupBoxSummary, StringTable.StringTable.GetString2(172010));
            this.groupBoxSummary.Controls.Add(this.tableLayoutPanelSummary);
            this.groupBoxSummary.Name = StringTable.StringTable.GetString2(172026);
            this.groupBoxSummary.TabStop = false;
            // 
            // tableLayoutPanelSummary
            // 
            resources.ApplyResources(this.tableLayoutPanelSummary, StringTable.StringTable.GetString2(172042));
            this.tableLayoutPanelSummary.Controls.Add(this.labelClusterLeistungCaption, 0, 0);
            this.tableLayoutPanelSummary.Controls.Add(this.batterieStateBars, 2, 1);
            this.tableLayoutPanelSummary.Controls.Add(this.labelClusterLeistung, 1, 0);
            this.tableLayoutPanelSummary.Controls.Add(this.labelAutonomieCaption, 0, 1);
            this.tableLayoutPanelSummary.Controls.Add(this.labelAutonomie, 1, 1);
            this.tableLayoutPanelSummary.Controls.Add(this.panelLeistung, 2, 0);
            this.tableLayoutPanelSummary.Name = StringTable.StringTable.GetString2(172080);
            // 
            // labelClusterLeistungCaption
            // 
            resources.ApplyResources(this.labelClusterLeistungCaption, StringTable.StringTable.GetString2(172118));
            this.labelClusterLeistungCaption.Name = StringTable.StringTable.GetString2(172160);
            // 
            // batterieStateBars
            // 
            resources.ApplyResources(this.batterieStateBars, StringTable.StringTable.GetString2(172202));
            this.batterieStateBars.Name = StringTable.StringTable.GetString2(172218);
            // 
            // labelClusterLeistung
            // 
            resources.ApplyResources(this.labelClusterLeistung, StringTable.StringTable.GetString2(172234));
            this.labelClusterLeistung.Name = StringTable.StringTable.GetString2(172284);
            // 
            // labelAutonomieCaption
            // 
            resources.ApplyResources(this.labelAutonomieCaption, StringTable.StringTable.GetString2(172334));
            this.labelAutonomieCaption.Name = StringTable.StringTable.GetString2(172374);
            // 
            // labelAutonomie
            // 
            resources.ApplyResources(this.labelAutonomie, StringTable.StringTable.GetString2(172414));
            this.labelAutonomie.Name = StringTable.StringTable.GetString2(172462);
            // 
            // panelLeistung
            // 
            resources.ApplyResources(this.panelLeistung, StringTable.StringTable.GetString2(172510));
            this.panelLeistung.Name = StringTable.StringTable.GetString2(172526);
            // 
            // groupBoxClusters
            // 
            resources.ApplyResources(this.groupBoxClusters, StringTable.StringTable.GetString2(172542));
            this.groupBoxClusters.Controls.Add(this.splitContainer3);
            this.groupBoxClusters.Name = StringTable.StringTable.GetString2(172564);
            this.groupBoxClusters.TabStop = false;
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, StringTable.StringTable.GetString2(172586));
            this.splitContainer3.Name = StringTable.StringTable.GetString2(172600);
            this.splitContainer3.Panel1.Controls.Add(this.ultraTree1);
            this.splitContainer3.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer3.Panel1.SizeChanged += new System.EventHandler(this.splitContainer3_Panel1_SizeChanged);
            // 
            // ultraTree1
            // 
            appearanceTree.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearanceTree.FontData, StringTable.StringTable.GetString2(172614));
            resources.ApplyResources(appearanceTree, StringTable.StringTable.GetString2(172658));
            appearanceTree.ForceApplyResources = StringTable.StringTable.GetString2(172684);
            this.ultraTree1.Appearance = appearanceTree;
            this.ultraTree1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraTree1.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.ultraTree1.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTree1.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ultraTree1.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            appearanceColumnHeader.BackColor = System.Drawing.Color.White;
            appearanceColumnHeader.BackColor2 = System.Drawing.Color.White;
            appearanceColumnHeader.BorderColor = System.Drawing.Color.White;
            appearanceColumnHeader.BorderColor2 = System.Drawing.Color.White;
            appearanceColumnHeader.BorderColor3DBase = System.Drawing.Color.White;
            appearanceColumnHeader.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearanceColumnHeader.FontData, StringTable.StringTable.GetString2(172706));
            resources.ApplyResources(appearanceColumnHeader, StringTable.StringTable.GetString2(172750));
            appearanceColumnHeader.ForceApplyResources = StringTable.StringTable.GetString2(172776);
            this.ultraTree1.ColumnSettings.ColumnHeaderAppearance = appearanceColumnHeader;
            columnSetNodes.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Horizontal;
            columnSetNodes.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            appearanceCountActive.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearanceCountActive.FontData, StringTable.StringTable.GetString2(172798));
            resources.ApplyResources(appearanceCountActive, StringTable.StringTable.GetString2(172842));
            appearanceCountActive.ForceApplyResources = StringTable.StringTable.GetString2(172868);
            columnCount.ActiveCellAppearance = appearanceCountActive;
            columnCount.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            columnCount.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            columnCount.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.None;
            columnCount.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            appearanceCountCell.BorderColor = System.Drawing.Color.DarkGray;
            appearanceCountCell.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(appearanceCountCell.FontData, StringTable.StringTable.GetString2(172890));
            resources.ApplyResources(appearanceCountCell, StringTable.StringTable.GetString2(172934));
            appearanceCountCell.ForceApplyResources = StringTable.StringTable.GetString2(172960);
            columnCount.CellAppearance = appearanceCountCell;
            columnCount.Key = StringTable.StringTable.GetString2(172982);
            columnCount.LayoutInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            columnCount.LayoutInfo.SpanX = 2;
            columnCount.LayoutInfo.SpanY = 2;
            appearanceLabelActive.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearanceLabelActive.FontData, StringTable.StringTable.GetString2(173002));
            resources.ApplyResources(appearanceLabelActive, StringTable.StringTable.GetString2(173046));
            appearanceLabelActive.ForceApplyResources = StringTable.StringTable.GetString2(173072);
            columnLabel.ActiveCellAppearance = appearanceLabelActive;
            columnLabel.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
            columnLabel.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            appearanceLabelCell.BorderColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearanceLabelCell.FontData, StringTable.StringTable.GetString2(173094));
            resources.ApplyResources(appearanceLabelCell, StringTable.StringTable.GetString2(173138));
            appearanceLabelCell.ForceApplyResources = StringTable.StringTable.GetString2(173164);
            columnLabel.CellAppearance = appearanceLabelCell;
            columnLabel.Key = StringTable.StringTable.GetString2(173186);
            columnLabel.LayoutInfo.PreferredCellSize = new System.Drawing.Size(20, 0);
            columnLabel.LayoutInfo.SpanX = 2;
            columnLabel.LayoutInfo.SpanY = 2;
            appearanceNameActive.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearanceNameActive.FontData, StringTable.StringTable.GetString2(173206));
            resources.ApplyResources(appearanceNameActive, StringTable.StringTable.GetString2(173250));
            appearanceNameActive.ForceApplyResources = StringTable.StringTable.GetString2(173276);
            columnName.ActiveCellAppearance = appearanceNameActive;
            columnName.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
            columnName.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            columnName.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            columnName.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            appearanceNameCell.BorderColor = System.Drawing.Color.Transparent;
            appearanceNameCell.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(appearanceNameCell.FontData, StringTable.StringTable.GetString2(173298));
            resources.ApplyResources(appearanceNameCell, StringTable.StringTable.GetString2(173342));
            appearanceNameCell.ForceApplyResources = StringTable.StringTable.GetString2(173368);
            columnName.CellAppearance = appearanceNameCell;
            columnName.Key = StringTable.StringTable.GetString2(173390);
            columnName.LayoutInfo.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Horizontal;
            columnName.LayoutInfo.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Horizontal;
            columnName.LayoutInfo.PreferredCellSize = new System.Drawing.Size(138, 22);
            columnName.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(138, 26);
            columnName.LayoutInfo.SpanX = 2;
            columnName.LayoutInfo.SpanY = 2;
            columnSetNodes.Columns.Add(columnCount);
            columnSetNodes.Columns.Add(columnLabel);
            columnSetNodes.Columns.Add(columnName);
            columnSetNodes.Key = StringTable.StringTable.GetString2(173410);
            columnSetCluster.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            columnSetCluster.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Horizontal;
            columnSetCluster.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded1Etched;
            columnSetCluster.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            columnClusterName.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            columnClusterName.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            columnClusterName.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            columnClusterName.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            appearanceClusterNameCell.BorderColor = System.Drawing.Color.DarkGray;
            appearanceClusterNameCell.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(appearanceClusterNameCell.FontData, StringTable.StringTable.GetString2(173442));
            resources.ApplyResources(appearanceClusterNameCell, StringTable.StringTable.GetString2(173488));
            appearanceClusterNameCell.ForceApplyResources = StringTable.StringTable.GetString2(173516);
            columnClusterName.CellAppearance = appearanceClusterNameCell;
            columnClusterName.Key = StringTable.StringTable.GetString2(173538);
            columnClusterName.LayoutInfo.OriginX = 0;
            columnClusterName.LayoutInfo.OriginY = 0;
            columnClusterName.LayoutInfo.PreferredCellSize = new System.Drawing.Size(172, 22);
            columnClusterName.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(172, 26);
            columnClusterName.LayoutInfo.SpanX = 3;
            columnClusterName.LayoutInfo.SpanY = 2;
            columnSetCluster.Columns.Add(columnClusterName);
            columnSetCluster.Key = StringTable.StringTable.GetString2(173562);
            this.ultraTree1.ColumnSettings.ColumnSets.Add(columnSetNodes);
            this.ultraTree1.ColumnSettings.ColumnSets.Add(columnSetCluster);
            this.ultraTree1.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.ultraTree1.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            rootColumnSet.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            rootColumnSet.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            columnRoot.Key = StringTable.StringTable.GetString2(173588);
            columnRoot.LayoutInfo.PreferredCellSize = new System.Drawing.Size(176, 22);
            columnRoot.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(176, 26);
            columnRoot.LayoutInfo.SpanX = 2;
            columnRoot.LayoutInfo.SpanY = 2;
            rootColumnSet.Columns.Add(columnRoot);
            rootColumnSet.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            rootColumnSet.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTree1.ColumnSettings.RootColumnSet = rootColumnSet;
            this.ultraTree1.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Never;
            this.ultraTree1.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.ultraTree1, StringTable.StringTable.GetString2(173620));
            this.ultraTree1.FullRowSelect = true;
            this.ultraTree1.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.Always;
            this.ultraTree1.HideSelection = false;
            this.ultraTree1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraTree1.Name = StringTable.StringTable.GetString2(173658);
            this.ultraTree1.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.ultraTree1.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
            rootNode.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
            rootNode.LeftImages.Add(StringTable.StringTable.GetString2(173696));
            childNode.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            resources.ApplyResources(childNode, StringTable.StringTable.GetString2(173736));
            childNode.ForceApplyResources = "";
            rootNode.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
                childNode});
            resources.ApplyResources(rootNode, StringTable.StringTable.GetString2(173768));
            rootNode.ForceApplyResources = "";
            this.ultraTree1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
                rootNode});
            appearanceActiveNode.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearanceActiveNode.FontData, StringTable.StringTable.GetString2(173800));
            resources.ApplyResources(appearanceActiveNode, StringTable.StringTable.GetString2(173846));
            appearanceActiveNode.ForceApplyResources = StringTable.StringTable.GetString2(173874);
            treeOverride.ActiveNodeAppearance = appearanceActiveNode;
            appearanceSelectedNode.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearanceSelectedNode.FontData, StringTable.StringTable.GetString2(173896));
            resources.ApplyResources(appearanceSelectedNode, StringTable.StringTable.GetString2(173942));
            appearanceSelectedNode.ForceApplyResources = StringTable.StringTable.GetString2(173970);
            treeOverride.SelectedNodeAppearance = appearanceSelectedNode;
            this.ultraTree1.Override = treeOverride;
            this.ultraTree1.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.ExplorerStyle;
            this.ultraTree1.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
            this.ultraTree1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTree1_AfterSelect);
            this.ultraTree1.AfterCellExitEditMode += new Infragistics.Win.UltraWinTree.AfterCellExitEditModeEventHandler(this.ultraTree1_AfterCellExitEditMode);
            this.ultraTree1.CellValueChanged += new Infragistics.Win.UltraWinTree.CellValueChangedEventHandler(this.ultraTree1_CellValueChanged);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, StringTable.StringTable.GetString2(173992));
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripButton_Copy,
                this.toolStriButton1});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = StringTable.StringTable.GetString2(174016);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripButton_Copy
            // 
            this.toolStripButton_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Copy.Image = global::QuareTix.Images.kopieren;
            resources.ApplyResources(this.toolStripButton_Copy, StringTable.StringTable.GetString2(174040));
            this.toolStripButton_Copy.Name = StringTable.StringTable.GetString2(174056);
            this.toolStripButton_Copy.Click += new System.EventHandler(this.toolStripButton_Copy_Click);
            // 
            // toolStriButton1
            // 
            this.toolStriButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStriButton1.Image = global::QuareTix.Images.loeschen;
            resources.ApplyResources(this.toolStriButton1, StringTable.StringTable.GetString2(174072));
            this.toolStriButton1.Name = StringTable.StringTable.GetString2(174096);
            this.toolStriButton1.Click += new System.EventHandler(this.toolStriButton1_Click);
            // 
            // ucClusters
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(174120));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = StringTable.StringTable.GetString2(174134);
            this.Tag = StringTable.StringTable.GetString2(174158);
            this.Leave += new System.EventHandler(this.splitContainer1_Panel1_Leave);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.groupBoxSummary.ResumeLayout(false);
            this.tableLayoutPanelSummary.ResumeLayout(false);
            this.tableLayoutPanelSummary.PerformLayout();
            this.groupBoxClusters.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
