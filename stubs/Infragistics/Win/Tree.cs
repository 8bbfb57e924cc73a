// Stands in for the Infragistics WinForms controls: the tree of Infragistics.Win.UltraWinTree,
// built on a System.Windows.Forms TreeView. Nodes are TreeNodes; a node's cells (column sets) are
// shown after its text, and an editable cell is edited in a text box laid over the node.
namespace Infragistics.Win.UltraWinTree
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Appearance = Infragistics.Win.Appearance;
    using Infragistics.Win.Layout;

    public enum ShowBandNodes { Default, Always, Never }

    public enum SelectType { Default }

    public enum SelectionBehavior { Default, ExplorerStyle, Extended, SingleSet, SyncronizedWithNodeAssociations }

    public enum NodeStyle { Default }

    public enum LayoutSizing { Default, Free, Horizontal, Vertical }

    public enum HideExpansionIndicators { Default, Never, Always }

    public enum ColumnAutoSizeMode { Default, None, VisibleNodes, AllNodes, AllNodesWithDescendants }

    public enum CellClickAction { Default, ActivateCell, Edit, SelectNodeOnly }

    public enum AllowCellEdit { Default, Disabled, ReadOnly, Full }

    public enum ViewStyle { Default, Standard, FreeForm, OutlookExpress }

    public enum NodeLayoutLabelPosition { Default, None }

    public enum NodeConnectorStyle { Default, Dotted }

    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection newSelections)
        {
            NewSelections = newSelections;
        }

        public SelectedNodesCollection NewSelections { get; }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node)
        {
            Node = node;
        }

        public UltraTreeNode Node { get; }
    }

    public class InitializeDataNodeEventArgs : NodeEventArgs
    {
        public InitializeDataNodeEventArgs(UltraTreeNode node) : base(node)
        {
        }
    }

    public class AfterCellExitEditModeEventArgs : NodeEventArgs
    {
        public AfterCellExitEditModeEventArgs(UltraTreeNode node) : base(node)
        {
        }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(object currentValue)
        {
            CurrentValue = currentValue;
        }

        /// <summary>The text now in the cell's editor.</summary>
        public object CurrentValue { get; }
    }

    public class BeforeCellExitEditModeEventArgs : EventArgs
    {
        public BeforeCellExitEditModeEventArgs(UltraTreeNodeCell cell)
        {
            Cell = cell;
        }

        public UltraTreeNodeCell Cell { get; }

        /// <summary>Whether the edited text becomes the cell's value; true unless a handler says no.</summary>
        public bool ApplyChanges { get; set; } = true;
    }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public delegate void InitializeDataNodeEventHandler(object sender, InitializeDataNodeEventArgs e);

    public delegate void BeforeCellExitEditModeEventHandler(object sender, BeforeCellExitEditModeEventArgs e);

    public delegate void AfterCellExitEditModeEventHandler(object sender, AfterCellExitEditModeEventArgs e);

    /// <summary>Settings for a tree or a node; a node's own override wins over the tree's.</summary>
    public class Override
    {
        /// <summary>
        /// The change callback does nothing, so NodeAppearance is only kept and nothing here draws
        /// a node with it. The real tree applies it to its nodes.
        /// </summary>
        private readonly AppearanceSlot nodeAppearance = new AppearanceSlot(() => { });

        public UltraTreeColumnSet ColumnSet { get; set; }

        public CellClickAction CellClickAction { get; set; }

        public SelectType SelectionType { get; set; }

        public NodeStyle NodeStyle { get; set; }

        public UIElementBorderStyle BorderStyleNode { get; set; }

        public Appearance NodeAppearance { get { return nodeAppearance.Value; } set { nodeAppearance.Value = value; } }

        public Appearance ActiveNodeAppearance { get; set; }

        public Appearance SelectedNodeAppearance { get; set; }
    }

    public class UltraTreeNodeLayoutInfo
    {
        public Size PreferredCellSize { get; set; }

        public Size PreferredLabelSize { get; set; }

        public Size MinimumCellSize { get; set; }

        public LayoutSizing AllowCellSizing { get; set; }

        public LayoutSizing AllowLabelSizing { get; set; }

        public int OriginX { get; set; }

        public int OriginY { get; set; }

        public int SpanX { get; set; }

        public int SpanY { get; set; }
    }

    public class UltraTreeNodeColumn
    {
        public string Key { get; set; }

        public AllowCellEdit AllowCellEdit { get; set; }

        public DefaultableBoolean AllowSorting { get; set; }

        public ColumnAutoSizeMode AutoSizeMode { get; set; }

        public DefaultableBoolean CanShowExpansionIndicator { get; set; }

        public Appearance CellAppearance { get; set; } = new Appearance();

        public Appearance ActiveCellAppearance { get; set; }

        public UltraTreeNodeLayoutInfo LayoutInfo { get; } = new UltraTreeNodeLayoutInfo();

        public int MaxLength { get; set; }

        /// <summary>Cells are shown as text after the node, so there is no column width to fit.</summary>
        public void PerformAutoResize(ColumnAutoSizeMode mode)
        {
        }
    }

    public class UltraTreeNodeColumnsCollection : Collection<UltraTreeNodeColumn>
    {
    }

    public class UltraTreeColumnSet
    {
        public string Key { get; set; }

        public UltraTreeNodeColumnsCollection Columns { get; } = new UltraTreeNodeColumnsCollection();

        public AllowCellEdit AllowCellEdit { get; set; }

        public LayoutSizing AllowCellSizing { get; set; }

        public UIElementBorderStyle BorderStyleCell { get; set; }

        public UIElementBorderStyle BorderStyleColumnHeader { get; set; }

        public Appearance CellAppearance { get; set; }

        public Appearance ActiveCellAppearance { get; set; }

        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }

        public HeaderStyle HeaderStyle { get; set; }

        public DefaultableBoolean ShowSortIndicators { get; set; }
    }

    public class UltraTreeColumnSetsCollection : Collection<UltraTreeColumnSet>
    {
        public UltraTreeColumnSet this[string key] => this.FirstOrDefault(s => s.Key == key);
    }

    public class UltraTreeColumnSettings
    {
        public UltraTreeColumnSetsCollection ColumnSets { get; } = new UltraTreeColumnSetsCollection();

        public UltraTreeColumnSet RootColumnSet { get; set; }

        public GridBagLayoutAllowMoving AllowColMoving { get; set; }

        public DefaultableBoolean AllowSorting { get; set; }

        public UIElementBorderStyle BorderStyleCell { get; set; }

        public UIElementBorderStyle BorderStyleColumnHeader { get; set; }

        public Appearance ColumnHeaderAppearance { get; set; }

        public HeaderStyle HeaderStyle { get; set; }

        public NodeLayoutLabelPosition LabelPosition { get; set; }

        public ShowBandNodes ShowBandNodes { get; set; }

        public DefaultableBoolean ShowSortIndicators { get; set; }
    }

    public class UltraTreeNodeCell
    {
        private object value;

        internal UltraTreeNodeCell(UltraTreeNode node)
        {
            Node = node;
        }

        internal UltraTreeNode Node { get; }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Node.RefreshDisplay();
            }
        }

        public Appearance Appearance { get; } = new Appearance();
    }

    /// <summary>A node's cells by column index; a cell exists as soon as it is asked for.</summary>
    public class UltraTreeNodeCellsCollection : IEnumerable<UltraTreeNodeCell>
    {
        private readonly UltraTreeNode node;
        private readonly List<UltraTreeNodeCell> cells = new List<UltraTreeNodeCell>();

        internal UltraTreeNodeCellsCollection(UltraTreeNode node)
        {
            this.node = node;
        }

        public UltraTreeNodeCell this[int index]
        {
            get
            {
                while (cells.Count <= index)
                {
                    cells.Add(new UltraTreeNodeCell(node));
                }

                return cells[index];
            }
        }

        public int Count => cells.Count;

        public IEnumerator<UltraTreeNodeCell> GetEnumerator()
        {
            return cells.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The images shown left of a node: Images, or keys/indexes into the tree's ImageList.</summary>
    public class NodeImagesCollection : Collection<object>
    {
        private readonly UltraTreeNode node;

        internal NodeImagesCollection(UltraTreeNode node)
        {
            this.node = node;
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            node.RefreshImage();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            node.RefreshImage();
        }
    }

    /// <summary>The child nodes of a tree or node, as UltraTreeNodes.</summary>
    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly TreeNodeCollection nodes;

        internal TreeNodesCollection(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
        }

        public int Count => nodes.Count;

        public UltraTreeNode this[int index] => (UltraTreeNode)nodes[index];

        public UltraTreeNode this[string key] => (UltraTreeNode)nodes[key];

        public UltraTreeNode Add(string key)
        {
            return Add(key, key);
        }

        public UltraTreeNode Add(string key, string text)
        {
            var node = new UltraTreeNode(key, text);
            Add(node);
            return node;
        }

        public void Add(UltraTreeNode node)
        {
            nodes.Add(node);
            node.OnAdded();
        }

        public void AddRange(UltraTreeNode[] range)
        {
            foreach (var node in range)
            {
                Add(node);
            }
        }

        public void Clear()
        {
            nodes.Clear();
        }

        public bool Exists(string key)
        {
            return nodes.ContainsKey(key);
        }

        public int IndexOf(UltraTreeNode node)
        {
            return nodes.IndexOf(node);
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            return nodes.Cast<UltraTreeNode>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The selected nodes; the TreeView underneath selects one node at a time.</summary>
    public class SelectedNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly UltraTree tree;

        internal SelectedNodesCollection(UltraTree tree)
        {
            this.tree = tree;
        }

        public int Count => tree.SelectedNode == null ? 0 : 1;

        public UltraTreeNode this[int index]
        {
            get
            {
                if (index != 0 || tree.SelectedNode == null)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }

                return (UltraTreeNode)tree.SelectedNode;
            }
        }

        public void Clear()
        {
            tree.SelectedNode = null;
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            if (tree.SelectedNode != null)
            {
                yield return (UltraTreeNode)tree.SelectedNode;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraTreeNode : TreeNode
    {
        private string text;
        private bool expanded;

        public UltraTreeNode() : this(null, null)
        {
        }

        public UltraTreeNode(string key) : this(key, key)
        {
        }

        public UltraTreeNode(string key, string text)
        {
            Name = key;
            this.text = text;
            base.Text = text;
            Cells = new UltraTreeNodeCellsCollection(this);
            LeftImages = new NodeImagesCollection(this);
        }

        /// <summary>The node's own text; its cells' values are shown after it.</summary>
        public new string Text
        {
            get { return text; }
            set
            {
                text = value;
                RefreshDisplay();
            }
        }

        public UltraTreeNodeCellsCollection Cells { get; }

        public NodeImagesCollection LeftImages { get; }

        public new TreeNodesCollection Nodes => new TreeNodesCollection(base.Nodes);

        public new UltraTreeNode Parent => base.Parent as UltraTreeNode;

        /// <summary>The collection this node is in: its parent's nodes or the tree's.</summary>
        public TreeNodesCollection ParentNodesCollection
        {
            get
            {
                if (Parent != null)
                {
                    return Parent.Nodes;
                }

                return (TreeView as UltraTree)?.Nodes;
            }
        }

        public Override Override { get; } = new Override();

        public AllowCellEdit AllowCellEdit { get; set; }

        public bool Expanded
        {
            get { return TreeView != null ? IsExpanded : expanded; }
            set
            {
                expanded = value;
                if (value)
                {
                    Expand();
                }
                else
                {
                    Collapse();
                }
            }
        }

        public bool Selected
        {
            get { return TreeView != null && TreeView.SelectedNode == this; }
            set
            {
                if (TreeView != null)
                {
                    if (value)
                    {
                        TreeView.SelectedNode = this;
                    }
                    else if (TreeView.SelectedNode == this)
                    {
                        TreeView.SelectedNode = null;
                    }
                }
            }
        }

        /// <summary>The data item this node shows when the tree is bound (a DataRowView).</summary>
        public object ListObject { get; internal set; }

        public string ForceApplyResources { get; set; }

        /// <summary>
        /// expandParents is ignored. EnsureVisible expands every collapsed ancestor and scrolls to
        /// the node even when the argument is false, whereas the real node leaves collapsed
        /// ancestors alone when it is false.
        /// </summary>
        public void BringIntoView(bool expandParents)
        {
            EnsureVisible();
        }

        public void RefreshMetrics()
        {
            RefreshDisplay();
        }

        internal void OnAdded()
        {
            if (expanded)
            {
                Expand();
            }

            RefreshImage();
            foreach (UltraTreeNode child in base.Nodes)
            {
                child.OnAdded();
            }
        }

        internal void RefreshDisplay()
        {
            var parts = new List<string>();
            if (!string.IsNullOrEmpty(text))
            {
                parts.Add(text);
            }

            parts.AddRange(Cells.Where(c => c.Value != null && c.Value.ToString().Length > 0).Select(c => c.Value.ToString()));
            base.Text = string.Join("   ", parts);
        }

        internal void RefreshImage()
        {
            if (LeftImages.Count == 0)
            {
                return;
            }

            var image = LeftImages[0];
            if (image is Image img)
            {
                if (TreeView is UltraTree tree)
                {
                    ImageIndex = SelectedImageIndex = tree.AddNodeImage(img);
                }
            }
            else if (image is int index)
            {
                ImageIndex = SelectedImageIndex = index;
            }
            else if (image is string key)
            {
                ImageKey = SelectedImageKey = key;
            }
        }
    }

    public class UltraTree : TreeView, ISupportInitialize
    {
        private readonly AppearanceSlot appearance;
        private readonly Dictionary<Image, int> nodeImages = new Dictionary<Image, int>();
        private object dataSource;
        private TextBox cellEditor;
        private UltraTreeNodeCell editedCell;
        private UltraTreeNodeCell activeCell;

        public UltraTree()
        {
            appearance = new AppearanceSlot(() => appearance.Value.ApplyTo(this));
            SelectedNodes = new SelectedNodesCollection(this);
        }

        public new event AfterNodeSelectEventHandler AfterSelect;

        public event CellValueChangedEventHandler CellValueChanged;

        public event BeforeCellExitEditModeEventHandler BeforeCellExitEditMode;

        public event AfterCellExitEditModeEventHandler AfterCellExitEditMode;

        public event InitializeDataNodeEventHandler InitializeDataNode;

        public Appearance Appearance { get { return appearance.Value; } set { appearance.Value = value; } }

        public new UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                // Every style other than None is drawn as a single line here, while the real tree
                // draws the chosen border style. The getter still returns the value that was set.
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        private UIElementBorderStyle borderStyle;

        public new TreeNodesCollection Nodes => new TreeNodesCollection(base.Nodes);

        public SelectedNodesCollection SelectedNodes { get; }

        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode as UltraTreeNode; }
            set { SelectedNode = value; }
        }

        /// <summary>The cell last made active; making a cell active selects its node.</summary>
        public UltraTreeNodeCell ActiveCell
        {
            get { return activeCell; }
            set
            {
                activeCell = value;
                if (value != null)
                {
                    SelectedNode = value.Node;
                }
            }
        }

        public new UltraTreeNode TopNode
        {
            get { return base.TopNode as UltraTreeNode; }
            set { base.TopNode = value; }
        }

        public UltraTreeColumnSettings ColumnSettings { get; } = new UltraTreeColumnSettings();

        public Override Override { get; set; } = new Override();

        public HideExpansionIndicators HideExpansionIndicators
        {
            // The getter returns only Never or Always, so a Default that was set reads back as
            // Never. The real tree keeps the value that was set.
            get { return ShowPlusMinus ? HideExpansionIndicators.Never : HideExpansionIndicators.Always; }
            set { ShowPlusMinus = value != HideExpansionIndicators.Always; }
        }

        public NodeConnectorStyle NodeConnectorStyle
        {
            get { return ShowLines ? NodeConnectorStyle.Dotted : NodeConnectorStyle.Default; }
            set { ShowLines = value == NodeConnectorStyle.Dotted; }
        }

        public Color NodeConnectorColor
        {
            get { return LineColor; }
            set { LineColor = value; }
        }

        /// <summary>
        /// This value is only kept. Node images go into the ImageList without this colour being
        /// made transparent, while the real tree treats it as transparent in node images.
        /// </summary>
        public Color ImageTransparentColor { get; set; }

        public DefaultableBoolean IncludeCollapsedDescendantsOnRangeSelection { get; set; }

        /// <summary>
        /// This value is only kept. Selection here is always the single TreeView selection, so
        /// Extended and the other multi-select values never let SelectedNodes hold more than one
        /// node, unlike the real tree.
        /// </summary>
        public SelectionBehavior SelectionBehavior { get; set; }

        /// <summary>
        /// This value is only kept. Nodes are drawn as a plain TreeView in every style, while the
        /// real tree lays them out in the chosen style.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }

        /// <summary>
        /// A DataSet or DataTable: each table is a node (its name as text) with a node for each
        /// row (the first column as text, the "ID" or primary key column as key).
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                BindData();
            }
        }

        public UltraTreeNode GetNodeByKey(string key)
        {
            return base.Nodes.Find(key, true).OfType<UltraTreeNode>().FirstOrDefault();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal int AddNodeImage(Image image)
        {
            if (!nodeImages.TryGetValue(image, out var index))
            {
                if (ImageList == null)
                {
                    ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
                }

                ImageList.Images.Add(image);
                index = ImageList.Images.Count - 1;
                nodeImages[image] = index;
            }

            return index;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            var wasSelected = SelectedNode == e.Node;
            base.OnNodeMouseClick(e);
            if (e.Button == MouseButtons.Left && e.Node is UltraTreeNode node
                && (wasSelected || EffectiveClickAction(node) == CellClickAction.Edit))
            {
                BeginCellEdit(node);
            }
        }

        private CellClickAction EffectiveClickAction(UltraTreeNode node)
        {
            return node.Override.CellClickAction != CellClickAction.Default ? node.Override.CellClickAction : Override.CellClickAction;
        }

        /// <summary>Index of the first cell of the node that may be edited, or -1.</summary>
        private int EditableCellIndex(UltraTreeNode node)
        {
            if (node.AllowCellEdit == AllowCellEdit.Disabled || node.AllowCellEdit == AllowCellEdit.ReadOnly)
            {
                return -1;
            }

            var set = node.Override.ColumnSet ?? Override.ColumnSet ?? (node.Level == 0 ? ColumnSettings.RootColumnSet : null);
            if (set != null)
            {
                for (int i = 0; i < set.Columns.Count; i++)
                {
                    var allow = set.Columns[i].AllowCellEdit != AllowCellEdit.Default ? set.Columns[i].AllowCellEdit : set.AllowCellEdit;
                    if (allow == AllowCellEdit.Full)
                    {
                        return i;
                    }
                }

                return -1;
            }

            return node.AllowCellEdit == AllowCellEdit.Full ? 0 : -1;
        }

        private void BeginCellEdit(UltraTreeNode node)
        {
            // Only the first editable cell is ever edited, whichever part of the node was clicked,
            // because cells are shown as text after the node rather than as columns. The real tree
            // edits the clicked cell.
            int index = EditableCellIndex(node);
            if (index < 0 || cellEditor != null)
            {
                return;
            }

            editedCell = node.Cells[index];
            activeCell = editedCell;
            var bounds = node.Bounds;
            cellEditor = new TextBox
            {
                Text = editedCell.Value?.ToString() ?? string.Empty,
                Bounds = new Rectangle(bounds.Left, bounds.Top, Math.Max(80, ClientSize.Width - bounds.Left - 2), bounds.Height + 4),
            };
            cellEditor.TextChanged += (s, e) => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(cellEditor.Text));
            cellEditor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    EndCellEdit(e.KeyCode == Keys.Enter);
                    e.SuppressKeyPress = true;
                }
            };
            cellEditor.Leave += (s, e) => EndCellEdit(true);
            Controls.Add(cellEditor);
            cellEditor.Focus();
            cellEditor.SelectAll();
        }

        private void EndCellEdit(bool apply)
        {
            if (cellEditor == null)
            {
                return;
            }

            var editor = cellEditor;
            var cell = editedCell;
            cellEditor = null;
            editedCell = null;
            if (apply)
            {
                var args = new BeforeCellExitEditModeEventArgs(cell);
                BeforeCellExitEditMode?.Invoke(this, args);
                if (args.ApplyChanges)
                {
                    cell.Value = editor.Text;
                }
            }

            Controls.Remove(editor);
            editor.Dispose();
            AfterCellExitEditMode?.Invoke(this, new AfterCellExitEditModeEventArgs(cell.Node));
        }

        private void BindData()
        {
            BeginUpdate();
            base.Nodes.Clear();
            // Relations between the tables of a DataSet are not followed here. Each table's rows
            // sit only under that table's node, whereas the real tree shows related rows as child
            // nodes.
            var tables = dataSource is DataSet set ? set.Tables.Cast<DataTable>() : dataSource is DataTable single ? new[] { single } : Enumerable.Empty<DataTable>();
            foreach (var table in tables)
            {
                var tableNode = new UltraTreeNode(table.TableName, table.TableName);
                Nodes.Add(tableNode);
                InitializeDataNode?.Invoke(this, new InitializeDataNodeEventArgs(tableNode));
                var keyColumn = table.PrimaryKey.FirstOrDefault() ?? (table.Columns.Contains("ID") ? table.Columns["ID"] : null);
                foreach (DataRowView row in table.DefaultView)
                {
                    var key = keyColumn != null ? row[keyColumn.ColumnName].ToString() : null;
                    // Only the first column becomes the node's text, and no other column is put
                    // into Cells. The real tree shows a bound row's fields as cells.
                    var rowNode = new UltraTreeNode(key, table.Columns.Count > 0 ? row[0].ToString() : string.Empty) { ListObject = row };
                    tableNode.Nodes.Add(rowNode);
                    InitializeDataNode?.Invoke(this, new InitializeDataNodeEventArgs(rowNode));
                }
            }

            EndUpdate();
        }
    }
}
