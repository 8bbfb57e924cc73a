/*
 * Provides shared UI appearance settings and layout helpers. A lazily created singleton exposes
 * colours taken from ColorsPV and fonts whose family names come from the string table. BigFont,
 * BoldFont and SmallFont build a new Font on every read, while AlsavexFont is built once in the
 * constructor and can be replaced. ConfigureControls styles a form and then passes every nested
 * control, gathered recursively by GetAllControls, to ConfigureControl. Static helpers size the
 * last column of tree nodes, limit selection to root nodes, and widen combo box drop-downs to fit
 * their items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Infragistics.Win.UltraWinTree;
using System.Windows.Forms;

namespace QuareTix.Common
{
    public partial class GuiConfig
    {
        /// <summary>
        /// Created on the first read of Instance and returned on every later read.
        /// </summary>
        private static GuiConfig _instance;
        private static System.Diagnostics.Stopwatch _sw;
        private System.Drawing.Font _AlsavexFont;

        public static GuiConfig Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GuiConfig();
                }
                return _instance;
            }
        }

        public GuiConfig()
        {
            // Size 8 with the family name from the string table; this single Font object is shared
            // by every reader of AlsavexFont.
            this.AlsavexFont = new System.Drawing.Font(global::StringTable.StringTable.GetString2(300692), 8);
        }

        public System.Drawing.Color BackGround
        {
            get
            {
                return QuareTix.PVSOL.Configuration.ColorsPV.BackGround;
            }
        }

        public System.Drawing.Font BigFont
        {
            get
            {
                // Each read creates a new Font, so every caller gets its own object.
                return new System.Drawing.Font(global::StringTable.StringTable.GetString2(300708), 12f, System.Drawing.FontStyle.Bold);
            }
        }

        public System.Drawing.Font BoldFont
        {
            get
            {
                System.Drawing.Font bO = new System.Drawing.Font(global::StringTable.StringTable.GetString2(300724), 8f, System.Drawing.FontStyle.Bold);
                return bO;
            }
        }

        public System.Drawing.Color BottomPanelsBordersToolBars
        {
            get
            {
                return QuareTix.PVSOL.Configuration.ColorsPV.BottomPanelsBordersToolBars;
            }
        }

        public System.Drawing.Color ErrorColor
        {
            get
            {
                return QuareTix.PVSOL.Configuration.ColorsPV.RedFont;
            }
        }

        public System.Drawing.Color HeadersAndDiagram
        {
            get
            {
                return QuareTix.PVSOL.Configuration.ColorsPV.HeadersAndDiagram;
            }
        }

        public System.Drawing.Font SmallFont
        {
            get
            {
                return new System.Drawing.Font(global::StringTable.StringTable.GetString2(300740), 7f);
            }
        }

        public System.Drawing.Font AlsavexFont
        {
            get
            {
                return this._AlsavexFont;
            }
            set
            {
                this._AlsavexFont = value;
            }
        }

        /// <summary>
        /// Collects all descendants, not including source itself. Controls with no children yield
        /// an empty list. Otherwise the direct children are unioned with each child's descendants,
        /// found by recursion. Example: a form holding a panel with two buttons gives the panel and
        /// then both buttons.
        /// </summary>
        public static IEnumerable<Control> GetAllControls(Control source)
        {
            if (source.Controls.Count == 0)
            {
                return new List<Control>();
            }
            IEnumerable<Control> controls = from Control control in source.Controls
                                            select control;
            // The loop runs over the direct-children query captured at its start; reassigning
            // controls inside it only extends the result, and Union drops repeated references.
            foreach (Control maybe in controls)
            {
                controls = controls.Union<Control>(GetAllControls(maybe));
            }
            IEnumerable<Control> allControls =  (controls);
            return allControls;
        }

        public static void SizeUltraTree(Infragistics.Win.UltraWinTree.UltraTree tree)
        {
            foreach (UltraTreeNode node in tree.Nodes)
            {
                ResizeNodeLastColumn(node, tree);
            }
        }

        private static void ResizeNodeLastColumn(UltraTreeNode node, UltraTree tree)
        {
            int wi;
            UltraTreeNodeColumn treeNodeColumn;
            if (null != node.Override.ColumnSet)
            {
                // Space left for the last column is the tree width minus 5 minus one indent per
                // level including the node's own. Example: width 300, indent 20, level 0 gives
                // 275; with other columns of 100 and 50 the last column gets 125.
                wi = tree.Width - 5 - tree.Indent * (node.Level + 1);
                for (int i = 0; i < node.Override.ColumnSet.Columns.Count - 1; i = i + 1)
                {
                    Size preferredCellSize = node.Override.ColumnSet.Columns[i].LayoutInfo.PreferredCellSize;
                    wi -= preferredCellSize.Width;
                }
                treeNodeColumn = node.Override.ColumnSet.Columns[node.Override.ColumnSet.Columns.Count - 1];
                // When the other columns already use all the space, the last column keeps its
                // current preferred size.
                if (wi > 0)
                {
                    UltraTreeNodeLayoutInfo layoutInfo = treeNodeColumn.LayoutInfo;
                    Size preferredCellSize = treeNodeColumn.LayoutInfo.PreferredCellSize;
                    layoutInfo.PreferredCellSize = new Size(wi, preferredCellSize.Height);
                }
            }

            foreach (UltraTreeNode childNode in node.Nodes)
            {
                ResizeNodeLastColumn(childNode, tree);
            }
        }

        public void ConfigureControls(Control control)
        {
            Form form;
            if (control is Form)
            {
                form = (Form)control;
                form.BackColor = QuareTix.PVSOL.Configuration.ColorsPV.BottomPanelsBordersToolBars;
                form.ShowIcon = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Icon = QuareTix.PVSOL.Configuration.ProgramInfo.ApplicationIcon;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
            }
            // The form-specific styling applies only when control is a Form, but ConfigureControl
            // runs for every descendant in both cases.
            using (IEnumerator<Control> enumerator = GuiConfig.GetAllControls(control).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Control current = enumerator.Current;
                    ConfigureControl(current);
                }
            }
        }

        /// <summary>
        /// Overload without the tree: it auto-sizes the last column to fit all nodes, or refreshes
        /// metrics when the node has no column set, then does the same for each child.
        /// </summary>
        private static void ResizeNodeLastColumn(UltraTreeNode node)
        {
            UltraTreeNodeColumn treeNodeColumn;
            if (null != node.Override.ColumnSet)
            {
                treeNodeColumn = node.Override.ColumnSet.Columns[node.Override.ColumnSet.Columns.Count - 1];
                treeNodeColumn.PerformAutoResize(ColumnAutoSizeMode.AllNodes);
            }
            else
            {
                node.RefreshMetrics();
            }
            foreach (UltraTreeNode childNode in node.Nodes)
            {
                ResizeNodeLastColumn(childNode);
            }
        }

        /// <summary>
        /// Keeps selection on root nodes. A selected child is replaced by its level-0 ancestor,
        /// found by walking up the parents, while empty or root-level selections are left
        /// unchanged.
        /// </summary>
        private static void tree_AfterSelect(object o, NodeEventArgs args)
        {
            UltraTree tree = o as UltraTree;
            if (null == tree)
            {
                return;
            }
            else
            {
                if (tree.SelectedNodes.Count == 0)
                {
                    return;
                }
                
            }
            if (tree.SelectedNodes[0].Level == 0)
            {
                return;
            }
            UltraTreeNode rootNode = tree.SelectedNodes[0].Parent;
            while (rootNode.Level != 0)
            {
                rootNode = rootNode.Parent;
            }
            tree.SelectedNodes.Clear();
            rootNode.Selected = true;
        }

        private static void tree_InitializeLayout(object o, EventArgs e)
        {
            UltraTree tree = o as UltraTree;
            if (null == tree)
            {
                return;
            }
            foreach (UltraTreeNode node in tree.Nodes)
            {
                ResizeNodeLastColumn(node);
            }
        }

        /// <summary>
        /// Widens the drop-down to the widest item text measured with the combo's font. It never
        /// shrinks below the current DropDownWidth. Example: width 120 with items measuring 98.4
        /// and 150.6 becomes 151.
        /// </summary>
        private static void UltraComboBoxRowWidth_Resiziging(object o, EventArgs e)
        {
            Graphics graphic;
            int num;
            string itemText;
            float width;
            ComboBox ultraComboBox = o as ComboBox;
            graphic = ultraComboBox.CreateGraphics();
            num = ultraComboBox.DropDownWidth;
            foreach (Object current in ultraComboBox.Items)
            {
                itemText = ultraComboBox.GetItemText(current);
                SizeF sizeF = graphic.MeasureString(itemText, ultraComboBox.Font);
                width = sizeF.Width;
                if (width <= num)
                {
                    continue;
                }
                num = Math.Round(width, 0).ToInt();
            }
            // When there are more items than MaxDropDownItems, a scrollbar will appear, so its
            // width is added to keep the text from being covered.
            if (ultraComboBox.Items.Count > ultraComboBox.MaxDropDownItems)
            {
                num = num + SystemInformation.VerticalScrollBarWidth;
            }
            ultraComboBox.DropDownWidth = num;
        }
    }
    
}
