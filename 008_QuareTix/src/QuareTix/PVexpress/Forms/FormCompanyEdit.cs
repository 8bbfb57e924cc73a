/*
 * A Windows Forms dialog acts as a passive view for editing companies, and the presenter passed to
 * the constructor owns the data and every decision. The presenter pushes the caption, the name,
 * the read-only flag and a company DataSet into the view through write-only setters, and the
 * DataSet is bound to the tree. User actions go back to the presenter as calls or property writes:
 * toolbar buttons and context menu items, the two filter checkboxes, tree selection and leaving
 * the name editor. UpdateBtnStatus pulls the presenter's Can flags to enable the matching
 * controls. As the tree builds nodes from the data, each node receives a TreeNodeAdapter tag and
 * its image.
 */
using QuareTix.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace QuareTix.PVexpress.Forms
{
    public class FormCompanyEdit : System.Windows.Forms.Form, QuareTix.DB.IDBCompanyEditView
    {
        /// <summary>
        /// Set once in the constructor, every command and filter change goes through this
        /// presenter.
        /// </summary>
        private readonly QuareTix.DB.IDBCompanyEditPresenter presenter;
        /// <summary>
        /// Owns the context menu, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first because the central configuration and the color
        /// settings below touch the controls it creates.
        /// </summary>
        public FormCompanyEdit(QuareTix.DB.IDBCompanyEditPresenter iDBCompanyEditPresenter)
        {
            InitializeComponent();
            
            //Zentral konfigurierte Defaulteinstellungen an Controls übermitteln
            QuareTix.Common.GuiConfig.Instance.ConfigureControls(this);

            presenter = iDBCompanyEditPresenter;           

            treeCompanies.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;

            // Farbanpassung
            BackColor = QuareTix.PVSOL.Configuration.ColorsPV.BottomPanelsBordersToolBars;
            splitContainer.BackColor = QuareTix.PVSOL.Configuration.ColorsPV.BottomPanelsBordersToolBars;
            panelFilter.BackColor = QuareTix.PVSOL.Configuration.ColorsPV.BottomPanelsBordersToolBars;            
        }

        /// <summary>
        /// Only setters exist, because the presenter writes state into the view and never reads it
        /// back through these properties.
        /// </summary>
        public string CaptionText
        {
            set { Text = value; }
        }

        public string CompanyName
        {
            set { txtCompanyName.Value = value; }
        }

        public string InternetAdress
        {
            set
            {
            }
        }

        /// <summary>
        /// This only shows or hides the read-only label, and whether the name can be edited is
        /// decided separately in UpdateBtnStatus.
        /// </summary>
        public bool IsReadOnly
        {
            set { lblReadOnly.Visible = value; }
        }

        /// <summary>
        /// Rebinding and expanding happen between BeginUpdate and EndUpdate so the tree repaints
        /// once. Binding raises InitializeDataNode for each node it creates.
        /// </summary>
        public DataSet SetAllCompanies
        {
            set
            {
                treeCompanies.BeginUpdate();
                treeCompanies.DataSource = value;
                treeCompanies.ExpandAll();
                treeCompanies.EndUpdate();
            }
        }

        /// <summary>
        /// Node keys are matched against Guid.ToString(), the 36-character hyphenated form. An id
        /// with no matching node leaves the selection unchanged, and BringIntoView scrolls the
        /// found node into sight.
        /// </summary>
        public void SelectCompany(System.Guid companyID)
        {
            Infragistics.Win.UltraWinTree.UltraTreeNode utnCompanyNode = treeCompanies.GetNodeByKey(companyID.ToString());
            if (utnCompanyNode != null)
            {
                treeCompanies.ActiveNode = utnCompanyNode;
                treeCompanies.ActiveNode.BringIntoView(true);
            }
        }

        /// <summary>
        /// Each presenter flag is read once and applied to both the toolbar button and the context
        /// menu item, so the two entry points stay consistent. The OK button follows CanOk.
        /// </summary>
        public void UpdateBtnStatus()
        {
            bool bEditProduct = presenter.CanDeleteProduct;
            tsbDeleteCompany.Enabled = bEditProduct;
            tsmiDeleteCompany.Enabled = bEditProduct;

            bool bAddCompanyToFavorites = presenter.CanAddCompanyToFavorites;
            tsmiAddToFavorites.Enabled = bAddCompanyToFavorites;
            tsbAddToFavorites.Enabled = bAddCompanyToFavorites;

            bool bRemoveCompanyFromFavorites = presenter.CanRemoveCompanyFromFavorites;
            tsmiRemoveFromFavorites.Enabled = bRemoveCompanyFromFavorites;
            tsbRemoveFromFavorites.Enabled = bRemoveCompanyFromFavorites;

            bool bEditCompany = presenter.CanEditCompany;
            txtCompanyName.Enabled = bEditCompany;

            btnOk.Enabled = presenter.CanOk;
        }

        public void UpdateTreeView()
        {
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to Click, so Checked already holds the new state. The presenter write sits inside
        /// BeginUpdate and EndUpdate so any tree changes it causes paint once.
        /// </summary>
        private void OnFilterUserdefinied(object sender, System.EventArgs e)
        {
            treeCompanies.BeginUpdate(); 
            presenter.OnlyUserDefinied = chkOnlyUserDefined.Checked;
            treeCompanies.EndUpdate();
        }

        /// <summary>
        /// Same pattern as the user-defined filter, but for the favorites flag.
        /// </summary>
        private void OnFilterFavorites(object sender, System.EventArgs e)
        {
            treeCompanies.BeginUpdate();
            presenter.OnlyFavorites = chkOnlyFavorites.Checked;
            treeCompanies.EndUpdate();
        }

        /// <summary>
        /// The toolbar handlers below and the context menu handlers further down route to the same
        /// presenter calls.
        /// </summary>
        private void OnNewCompany(object sender, System.EventArgs e)
        {
            presenter.NewCompany();
        }

        private void OnAddCompanyToFavorites(object sender, System.EventArgs e)
        {
            presenter.AddCompanyToFavorites();
        }

        private void OnCopyCompany(object sender, System.EventArgs e)
        {
            presenter.CopyCompany();
        }

        private void OnDeleteProduct(object sender, System.EventArgs e)
        {
            DeleteProduct();
        }

        /// <summary>
        /// Only OK deletes. Cancel, or closing the box (which also returns Cancel), leaves the data
        /// untouched.
        /// </summary>
        private void DeleteProduct()
        {
            // Are you sure you want to delete '{0}'? 
            if (System.Windows.Forms.MessageBox.Show(String.Format(QuareTix.Properties.Resources.RS_WollenSie0Loeschen, "")
                , QuareTix.Properties.Resources.RS_WollenSieDenDatensatzLoeschen
                , MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                presenter.DeleteCompany();
            }
        }

        private void OnTNRemoveCompanyFromFavorites(object sender, System.EventArgs e)
        {
            presenter.RemoveCompanyFromFavorites();
        }

        /// <summary>
        /// Runs when focus leaves the name editor. If the presenter rejects the text, an error is
        /// shown and the name is not written back. The finally block keeps BeginUpdate and
        /// EndUpdate balanced on that early return and on any exception.
        /// </summary>
        private void UltraTextEditor1_Leave(object sender, System.EventArgs e)
        {          
            try
            {
                treeCompanies.BeginUpdate();

                // empty company name validation
                if (false == presenter.CanSave(txtCompanyName.Text))
                {
                    System.Windows.Forms.MessageBox.Show(QuareTix.Properties.Resources.RS_FehlerLeeresUnternehmen,
                        QuareTix.Properties.Resources.RS_Fehler);
                    return;
                }

                presenter.CompanyName = txtCompanyName.Text;
            }
            finally
            {
                treeCompanies.EndUpdate();
            }
        }

        /// <summary>
        /// An empty selection leaves the presenter's selection as it was. For a bound node, the id
        /// column of the underlying DataRow is parsed as a Guid, which throws FormatException if
        /// the text is not Guid-shaped. A node without a row object sets the empty Guid.
        /// </summary>
        private void treeCompanies_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            if (e.NewSelections.Count == 0)
            {
                return;
            }

            if (e.NewSelections[0].ListObject != null)
            {
                presenter.SelectedCompanyID = new Guid(((System.Data.DataRowView)e.NewSelections[0].ListObject).Row[StringTable.StringTable.GetString2(222346)].ToString());
            }
            else
            {
                presenter.SelectedCompanyID = new System.Guid();
            }
        }

        /// <summary>
        /// Called per node during binding. Row-backed nodes take their adapter from a column of the
        /// row, and other nodes get one from the presenter by caption. The image is added only when
        /// none exists, so re-initializing a node does not stack images.
        /// </summary>
        private void treeCompanies_InitializeDataNode(object sender, Infragistics.Win.UltraWinTree.InitializeDataNodeEventArgs e)
        {
            if (e.Node.ListObject != null)
            {
                e.Node.Tag = ((System.Data.DataRowView)e.Node.ListObject).Row[StringTable.StringTable.GetString2(222354)] as QuareTix.DB.TreeNodeAdapter;
            }
            else
            {
                e.Node.Tag = presenter.GetTreeNodeAdpterFromCaption(e.Node.Text);
            }

            if (e.Node.LeftImages.Count == 0)
            {
                e.Node.LeftImages.Add((e.Node.Tag as QuareTix.DB.TreeNodeAdapter).Picture);
            }            
        }

        /// <summary>
        /// This and the next four handlers serve the context menu items and mirror the toolbar
        /// handlers.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            presenter.NewCompany();
        }

        private void copyToolStripButton_Click(object sender, System.EventArgs e)
        {
            presenter.CopyCompany();
        }

        private void toolStripButton3_Click(object sender, System.EventArgs e)
        {
            DeleteProduct();
        }

        private void toolStripButton6_Click(object sender, System.EventArgs e)
        {
            presenter.AddCompanyToFavorites();
        }

        private void toolStripButton9_Click(object sender, System.EventArgs e)
        {
            presenter.RemoveCompanyFromFavorites();
        }

        /// <summary>
        /// Disposes the component container, and with it the context menu, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and suspends layout, applies localized resources by key, and wires
        /// events, then resumes layout in reverse nesting. OK and Cancel carry DialogResult values,
        /// so in a modal dialog they close the form with that result.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCompanyEdit));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            splitContainer = new System.Windows.Forms.SplitContainer();
            treeCompanies = new Infragistics.Win.UltraWinTree.UltraTree();
            contextMenuTree = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiNewCompany = new System.Windows.Forms.ToolStripMenuItem();
            tsmiCopyCompany = new System.Windows.Forms.ToolStripMenuItem();
            tsmiDeleteCompany = new System.Windows.Forms.ToolStripMenuItem();
            tsmiAddToFavorites = new System.Windows.Forms.ToolStripMenuItem();
            tsmiRemoveFromFavorites = new System.Windows.Forms.ToolStripMenuItem();
            toolStrip = new System.Windows.Forms.ToolStrip();
            tsbNewCompany = new System.Windows.Forms.ToolStripButton();
            tsbCopyCompany = new System.Windows.Forms.ToolStripButton();
            tsbDeleteCompany = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbAddToFavorites = new System.Windows.Forms.ToolStripButton();
            tsbRemoveFromFavorites = new System.Windows.Forms.ToolStripButton();
            tableLayoutPanelCompany = new System.Windows.Forms.TableLayoutPanel();
            txtHomepage = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            txtCompanyName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            lblCompanyName = new Infragistics.Win.Misc.UltraLabel();
            panelFilter = new System.Windows.Forms.Panel();
            chkOnlyFavorites = new System.Windows.Forms.CheckBox();
            chkOnlyUserDefined = new System.Windows.Forms.CheckBox();
            tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            lblReadOnly = new Infragistics.Win.Misc.UltraLabel();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeCompanies).BeginInit();
            contextMenuTree.SuspendLayout();
            toolStrip.SuspendLayout();
            tableLayoutPanelCompany.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtHomepage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCompanyName).BeginInit();
            panelFilter.SuspendLayout();
            tableLayoutPanelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(splitContainer, StringTable.StringTable.GetString2(222386));
            splitContainer.Name = StringTable.StringTable.GetString2(222420);
            splitContainer.Panel1.Controls.Add(treeCompanies);
            splitContainer.Panel1.Controls.Add(toolStrip);
            splitContainer.Panel2.Controls.Add(tableLayoutPanelCompany);
            splitContainer.Panel2.Controls.Add(panelFilter);
            // 
            // treeCompanies
            // 
            treeCompanies.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            treeCompanies.ContextMenuStrip = contextMenuTree;
            resources.ApplyResources(treeCompanies, StringTable.StringTable.GetString2(222454));
            treeCompanies.Name = StringTable.StringTable.GetString2(222494);
            treeCompanies.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(treeCompanies_AfterSelect);
            treeCompanies.InitializeDataNode += new Infragistics.Win.UltraWinTree.InitializeDataNodeEventHandler(treeCompanies_InitializeDataNode);
            // 
            // contextMenuTree
            // 
            contextMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                tsmiNewCompany,
                tsmiCopyCompany,
                tsmiDeleteCompany,
                tsmiAddToFavorites,
                tsmiRemoveFromFavorites});
            contextMenuTree.Name = StringTable.StringTable.GetString2(222534);
            resources.ApplyResources(contextMenuTree, StringTable.StringTable.GetString2(222572));
            // 
            // tsmiNewCompany
            // 
            tsmiNewCompany.Image = Images.neu;
            tsmiNewCompany.Name = StringTable.StringTable.GetString2(222610);
            resources.ApplyResources(tsmiNewCompany, StringTable.StringTable.GetString2(222654));
            tsmiNewCompany.Click += new System.EventHandler(toolStripButton1_Click);
            // 
            // tsmiCopyCompany
            // 
            tsmiCopyCompany.Image = Images.kopieren;
            tsmiCopyCompany.Name = StringTable.StringTable.GetString2(222698);
            resources.ApplyResources(tsmiCopyCompany, StringTable.StringTable.GetString2(222744));
            tsmiCopyCompany.Click += new System.EventHandler(copyToolStripButton_Click);
            // 
            // tsmiDeleteCompany
            // 
            tsmiDeleteCompany.Image = Images.loeschen;
            tsmiDeleteCompany.Name = StringTable.StringTable.GetString2(222790);
            resources.ApplyResources(tsmiDeleteCompany, StringTable.StringTable.GetString2(222840));
            tsmiDeleteCompany.Click += new System.EventHandler(toolStripButton3_Click);
            // 
            // tsmiAddToFavorites
            // 
            tsmiAddToFavorites.Image = Images.favoriten_hinzufuegen;
            tsmiAddToFavorites.Name = StringTable.StringTable.GetString2(222890);
            resources.ApplyResources(tsmiAddToFavorites, StringTable.StringTable.GetString2(222952));
            tsmiAddToFavorites.Click += new System.EventHandler(toolStripButton6_Click);
            // 
            // tsmiRemoveFromFavorites
            // 
            tsmiRemoveFromFavorites.Image = Images.favoriten_loeschen;
            tsmiRemoveFromFavorites.Name = StringTable.StringTable.GetString2(223014);
            resources.ApplyResources(tsmiRemoveFromFavorites, StringTable.StringTable.GetString2(223090));
            tsmiRemoveFromFavorites.Click += new System.EventHandler(toolStripButton9_Click);
            // 
            // toolStrip
            // 
            toolStrip.BackColor = System.Drawing.Color.White;
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                tsbNewCompany,
                tsbCopyCompany,
                tsbDeleteCompany,
                toolStripSeparator1,
                tsbAddToFavorites,
                tsbRemoveFromFavorites});
            toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            resources.ApplyResources(toolStrip, StringTable.StringTable.GetString2(223166));
            toolStrip.Name = StringTable.StringTable.GetString2(223190);
            toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // tsbNewCompany
            // 
            tsbNewCompany.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbNewCompany.Image = Images.neu;
            resources.ApplyResources(tsbNewCompany, StringTable.StringTable.GetString2(223214));
            tsbNewCompany.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            tsbNewCompany.Name = StringTable.StringTable.GetString2(223250);
            tsbNewCompany.Click += new System.EventHandler(OnNewCompany);
            // 
            // tsbCopyCompany
            // 
            tsbCopyCompany.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbCopyCompany.Image = Images.kopieren;
            resources.ApplyResources(tsbCopyCompany, StringTable.StringTable.GetString2(223286));
            tsbCopyCompany.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            tsbCopyCompany.Name = StringTable.StringTable.GetString2(223328);
            tsbCopyCompany.Click += new System.EventHandler(OnCopyCompany);
            // 
            // tsbDeleteCompany
            // 
            tsbDeleteCompany.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbDeleteCompany.Image = Images.loeschen;
            resources.ApplyResources(tsbDeleteCompany, StringTable.StringTable.GetString2(223370));
            tsbDeleteCompany.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            tsbDeleteCompany.Name = StringTable.StringTable.GetString2(223416);
            tsbDeleteCompany.Click += new System.EventHandler(OnDeleteProduct);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = StringTable.StringTable.GetString2(223462);
            resources.ApplyResources(toolStripSeparator1, StringTable.StringTable.GetString2(223504));
            // 
            // tsbAddToFavorites
            // 
            tsbAddToFavorites.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbAddToFavorites.Image = Images.favoriten_hinzufuegen;
            resources.ApplyResources(tsbAddToFavorites, StringTable.StringTable.GetString2(223546));
            tsbAddToFavorites.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            tsbAddToFavorites.Name = StringTable.StringTable.GetString2(223612);
            tsbAddToFavorites.Click += new System.EventHandler(OnAddCompanyToFavorites);
            // 
            // tsbRemoveFromFavorites
            // 
            tsbRemoveFromFavorites.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbRemoveFromFavorites.Image = Images.favoriten_loeschen;
            resources.ApplyResources(tsbRemoveFromFavorites, StringTable.StringTable.GetString2(223678));
            tsbRemoveFromFavorites.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            tsbRemoveFromFavorites.Name = StringTable.StringTable.GetString2(223750);
            tsbRemoveFromFavorites.Click += new System.EventHandler(OnTNRemoveCompanyFromFavorites);
            // 
            // tableLayoutPanelCompany
            // 
            resources.ApplyResources(tableLayoutPanelCompany, StringTable.StringTable.GetString2(223822));
            tableLayoutPanelCompany.Controls.Add(txtHomepage, 2, 2);
            tableLayoutPanelCompany.Controls.Add(txtCompanyName, 2, 1);
            tableLayoutPanelCompany.Controls.Add(lblCompanyName, 1, 1);
            tableLayoutPanelCompany.Name = StringTable.StringTable.GetString2(223872);
            // 
            // txtHomepage
            // 
            resources.ApplyResources(txtHomepage, StringTable.StringTable.GetString2(223922));
            txtHomepage.MaxLength = 255;
            txtHomepage.Name = StringTable.StringTable.GetString2(223962);
            // 
            // txtCompanyName
            // 
            resources.ApplyResources(txtCompanyName, StringTable.StringTable.GetString2(224002));
            txtCompanyName.MaxLength = 255;
            txtCompanyName.Name = StringTable.StringTable.GetString2(224058);
            txtCompanyName.Leave += new System.EventHandler(UltraTextEditor1_Leave);
            // 
            // lblCompanyName
            // 
            resources.ApplyResources(lblCompanyName, StringTable.StringTable.GetString2(224114));
            resources.ApplyResources(appearance1, StringTable.StringTable.GetString2(224160));
            resources.ApplyResources(appearance1.FontData, StringTable.StringTable.GetString2(224186));
            appearance1.ForceApplyResources = StringTable.StringTable.GetString2(224230);
            lblCompanyName.Appearance = appearance1;
            lblCompanyName.Name = StringTable.StringTable.GetString2(224252);
            // 
            // panelFilter
            // 
            panelFilter.Controls.Add(chkOnlyFavorites);
            panelFilter.Controls.Add(chkOnlyUserDefined);
            resources.ApplyResources(panelFilter, StringTable.StringTable.GetString2(224298));
            panelFilter.Name = StringTable.StringTable.GetString2(224314);
            // 
            // chkOnlyFavorites
            // 
            resources.ApplyResources(chkOnlyFavorites, StringTable.StringTable.GetString2(224330));
            chkOnlyFavorites.Name = StringTable.StringTable.GetString2(224386);
            chkOnlyFavorites.UseVisualStyleBackColor = true;
            chkOnlyFavorites.Click += new System.EventHandler(OnFilterFavorites);
            // 
            // chkOnlyUserDefined
            // 
            resources.ApplyResources(chkOnlyUserDefined, StringTable.StringTable.GetString2(224442));
            chkOnlyUserDefined.Name = StringTable.StringTable.GetString2(224490);
            chkOnlyUserDefined.UseVisualStyleBackColor = true;
            chkOnlyUserDefined.Click += new System.EventHandler(OnFilterUserdefinied);
            // 
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(tableLayoutPanelButtons, StringTable.StringTable.GetString2(224538));
            tableLayoutPanelButtons.Controls.Add(lblReadOnly, 0, 0);
            tableLayoutPanelButtons.Controls.Add(btnCancel, 4, 0);
            tableLayoutPanelButtons.Controls.Add(btnOk, 3, 0);
            tableLayoutPanelButtons.Name = StringTable.StringTable.GetString2(224576);
            tableLayoutPanelButtons.SetColumnSpan(lblReadOnly, 3);
            // 
            // lblReadOnly
            // 
            resources.ApplyResources(lblReadOnly, StringTable.StringTable.GetString2(224614));
            lblReadOnly.Name = StringTable.StringTable.GetString2(224652);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, StringTable.StringTable.GetString2(224690));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Name = StringTable.StringTable.GetString2(224708);
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, StringTable.StringTable.GetString2(224726));
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Name = StringTable.StringTable.GetString2(224746);
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(OnCheckedChanged);
            // 
            // FormCompanyEdit
            // 
            resources.ApplyResources(this, StringTable.StringTable.GetString2(224766));
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainer);
            Controls.Add(tableLayoutPanelButtons);
            Name = StringTable.StringTable.GetString2(224780);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel1.PerformLayout();
            splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeCompanies).EndInit();
            contextMenuTree.ResumeLayout(false);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            tableLayoutPanelCompany.ResumeLayout(false);
            tableLayoutPanelCompany.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtHomepage).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCompanyName).EndInit();
            panelFilter.ResumeLayout(false);
            panelFilter.PerformLayout();
            tableLayoutPanelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls, created in InitializeComponent and referenced by the handlers
        /// above.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree treeCompanies;
        private Infragistics.Win.Misc.UltraLabel lblReadOnly;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCompanyName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHomepage;
        private Infragistics.Win.Misc.UltraLabel lblCompanyName;
        private System.Windows.Forms.CheckBox chkOnlyFavorites;
        private System.Windows.Forms.CheckBox chkOnlyUserDefined;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCompany;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbNewCompany;
        private System.Windows.Forms.ToolStripButton tsbCopyCompany;
        private System.Windows.Forms.ToolStripButton tsbDeleteCompany;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbAddToFavorites;
        private System.Windows.Forms.ToolStripButton tsbRemoveFromFavorites;
        private System.Windows.Forms.ContextMenuStrip contextMenuTree;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewCompany;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyCompany;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteCompany;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddToFavorites;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveFromFavorites;
    }
}
