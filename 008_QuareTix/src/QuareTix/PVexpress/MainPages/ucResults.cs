/*
 * Shows a project's results as a tree of groups and charts beside a grid or chart view. LoadPage
 * picks a presenter from the model's system data, takes its list of result groups and builds the
 * tree from it. Selecting a group node binds that group's grid, and selecting a chart node draws
 * that diagram. The buttons hand report and calculation work to the same presenter, so LoadPage
 * must run before any handler uses `_resultsPresenter` or `_resultsTree`.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.GarroTix.GUI_Elements;
using QuareTix.WorkflowManager;

namespace QuareTix.PVexpress.MainPages
{
    public partial class ucResults : Page
    {
        private List<ResultsGroup> _resultsTree;
        private ResultsPresenter _resultsPresenter;

        public ucResults(string anIdentifier, TelriLor.IUpdateStatus obsStatus,
            global::QuareTix.Contracts.IFeaturesManager featuresManager)
            : base(anIdentifier, obsStatus, featuresManager)
        {
            InitializeComponent();

            btnCalculate.Visible = false;

            btnProjectReport.Image = Images.projektbericht;

            //set color
            splitContainer1.BackColor = PVSOL.Configuration.ColorsPV.BottomPanelsBordersToolBars;
            splitContainer1.Panel1.BackColor = PVSOL.Configuration.ColorsPV.BackGround;
            splitContainer1.Panel2.BackColor = PVSOL.Configuration.ColorsPV.BackGround;

            panel1.BackColor = PVSOL.Configuration.ColorsPV.BottomPanelsBordersToolBars;

            dataGridViewResults.AlternatingRowsDefaultCellStyle.SelectionBackColor = PVSOL.Configuration.ColorsPV.BackGround;
            dataGridViewResults.DefaultCellStyle.SelectionBackColor = PVSOL.Configuration.ColorsPV.BackGround;
        }

        public override void LoadPage(ModelClass data)
        {
            // The presenter is chosen from the `ModelClass.Instance` singleton, not from the
            // `data` argument: OffGrid true gives the off-grid presenter; both kinds get the
            // WithFinancialAnalysis flag.
            _resultsPresenter = ModelClass.Instance.SystemData.OffGrid
                ? (ResultsPresenter)new ResultsOffGridPresenter(ModelClass.Instance.SystemData.WithFinancialAnalysis)
                : new ResultsOnGridPresenter(ModelClass.Instance.SystemData.WithFinancialAnalysis);

            _resultsTree = _resultsPresenter.ResultsTree;

            FillResultsTreeView();

            base.LoadPage(data);
        }

        #region Clickevents

        private void CalculateBtn_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            _resultsPresenter.StartPresenter(Parent.Handle);
            Cursor = Cursors.Default;
        }

        private void FillResultsTreeView()
        {
            // Clearing also removes the placeholder nodes built in InitializeComponent.
            ultraTreeResults.Nodes.Clear();
            ultraTreeResults.Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Default;

            // Keys come from one counter shared by groups and charts, so they stay unique: two
            // groups with two charts each get group keys 0 and 3 and chart keys 1, 2, 4 and 5.
            int nodeIndex = 0;

            foreach (ResultsGroup group in _resultsTree)
            {
                var groupNode = ultraTreeResults.Nodes.Add(nodeIndex.ToString());

                // "Columns" and "SubLevel" are the column sets defined in InitializeComponent;
                // group nodes use "Columns", chart nodes use "SubLevel".
                groupNode.Override.ColumnSet = ultraTreeResults.ColumnSettings.ColumnSets["Columns"];
                groupNode.Cells[0].Appearance.Image = Images.tabelle;
                groupNode.Cells[0].Value = group.Name;
                groupNode.Tag = group.Name;

                groupNode.Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Default;
                groupNode.Expanded = true;
                nodeIndex++;

                foreach (Diagramm chart in group.Diagramme)
                {
                    var chartNode = groupNode.Nodes.Add(nodeIndex.ToString());

                    chartNode.Tag = chart.Titel;

                    chartNode.Override.ColumnSet = ultraTreeResults.ColumnSettings.ColumnSets["SubLevel"];
                    chartNode.Cells[0].Appearance.Image = Images.grafik;
                    chartNode.Cells[0].Value = chart.Titel;

                    nodeIndex++;
                }
            }

            // Selecting the first group raises AfterSelect, which shows that group's grid; this
            // needs `_resultsTree` to hold at least one group.
            ultraTreeResults.Nodes[0].Selected = true;

            GuiConfig.SizeUltraTree(ultraTreeResults);
        }

        #endregion
   
        private void dataGridViewResults_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            int i = e.RowIndex;

            // A negative row index means the header row, which keeps the default style.
            if (i < 0)
            {
                return;
            }

            // Only a row whose first cell is not "" and whose second cell is "" is drawn bold.
            bool plainRow = dataGridViewResults.Rows[i].Cells[0].Value == "" || dataGridViewResults.Rows[i].Cells[1].Value != "";

            if (!plainRow)
            {
                    e.CellStyle.Font = GuiConfig.Instance.BoldFont;
            }
        }

        private void ReportsSettings(object sender, EventArgs e)
        {
            _resultsPresenter.ReportSettings();
        }

        private void ShowProjectReport(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            _resultsPresenter.StartReport(Parent.Handle);
            Cursor = Cursors.Default;
        }

        private void ultraTreeResults_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            if (ultraTreeResults.SelectedNodes.Count == 0)
            {
                return;
            }

            // Level 0 is a group node, which shows the grid; a deeper level is a chart node, which
            // shows the chart.
            bool visible = ultraTreeResults.SelectedNodes[0].Level == 0;

            pnlGrid.Visible = visible;
            pnlChart.Visible = !visible;

            // Index is the node's position among its siblings, so it maps back to `_resultsTree`
            // or to the parent group's Diagramme only because FillResultsTreeView adds nodes in
            // list order.
            int uebersicht = ultraTreeResults.SelectedNodes[0].Index;

            if(visible)
            {
                dataGridViewResults.DataSource = _resultsTree[uebersicht].Grid;

                // The widths are set after binding and need the bound grid to have at least two
                // columns.
                dataGridViewResults.Columns[0].Width = 249;
                dataGridViewResults.Columns[1].Width = 150;
            }
            else
            {
                int uebersichtTest = ultraTreeResults.SelectedNodes[0].Parent.Index;

                var chartConfig = new ChartConfig();
                chartConfig.SetDiagramm(_resultsTree[uebersichtTest].Diagramme[uebersicht], ultraChartResults);
            }
        }
    }
}
