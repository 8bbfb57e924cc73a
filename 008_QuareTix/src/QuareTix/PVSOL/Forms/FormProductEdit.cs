/*
 * Hosts a product editor inside a dialog that has a navigation tree on the left and OK, Cancel,
 * Close and Help buttons underneath. The caller sets ViewModel and OnShowHelp, places the editor
 * with AddProductUserControl and then calls Initialize, which builds the tree, sets the buttons by
 * ReadOnly and gathers every control into AllControls. Selecting a tree node passes that node's Id
 * to TreeViewSelectCommand. OK runs OKCommand when CanExecute allows it; otherwise ShowError uses
 * the tag of the first error to find the field, switches to its tab and focuses it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.DB;
using QuareTix.ViewModels;
using QuareTix.TelriLor;
using QuareTix.Common.GuiExtensions;
using Infragistics.Win.UltraWinTree;

namespace QuareTix.PVSOL.Forms
{
    public class FormProductEdit : Form, IDbEditView<DBProductEditViewModel>
    {
        #region Private Members

        /// <summary>
        /// Stays null until Initialize runs, so GetControlForTag, GetTabControl and ShowError need
        /// Initialize to have been called first.
        /// </summary>
        private IEnumerable<Control> AllControls;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private UltraTree ultraTree1;
        private Button okButton;
        private Button cancelButton;
        private Button helpButton;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Panel buttonPanel;
        private Button closeButton;

        #endregion

        #region Properties

        public DBProductEditViewModel ViewModel { get; set; }

        public Alsavex_ShowHelp OnShowHelp { get; set; }

        private Color WrongInputColor { get; set; }

        #endregion

        #region Constructors

        public FormProductEdit()
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            WrongInputColor = GuiConfig.Instance.ErrorColor;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The tree occupies column 0 of row 0, so the editor fills the cell beside it, and Dock
        /// Fill makes it grow with the form.
        /// </summary>
        public void AddProductUserControl(UserControl productUC)
        {
            this.tableLayoutPanel1.Controls.Add(productUC,1, 0);
            productUC.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// BeginUpdate and EndUpdate hold back redrawing while every node is added, and the
        /// finished tree is shown fully expanded.
        /// </summary>
        public void FillTreeView(ITreeViewItemViewModel treeViewItemViewModel)
        {
            this.ultraTree1.BeginUpdate();
            FillRecursive(null, treeViewItemViewModel);
            this.ultraTree1.ExpandAll();
            this.ultraTree1.EndUpdate();
        }

        /// <summary>
        /// Returns the first control whose Tag equals the key, or null. Labels are skipped, so a
        /// label that carries the same tag as its input is never returned.
        /// </summary>
        public Control GetControlForTag(string controlTag)
        {
            foreach (Control c in AllControls)
            {
                if (c.Tag != null && c.Tag.Equals(controlTag) && !(c is Infragistics.Win.Misc.UltraLabel))
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Keys are control tags and values are messages. Only the first entry is reported, and an
        /// empty dictionary makes First throw InvalidOperationException.
        /// </summary>
        public void ShowError(Dictionary<string, string> errorList)
        {
            KeyValuePair<string, string> KVP = errorList.First();
            MessageBox.Show(KVP.Value, QuareTix.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);

            Control affectedControl = GetControlForTag(KVP.Key);
            if (affectedControl != null)
            {
                this.GetTabControl().SelectedTab = this.GetTabForControl(affectedControl);

                // Of all control types, only numeric editors get the error background color.
                if (affectedControl is Infragistics.Win.UltraWinEditors.UltraNumericEditor)
                {
                    (affectedControl as Infragistics.Win.UltraWinEditors.UltraNumericEditor).Appearance.BackColor = WrongInputColor;
                }
                affectedControl.Focus();
            }
        }

        /// <summary>
        /// ViewModel must already be set.
        /// </summary>
        public void Initialize()
        {
            FillTreeView(ViewModel.iTreeViewItemViewModel);
            this.Text = ViewModel.ViewCaption;
            this.okButton.Visible = !ViewModel.ReadOnly;
            this.cancelButton.Visible = !ViewModel.ReadOnly;
            this.closeButton.Visible = ViewModel.ReadOnly;

            if (ViewModel.ReadOnly)
            {
                // Centres Close and right-aligns Help with a 10-pixel margin. For example, a
                // 400-wide panel and an 80-wide button give Close a Left of 160.
                this.closeButton.Left = this.buttonPanel.Width / 2 - this.closeButton.Width / 2;
                this.helpButton.Left = this.buttonPanel.Width - this.helpButton.Width - 10;
            }
            AllControls = GuiConfig.GetAllControls(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only the root node is added to the tree directly and selected. The Tag holds the item Id
        /// that ultraTree1_AfterSelect later passes on. The recursion stops when Childs is null or
        /// empty.
        /// </summary>
        private void FillRecursive(UltraTreeNode parentNode, ITreeViewItemViewModel sourceItem)
        {
            UltraTreeNode f = new UltraTreeNode(sourceItem.Caption);
            f.Tag = sourceItem.Id;
            if (parentNode == null)
            {
                ultraTree1.Nodes.Add(f);
                f.Selected = true;
            }
            else
            {
                parentNode.Nodes.Add(f);
            }

            if (sourceItem.Childs == null || sourceItem.Childs.Count() == 0) { return; }
            foreach (ITreeViewItemViewModel child in sourceItem.Childs)
            {
                FillRecursive(f, child);
            }
        }

        /// <summary>
        /// F1 goes through the same path as the Help button.
        /// </summary>
        private void FormProductEdit_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            pictureBox1_Click(null, null);
        }

        private Infragistics.Win.UltraWinTabControl.UltraTabControl GetTabControl()
        {
            foreach (Control c in AllControls)
            {
                if (c is Infragistics.Win.UltraWinTabControl.UltraTabControl)
                {
                    return c as Infragistics.Win.UltraWinTabControl.UltraTabControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches the controls on each tab page. If the control is on none of them, the current
        /// tab is returned, so the selection does not change.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTab GetTabForControl(Control c)
        {
            Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl = this.GetTabControl();
            Infragistics.Win.UltraWinTabControl.UltraTab ret = tabControl.SelectedTab;

            foreach ( Infragistics.Win.UltraWinTabControl.UltraTab tab in tabControl.Tabs)
            {
                foreach (Control child in GuiConfig.GetAllControls(tab.TabPage))
                {
                    if (child.Equals(c))
                    {
                        return tab;
                    }
                }
            }
            return ret;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (OnShowHelp != null)
            {
                OnShowHelp(this);
            }
        }

        private void OKRButton_Click(object sender, EventArgs e)
        {
            // Reset to None so that the dialog stays open when validation fails or OKCommand is
            // null.
            DialogResult = System.Windows.Forms.DialogResult.None;

            if (ViewModel.OKCommand == null) { return; }
            if (!ViewModel.OKCommand.CanExecute(null))
            {
                ShowError(ViewModel.ErrorDictionary);
            }
            else
            {
                ViewModel.OKCommand.Execute(null);
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void ultraTree1_AfterSelect(object sender, SelectEventArgs e)
        {
            // An empty selection is ignored, and only the first newly selected node is used.
            if (e.NewSelections.Count == 0) { return; }
            ViewModel.TreeViewSelectCommand.Execute(e.NewSelections[0].Tag);
        }

        /// <summary>
        /// Attached to buttonPanel.Resize, so Close stays centred when the panel width changes.
        /// </summary>
        private void tableLayoutPanel1_Resize(object sender, EventArgs e)
        {
            this.closeButton.Left = this.buttonPanel.Width / 2 - this.closeButton.Width / 2;
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttonPanel sits in row 1 and spans three columns. Cancel and Close close the dialog
        /// through their Cancel DialogResult, while OK closes it only through OKRButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormProductEdit));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ultraTree1 = new UltraTree();
            this.buttonPanel = new Panel();
            this.closeButton = new Button();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.helpButton = new Button();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.ultraTree1).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, StringTable.StringTable.GetString2(147478));
            this.tableLayoutPanel1.Controls.Add(this.ultraTree1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonPanel, 0, 1);
            this.tableLayoutPanel1.Name = StringTable.StringTable.GetString2(147516);
            // 
            // ultraTree1
            // 
            resources.ApplyResources(this.ultraTree1, StringTable.StringTable.GetString2(147554));
            this.ultraTree1.Name = StringTable.StringTable.GetString2(147606);
            this.ultraTree1.AfterSelect += new AfterNodeSelectEventHandler(this.ultraTree1_AfterSelect);
            // 
            // buttonPanel
            // 
            resources.ApplyResources(this.buttonPanel, StringTable.StringTable.GetString2(147658));
            this.tableLayoutPanel1.SetColumnSpan(this.buttonPanel, 3);
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Controls.Add(this.ultraLabel1);
            this.buttonPanel.Controls.Add(this.helpButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Name = StringTable.StringTable.GetString2(147684);
            this.buttonPanel.Resize += new EventHandler(this.tableLayoutPanel1_Resize);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, StringTable.StringTable.GetString2(147710));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Name = StringTable.StringTable.GetString2(147730);
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, StringTable.StringTable.GetString2(147750));
            this.ultraLabel1.Name = StringTable.StringTable.GetString2(147788);
            // 
            // helpButton
            // 
            resources.ApplyResources(this.helpButton, StringTable.StringTable.GetString2(147826));
            this.helpButton.Image = QuareTix.Images.help;
            this.helpButton.Name = StringTable.StringTable.GetString2(147844);
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, StringTable.StringTable.GetString2(147862));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = StringTable.StringTable.GetString2(147882);
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, StringTable.StringTable.GetString2(147902));
            this.okButton.Name = StringTable.StringTable.GetString2(147916);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OKRButton_Click);
            // 
            // FormProductEdit
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(147930));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = StringTable.StringTable.GetString2(147944);
            this.HelpRequested += new HelpEventHandler(this.FormProductEdit_HelpRequested);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.ultraTree1).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
