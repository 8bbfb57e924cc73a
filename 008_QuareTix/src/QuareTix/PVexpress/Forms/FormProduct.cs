/*
 * Product picker dialog that implements IProductView. It shows a tree of view-model items on the
 * left and a grid bound to a product DataTable on the right. The presenter pushes data and state
 * into the form through the IProductView setters and the Update*BtnStatus methods. The form sends
 * user actions from toolbars, context menus, checkboxes, grid edits and tree selection back to
 * presenter methods, and keeps the presenter's SelectedProductID in step with the grid's active
 * row. Calls that change data are wrapped in BeginUpdate/EndUpdate so the controls redraw only
 * once. Visible grid columns come from the presenter on InitializeLayout and are sent back on OK,
 * Cancel and double-click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.DB;
using QuareTix;
using QuareTix.Properties;
using QuareTix.ViewModels;
using QuareTix.PVSOL.Configuration;
using QuareTix.TelriLor;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;
using Infragistics.Win;

using EncodedStrings = global::StringTable.StringTable;

namespace QuareTix.PVexpress.Forms
{
	public class FormProduct : Form, IProductView
	{
		// --------------------------------------------------------------------------
		private readonly IProductPresenter m_IProductPresenter;
		private IConstraintManager m_IConstraintManager;
		/// <summary>
		/// True only while SelectCompany changes the tree selection from code, so that
		/// m_tvProducts_AfterSelect returns early and does not pass that selection on to the view
		/// model.
		/// </summary>
		private bool m_IsSelecting = false;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel m_tlpMain;
		private System.Windows.Forms.Panel m_tscSelection;
		private System.Windows.Forms.SplitContainer m_splitContainer;
		private System.Windows.Forms.TableLayoutPanel m_tlpCompanies;
		private System.Windows.Forms.ToolStrip m_tsCompanies;
		private System.Windows.Forms.ToolStripButton m_btnAddFavoriteCompany;
		private System.Windows.Forms.ToolStripButton m_btnRemoveFavoriteCompany;
		private System.Windows.Forms.TableLayoutPanel m_tlpProducts;
		private System.Windows.Forms.ToolStrip m_tsProducts;
		private System.Windows.Forms.ToolStripButton m_btnNewProduct;
		private System.Windows.Forms.ToolStripButton m_btnEditProduct;
		private System.Windows.Forms.ToolStripButton m_btnDeleteProduct;
		private System.Windows.Forms.ToolStripSeparator m_tsSeparator1;
		private System.Windows.Forms.ToolStripButton m_btnVisibleColumns;
		private System.Windows.Forms.ToolStripSeparator m_tsSeparator2;
		private System.Windows.Forms.ToolStripButton m_btnFavoriteInsert;
		private System.Windows.Forms.ToolStripButton m_btnFavoriteDelete;
		private Infragistics.Win.UltraWinGrid.UltraGrid m_ugProducts;
		private Infragistics.Win.UltraWinTree.UltraTree m_tvProducts;
		private System.Windows.Forms.ToolStripButton m_ToolCopyProduct;
		private System.Windows.Forms.ContextMenuStrip m_ctxmnuProducts;
		private System.Windows.Forms.ToolStripMenuItem m_ctxmnuNewProduct;
		private System.Windows.Forms.ToolStripMenuItem m_ctxmnuEditProduct;
		private System.Windows.Forms.ToolStripMenuItem m_ContextMenuCopy;
		private System.Windows.Forms.ToolStripMenuItem m_ContextMenuAddFavorite;
		private System.Windows.Forms.ToolStripMenuItem m_ContextMenuRemoveFavorite;
		private System.Windows.Forms.ToolStripMenuItem m_ctxmnuDeleteProduct;
		private System.Windows.Forms.ContextMenuStrip m_ctxmnuCompanies;
		private System.Windows.Forms.ToolStripMenuItem m_ctxmnuAddFavoriteCompany;
		private System.Windows.Forms.ToolStripMenuItem m_ctxmnuRemoveFavoriteCompany;
		private System.Windows.Forms.ToolStripSeparator m_tsSeparator3;
		private System.Windows.Forms.ToolStripLabel m_lblSearch;
		private System.Windows.Forms.ToolStripTextBox m_ecSearch;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.Button m_btnOk;
		private System.Windows.Forms.TableLayoutPanel m_tstcSelection;
		private System.Windows.Forms.CheckBox m_cbViewCompleteSelectionList;
		private System.Windows.Forms.CheckBox m_cbOnlyUserDefined;
		private System.Windows.Forms.ToolStripLabel m_lblSearchHint;
		private System.Windows.Forms.Button m_btnHelp;
		private System.Windows.Forms.Button m_btnUnSelected;
		private System.Windows.Forms.Button m_btnSelected;
		private System.Windows.Forms.CheckBox m_cbOnlyCecCertifiedProducts;
		private System.Windows.Forms.Label m_lblSelection;
		/// <summary>
		/// Backs OnShowHelp; while it is null, F1 and the Help button do nothing.
		/// </summary>
		private Alsavex_ShowHelp OnShowHelpControl;


		// --------------------------------------------------------------------------
		public FormProduct(IProductPresenter iProductPresenter, IConstraintManager iConstraintManager)
		{
			// Must run first, because every control field used below is created inside
			// InitializeComponent.
			InitializeComponent();

			m_IConstraintManager = iConstraintManager;

			Cursor.Current = Cursors.WaitCursor;

			// -- Crc
			m_cbOnlyCecCertifiedProducts.Tag = Resources.CRC_Visibility;
			// The Tag is set before this call, so it is already on the checkbox when
			// ConfigureControls receives the form; the next line then hides the checkbox whatever
			// that call did.
			GuiConfig.Instance.ConfigureControls(this);
			m_cbOnlyCecCertifiedProducts.Visible = false;

			m_IProductPresenter = iProductPresenter;
			Text = iProductPresenter.CaptionText;

			Cursor.Current = Cursors.Default;

			m_tvProducts.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;

			// Both setup methods read presenter flags, so they must run after m_IProductPresenter
			// is assigned above.
			this.SetupSelection();
			this.SetupType();
		}

		#region Implementation of IProductView
		public DataSet CompanyDataSet
		{
			set
			{
				// Painting is suspended while the tree is rebound and expanded, so it redraws once
				// instead of once per node.
				m_tvProducts.BeginUpdate();
				m_tvProducts.DataSource = value;

				m_tvProducts.ExpandAll();
				m_tvProducts.EndUpdate();
			}
		}

		public bool CrcVisible
		{
			set { m_cbOnlyCecCertifiedProducts.Checked = value; }
		}

		public bool DeleteBtnEnabled
		{
			set { m_btnDeleteProduct.Enabled = value; }
		}

		public bool OKBtnEnabled
		{
			set { m_btnOk.Enabled = value; }
		}
		private void UpdateProductName() { }

		public Alsavex_ShowHelp OnShowHelp
		{
			get
			{
				Alsavex_ShowHelp result = OnShowHelpControl;
				return result;
			}
			set { OnShowHelpControl = value; }
		}

		public DataTable ProductTable
		{
			set
			{
				Stopwatch sw = new Stopwatch();
				sw.Start();
				m_ugProducts.BeginUpdate();
				// Setting DataSource raises the grid's InitializeLayout event, whose handler
				// applies the presenter's visible-column list to the new columns.
				m_ugProducts.DataSource = value;
				m_ugProducts.EndUpdate();
				UpdateProductName();
				sw.Stop();
				long elapsed = sw.ElapsedMilliseconds;
			}
		}

		public DataTable ProductTypeTable
		{
			set { }
		}


		// -------------------------------------------------------------------------
		private DBProductViewModel ViewModel { get; set; }

		/// <summary>
		/// Stores the view model that FillTreeView and m_tvProducts_AfterSelect read; it must be
		/// set before either runs.
		/// </summary>
		public DBProductViewModel TreeViewItemViewModel
		{
			set
			{
				ViewModel = value;
			}
		}

		public bool UserDefinedSelected
		{
			set { m_cbOnlyUserDefined.Checked = value; }
		}

		public bool WithNotAvailableSelected
		{
			set { m_cbViewCompleteSelectionList.Checked = value; }
		}

		/// <summary>
		/// Only false changes anything: OK is hidden, Cancel gets the close caption, and Help moves
		/// left of Cancel with an 8 px gap, e.g. Cancel.Left 500 and Help.Width 90 give Help.Left
		/// 402.
		/// </summary>
		public bool WithProductSelection
		{
			set
			{
				if (!value)
				{
					m_btnOk.Visible = false;
					m_btnCancel.Text = Resources.RS_Schliessen;
					m_btnHelp.Left = m_btnCancel.Left - m_btnHelp.Width - 8;
				}
			}
		}

		#endregion

		// -------------------------------------------------------------------------
		public void UpdateButtonStatus()
		{
		}

		// -------------------------------------------------------------------------
		public void FillTreeView()
		{
			// Rebuilds the whole tree: it clears the nodes, adds each root item recursively
			// through FillNode, and expands everything.
			m_tvProducts.BeginUpdate();

			m_tvProducts.Nodes.Clear();
			foreach (ITreeViewItemViewModel iTreeViewItemViewModel in this.ViewModel.TreeViewViewModel)
			{
				this.FillNode(null, iTreeViewItemViewModel);
			}
			m_tvProducts.ExpandAll();

			m_tvProducts.EndUpdate();
		}

		/// <summary>
		/// The tree must have at least two root nodes, since Nodes[1] is read directly. Guid.Empty
		/// preselects that second root node. Otherwise its children are searched by comparing each
		/// Tag's Id string with companyID, and the first match wins.
		/// </summary>
		public void SelectCompany(Guid companyID)
		{
			m_IsSelecting = true;
			UltraTreeNode selectedNode = null;
			if (companyID.Equals(Guid.Empty))
			{
				//select 1st user node
				selectedNode = m_tvProducts.Nodes[1];
			}
			foreach (UltraTreeNode utn in m_tvProducts.Nodes[1].Nodes)
			{
				if ((utn.Tag as ITreeViewItemViewModel).Id.ToString().Equals(companyID.ToString()))
				{
					selectedNode = utn;
					break;
				}
			}

			if (selectedNode != null)
			{
				// Selecting raises AfterSelect, which m_IsSelecting suppresses. Setting TopNode
				// scrolls the node to the top of the view.
				selectedNode.Selected = true;
				m_tvProducts.ActiveNode = selectedNode;
				m_tvProducts.TopNode = selectedNode;
			}

			m_IsSelecting = false;
		}

		/// <summary>
		/// Each row's "ID" cell is parsed as a Guid, which throws if the text is not one, and
		/// compared with the presenter's SelectedProductID. The first match becomes the active row.
		/// With no match, the first row is activated and its ID is written back to the presenter.
		/// An empty grid leaves both unchanged.
		/// </summary>
		public void SelectProduct(Guid productID)
		{
			Guid tempID;
			foreach (UltraGridRow row in m_ugProducts.Rows)
			{
				tempID = new Guid((row.ListObject as DataRowView).Row["ID"].ToString());

				if (tempID.Equals(m_IProductPresenter.SelectedProductID))
				{
					m_ugProducts.ActiveRow = row;
					return;
				}
			}

			if (m_ugProducts.Rows.Count > 0)
			{
				m_IProductPresenter.SelectedProductID = new Guid((m_ugProducts.Rows[0].ListObject as DataRowView).Row["ID"].ToString());
				m_ugProducts.ActiveRow = m_ugProducts.Rows[0];
			}
		}

		/// <summary>
		/// Switches the grid from whole-row selection to cell selection and allows updates. Editing
		/// column 0 this way is what raises CellChange, which in turn calls the selection-list
		/// methods.
		/// </summary>
		public void SetGridColumnEditor(int columnIndex)
		{
			m_ugProducts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			m_ugProducts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;

			// columnIndex der der SelectCheckboxspalte
			m_ugProducts.DisplayLayout.Bands[0].Columns[0].CellActivation = Activation.AllowEdit;
			m_ugProducts.DisplayLayout.Bands[0].Columns[columnIndex].CellDisplayStyle = CellDisplayStyle.Default;
		}

		public void ShowMessage(string message)
		{
			MessageBox.Show(message);
		}

		// -------------------------------------------------------------------------
		#region Control Visibility

		public void UdateCopyProductBtnStatus()
		{
			bool visible = m_IProductPresenter.CanCopyProduct;

			m_ToolCopyProduct.Enabled = visible;
			m_ContextMenuCopy.Enabled = visible;
		}

		/// <summary>
		/// Sets the delete, edit and OK buttons and the matching context-menu items from the
		/// presenter's current Can* flags.
		/// </summary>
		public void UpdateCompanyCategoryBtnStatus()
		{
			bool addVisible = m_IProductPresenter.CanAddCompanyToSelectionList;
			bool remveVisible = m_IProductPresenter.CanRemoveCompanyFromSelectionList;
			bool addFavoritesVisible = m_IProductPresenter.AddCompanyToSelectionListVisible;

			m_btnDeleteProduct.Enabled = m_IProductPresenter.CanDeleteProduct;
			m_btnEditProduct.Enabled = m_IProductPresenter.CanEditProduct;

			m_btnOk.Enabled = m_IProductPresenter.CanOk;
			m_ctxmnuDeleteProduct.Enabled = m_IProductPresenter.CanDeleteProduct;
			m_ctxmnuEditProduct.Enabled = m_IProductPresenter.CanEditProduct;
		}

		/// <summary>
		/// Both this method and UpdateProductFavoritesBtnStatus set m_ContextMenuAddFavorite, so
		/// whichever runs last decides its state.
		/// </summary>
		public void UpdateCompanyFavoritesBtnStatus()
		{
			bool removeFavoritesVisible = m_IProductPresenter.CanRemoveCompanyFromFavorites;
			bool addFavoritesVisible = m_IProductPresenter.CanAddCompanyToFavorites;

			m_btnRemoveFavoriteCompany.Enabled = removeFavoritesVisible;
			m_btnAddFavoriteCompany.Enabled = addFavoritesVisible;

			m_ContextMenuAddFavorite.Enabled = addFavoritesVisible;
			m_ctxmnuRemoveFavoriteCompany.Enabled = removeFavoritesVisible;
			m_ctxmnuAddFavoriteCompany.Enabled = addFavoritesVisible;
		}

		public void UpdateDeleteProductBtnStatus()
		{
			bool visible = m_IProductPresenter.CanDeleteProduct;
			m_ctxmnuDeleteProduct.Enabled = visible;
			m_btnDeleteProduct.Enabled = visible;
		}

		public void UpdateEditProductBtnStatus()
		{
			bool visible = m_IProductPresenter.CanEditProduct;
			m_ctxmnuEditProduct.Enabled = visible;
			m_btnEditProduct.Enabled = visible;
		}

		public void UpdateNewProductBtnStatus()
		{
			bool visible = m_IProductPresenter.CanNewProduct;
			m_btnNewProduct.Enabled = visible;
			m_ctxmnuNewProduct.Enabled = visible;
		}

		public void UpdateProductFavoritesBtnStatus()
		{
			bool addFavoritesVisible = m_IProductPresenter.CanAddProductToFavorites;
			bool removeFavoritesVisible = m_IProductPresenter.CanRemoveProductFromFavorites;

			m_btnFavoriteDelete.Enabled = removeFavoritesVisible;
			m_btnFavoriteInsert.Enabled = addFavoritesVisible;

			m_ContextMenuAddFavorite.Enabled = addFavoritesVisible;
			m_ContextMenuRemoveFavorite.Enabled = removeFavoritesVisible;
		}

		public void UpdateSelectBtnStatus()
		{
			// Both selection buttons follow the same presenter flag.
			m_btnUnSelected.Enabled = m_IProductPresenter.CanChangeProductSelection;
			m_btnSelected.Enabled = m_IProductPresenter.CanChangeProductSelection;
		}

		#endregion //Control Visibility

		#region Methods
		// -------------------------------------------------------------------------
		private void DeleteProduct()
		{
			// If the user cancels the confirmation, the early return still passes through finally,
			// so the cursor is reset.
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				bool answer = MessageBox.Show(Resources.WollenSieDieAuswahlLoeschen, Resources.rs_Bestaetigung, MessageBoxButtons.OKCancel) == DialogResult.OK;
				if (!answer)
				{ return; }

				m_ugProducts.BeginUpdate();
				m_IProductPresenter.DeleteProduct();
				m_ugProducts.EndUpdate();

				// SelectProduct compares rows with the presenter's SelectedProductID, so once the
				// deleted row is gone the first remaining row becomes active.
				SelectProduct(Guid.Empty);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Each node gets a fresh random Guid key, so keys stay unique even when captions repeat.
		/// The Tag holds the view-model item, which SelectCompany and AfterSelect read back.
		/// Recursion goes as deep as the Childs nesting.
		/// </summary>
		private void FillNode(UltraTreeNode parentNode, ITreeViewItemViewModel iTreeViewItemViewModel)
		{
			Guid nodeKey = Guid.NewGuid();
			UltraTreeNode utn = new UltraTreeNode(nodeKey.ToString(), iTreeViewItemViewModel.Caption);
			utn.Tag = iTreeViewItemViewModel;
			utn.LeftImages.Add(iTreeViewItemViewModel.Picture);

			if (parentNode == null)
			{
				m_tvProducts.Nodes.Add(utn);
			}
			else
			{
				parentNode.Nodes.Add(utn);
			}

			if (iTreeViewItemViewModel.Childs.Count == 0) //no sub-elements
			{
				return;
			}

			foreach (ITreeViewItemViewModel iTreeViewItemViewModelChild in iTreeViewItemViewModel.Childs)
			{
				this.FillNode(utn, iTreeViewItemViewModelChild);
			}
		}

		/// <summary>
		/// F1 on the form and the Help button both invoke the same delegate, passing the form.
		/// </summary>
		private void FormProduct_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			if (this.OnShowHelp != null)
			{
				this.OnShowHelp(this);
			}
		}

		private void m_btnHelp_Click(object sender, EventArgs e)
		{
			if (this.OnShowHelp != null)
			{
				this.OnShowHelp(this);
			}
		}

		private void m_btnNewProduct_Click(object sender, EventArgs e)
		{
			NewProduct();
		}

		private void NewProduct()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				m_ugProducts.BeginUpdate();
				m_IProductPresenter.NewProduct();
				m_ugProducts.EndUpdate();

				// The presenter is expected to have set SelectedProductID to the new product; if
				// no row matches, SelectProduct falls back to the first row.
				SelectProduct(m_IProductPresenter.SelectedProductID);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// When the presenter allows product selection, the two buttons and the two row-0
		/// checkboxes swap parents. The buttons go into the table's columns 0 and 1, and the
		/// checkboxes go into the bottom panel. A control has only one parent, so each is removed
		/// before it is added elsewhere.
		/// </summary>
		private void SetupSelection()
		{
			if (m_IProductPresenter.CanShowProductSelection)
			{
				m_btnSelected.Visible = true;
				m_btnUnSelected.Visible = true;

				m_tstcSelection.Controls.Remove(m_cbOnlyUserDefined);
				m_tstcSelection.Controls.Remove(m_cbViewCompleteSelectionList);

				m_tscSelection.Controls.Remove(m_btnSelected);
				m_tscSelection.Controls.Remove(m_btnUnSelected);

				m_tstcSelection.Controls.Add(m_btnSelected);
				m_tstcSelection.Controls.Add(m_btnUnSelected);

				m_tstcSelection.SetColumn(m_btnSelected, 0);
				m_tstcSelection.SetColumn(m_btnUnSelected, 1);

				m_tscSelection.Controls.Add(m_cbOnlyUserDefined);
				m_tscSelection.Controls.Add(m_cbViewCompleteSelectionList);
			}
		}

		private void SetupType()
		{
			// The user-defined filter can be toggled only when the presenter allows user-created
			// products.
			m_cbOnlyUserDefined.Enabled = m_IProductPresenter.CanSelectUserCreated;
		}

		#endregion //Methods

		#region Ereignisbehandlung

		#region Click

		/// <summary>
		/// Wired to the company toolbar's add button; the company context menu's add item uses
		/// m_btnFavoriteInsertPF_Click, which makes the same call.
		/// </summary>
		private void m_btnAddFavoriteCompany_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				m_IProductPresenter.AddCompanyToFavorites();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void m_btnCopyProduct_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				m_IProductPresenter.CopyProduct();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void m_btnDeleteProduct_Click(object sender, EventArgs e)
		{
			DeleteProduct();
		}

		/// <summary>
		/// Wired to m_btnRemoveFavoriteCompany on the company toolbar, not to m_btnFavoriteDelete;
		/// that product button is wired to m_btnFavoriteDeletePF_Click.
		/// </summary>
		private void m_btnFavoriteDelete_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				m_IProductPresenter.RemoveCompanyFromFavorites();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void m_btnFavoriteDeletePF_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				m_IProductPresenter.RemoveProductFromFavorites();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Wired to the product toolbar's m_btnFavoriteInsert.
		/// </summary>
		private void m_btnFavoriteInsert_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				m_IProductPresenter.AddProductToFavorites();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void m_btnFavoriteInsertPF_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				m_IProductPresenter.AddCompanyToFavorites();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void m_btnShowSelectedProduct_Click(object sender, EventArgs e)
		{
			m_IProductPresenter.ShowSelectedProduct();
		}

		private void m_ctnmnuAddFavorite_Click(object sender, EventArgs e)
		{
			m_IProductPresenter.AddProductToFavorites();
		}

		/// <summary>
		/// Wired to the Edit context-menu item, so it matches the Edit toolbar button and opens the
		/// selected product.
		/// </summary>
		private void m_ctnmnuCopy_Click(object sender, EventArgs e)
		{
			m_IProductPresenter.ShowSelectedProduct();
		}

		private void m_ctnmnuCopyProduct_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				m_IProductPresenter.CopyProduct();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// DeleteProduct resets the cursor in its own finally, and this finally resets it once
		/// more.
		/// </summary>
		private void m_ctxmnuDeleteProduct_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				DeleteProduct();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void m_ctxmnuNewProduct_Click(object sender, EventArgs e)
		{
			NewProduct();
		}

		private void m_ctxmnuRemoveFavorite_Click(object sender, EventArgs e)
		{
			m_IProductPresenter.RemoveCompanyFromFavorites();
		}

		private void m_ctxmnuRemoveFavoritePF_Click(object sender, EventArgs e)
		{
			m_IProductPresenter.RemoveProductFromFavorites();
		}

		/// <summary>
		/// The search box is cleared whenever it loses focus.
		/// </summary>
		private void m_ecSearch_Leave(object sender, EventArgs e)
		{
			m_ecSearch.Text = "";
		}

		private void m_ecSearch_TextChanged(object sender, EventArgs e)
		{
			// Text that changes while the box lacks focus does not refilter the grid.
			if (!m_ecSearch.Focused)
			{ return; }

			m_ugProducts.BeginUpdate();
			m_IProductPresenter.FilterProduct(m_ecSearch.Text);
			m_ugProducts.EndUpdate();
		}
		#endregion //Click


		// -------------------------------------------------------------------------
		#region Methods

		// -------------------------------------------------------------------------
		private void AddCompanyToCategoryEvent(object sender, EventArgs e)
		{
			// The button is disabled during the presenter call and then always re-enabled,
			// whatever CanChangeProductSelection says. Tree and grid painting are both suspended
			// around the call.
			m_btnSelected.Enabled = false;
			m_tvProducts.BeginUpdate();
			m_ugProducts.BeginUpdate();
			m_IProductPresenter.AddCompanyToCategory();
			m_ugProducts.EndUpdate();
			m_tvProducts.EndUpdate();
			m_btnSelected.Enabled = true;
		}

		private void RemoveCompanyFromCategoryEvent(object sender, EventArgs e)
		{
			m_btnUnSelected.Enabled = false;
			m_tvProducts.BeginUpdate();
			m_ugProducts.BeginUpdate();

			m_IProductPresenter.RemoveCompanyFromCategory();

			m_ugProducts.EndUpdate();
			m_tvProducts.EndUpdate();
			m_btnUnSelected.Enabled = true;
		}

		/// <summary>
		/// Collects the keys of the non-hidden band-0 columns in the band's column order, not their
		/// on-screen order. For example, with A hidden and B, C shown, the list is ["B","C"].
		/// </summary>
		private void SaveVisibleColumns()
		{
			var visibleColumns = new List<string>();

			foreach (var column in this.m_ugProducts.DisplayLayout.Bands[0].Columns)
			{
				if (!column.Hidden)
				{
					visibleColumns.Add(column.Key);
				}
			}
			m_IProductPresenter.SaveVisibleColumns(visibleColumns);
		}

		private void SaveVisibleColumnsEvent(object sender, EventArgs e)
		{
			SaveVisibleColumns();
		}

		/// <summary>
		/// Cancel also saves the column choice; the button's DialogResult then closes the form.
		/// </summary>
		private void m_btnCancel_Click(object sender, EventArgs e)
		{
			SaveVisibleColumns();
		}

		private void ToolOnlyCECCertifiedProductsClick(object sender, EventArgs e)
		{
			m_tvProducts.BeginUpdate();

			// The checkbox has already toggled Checked before Click is raised, so the new state is
			// the one passed on.
			m_IProductPresenter.OnlyCecCertifiedProducts = m_cbOnlyCecCertifiedProducts.Checked;

			m_tvProducts.EndUpdate();
		}

		private void ToolOnlyUserDefiniedClick(object sender, EventArgs e)
		{
			m_tvProducts.BeginUpdate();

			m_IProductPresenter.OnlyUserDefinied = m_cbOnlyUserDefined.Checked;

			m_tvProducts.EndUpdate();
		}

		private void umViewCompleteSelectionListClick(object sender, EventArgs e)
		{
			m_tvProducts.BeginUpdate();

			m_IProductPresenter.WithNotAvailableProducts = m_cbViewCompleteSelectionList.Checked;

			m_tvProducts.EndUpdate();
		}

		private void m_btnVisiableColumns_Click(object sender, EventArgs e)
		{
			// The chooser is styled in m_ugProductsGrid_BeforeColumnChooserDisplayed before it
			// appears.
			this.m_ugProducts.ShowColumnChooser(Resources.Spaltenauswahl);
		}

		#endregion //Methods

		#region Buttons Enabled

		private void m_ugProductsGrid_AfterCellActivate(object sender, EventArgs e)
		{
			// This handler relies on ActiveRow being non-null when a cell is activated, and the
			// row's "ID" text must parse as a Guid.
			m_IProductPresenter.SelectedProductID = new Guid((this.m_ugProducts.ActiveRow.ListObject as DataRowView).Row["ID"].ToString());
		}

		private void m_ugProductsGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			// ActiveRow can be null here, so the presenter is updated only when a row is active.
			UltraGridRow selectedRow = this.m_ugProducts.ActiveRow;

			if (selectedRow != null)
			{
				m_IProductPresenter.SelectedProductID = new Guid((selectedRow.ListObject as DataRowView).Row["ID"].ToString());
			}
		}

		private void m_ugProductsGrid_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
		{
			e.Dialog.ColumnChooserControl.DisplayLayout.Appearance.BackColor = ColorsPV.BackGround;
			e.Dialog.ColumnChooserControl.Font = GuiConfig.Instance.AlsavexFont;
			e.Dialog.ColumnChooserControl.Style = ColumnChooserStyle.AllColumnsWithCheckBoxes;
			e.Dialog.Width = 300;
			e.Dialog.Height = 400;
			e.Dialog.StartPosition = FormStartPosition.CenterScreen;
		}

		/// <summary>
		/// Sets the product from the active row, then adds it to or removes it from the selection
		/// list depending on the edited checkbox value. The editor's value is read because the edit
		/// has not yet been committed to the cell during CellChange.
		/// </summary>
		private void m_ugProductsGrid_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			this.m_tvProducts.BeginUpdate();

			UltraGridRow selectedRow = this.m_ugProducts.ActiveRow;
			m_IProductPresenter.SelectedProductID = new Guid((selectedRow.ListObject as DataRowView).Row["ID"].ToString());

			bool selected = e.Cell.Column.Editor.Value.ToBool();

			if (selected)
			{
				m_IProductPresenter.AddSelectedProductToSelectionList();
			}
			else
			{
				m_IProductPresenter.RemoveSelectedProductFromSelectionList();
			}

			this.m_tvProducts.EndUpdate();
		}

		/// <summary>
		/// On a modally shown form, setting DialogResult closes the dialog. Columns are saved only
		/// on the OK path.
		/// </summary>
		private void m_ugProductsGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			if (m_IProductPresenter.CanOk)
			{
				this.DialogResult = DialogResult.OK;
				this.SaveVisibleColumns();
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// First hides every band-0 column and shows in the chooser only those whose key appears
		/// among AllVisibleColumnsDict's values; the select column is always left out. Then, in
		/// VisibleColumnsDict enumeration order, each named column is made visible, read-only plain
		/// text, at positions 0, 1, 2 and so on. For example, values Name then Power give Name
		/// position 0 and Power position 1.
		/// </summary>
		private void m_ugProductsGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			var visibleColumnsInModel = m_IProductPresenter.VisibleColumnsDict;

			foreach (var column in m_ugProducts.DisplayLayout.Bands[0].Columns)
			{
				column.Hidden = true;

				if (m_IProductPresenter.AllVisibleColumnsDict.ContainsValue(column.Key))
				{
					column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
				}
				else
				{
					column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

				}

				if (column.Key.Equals(Resources.SelektierenColumn))
				{
					column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
				}
			}

			int position = 0;
			foreach (var visibleKeyValue in visibleColumnsInModel)
			{
				string columnName = visibleKeyValue.Value;
				if (m_ugProducts.DisplayLayout.Bands[0].Columns.Count == 0)
				{
					continue;
				}

				// Columns[columnName] throws if the name is not a column key, so the presenter's
				// names must match the DataTable's columns.
				this.m_ugProducts.DisplayLayout.Bands[0].Columns[columnName].CellActivation = Activation.Disabled;
				this.m_ugProducts.DisplayLayout.Bands[0].Columns[columnName].CellDisplayStyle = CellDisplayStyle.PlainText;
				this.m_ugProducts.DisplayLayout.Bands[0].Columns[columnName].Hidden = false;
				this.m_ugProducts.DisplayLayout.Bands[0].Columns[columnName].Header.VisiblePosition = position++;
				this.m_ugProducts.DisplayLayout.Bands[0].Columns[columnName].Layout.Override.RowSelectorAppearance.BackColor = ColorsPV.Selection;
				this.m_ugProducts.DisplayLayout.Bands[0].Columns[columnName].Layout.Override.SelectedCellAppearance.BackColor = ColorsPV.Selection;
				this.m_ugProducts.DisplayLayout.Bands[0].Columns[columnName].Layout.Override.SelectedRowAppearance.BackColor = ColorsPV.Selection;
				this.m_ugProducts.DisplayLayout.Bands[0].Columns[columnName].Layout.Override.RowEditTemplateUIType = RowEditTemplateUIType.None;

			}
		}

		private void m_tvProducts_AfterSelect(object sender, SelectEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				if (m_IsSelecting)
				{
					return;
				}
				// A selection event with no new node is ignored; otherwise only the first selected
				// node is passed to the view model.
				if (e.NewSelections.Count == 0)
				{
					return;
				}
				this.ViewModel.OnTreeViewItemSelect(
					null,
				   e.NewSelections[0].Tag as ITreeViewItemViewModel);
				this.UpdateProductName();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion //Buttons Enabled

		// -------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			// Disposes the container that owns the two context menus, along with any other
			// components registered with it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion //Ereignisbehandlung

		#region Designer

		/// <summary>
		/// Builds the controls, applies localized resources through ComponentResourceManager, and
		/// wires every handler used above. Layout stays suspended until the end. OK and Cancel
		/// carry DialogResult values, so the form closes after their Click handlers run.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProduct));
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
			this.m_splitContainer = new System.Windows.Forms.SplitContainer();
			this.m_tlpCompanies = new System.Windows.Forms.TableLayoutPanel();
			this.m_tsCompanies = new System.Windows.Forms.ToolStrip();
			this.m_btnAddFavoriteCompany = new System.Windows.Forms.ToolStripButton();
			this.m_btnRemoveFavoriteCompany = new System.Windows.Forms.ToolStripButton();
			this.m_tvProducts = new Infragistics.Win.UltraWinTree.UltraTree();
			this.m_ctxmnuCompanies = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_ctxmnuAddFavoriteCompany = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ctxmnuRemoveFavoriteCompany = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tlpProducts = new System.Windows.Forms.TableLayoutPanel();
			this.m_tstcSelection = new System.Windows.Forms.TableLayoutPanel();
			this.m_cbViewCompleteSelectionList = new System.Windows.Forms.CheckBox();
			this.m_cbOnlyUserDefined = new System.Windows.Forms.CheckBox();
			this.m_cbOnlyCecCertifiedProducts = new System.Windows.Forms.CheckBox();
			this.m_lblSelection = new System.Windows.Forms.Label();
			this.m_ugProducts = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.m_ctxmnuProducts = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_ctxmnuNewProduct = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ctxmnuEditProduct = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ContextMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ctxmnuDeleteProduct = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ContextMenuAddFavorite = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ContextMenuRemoveFavorite = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsProducts = new System.Windows.Forms.ToolStrip();
			this.m_btnNewProduct = new System.Windows.Forms.ToolStripButton();
			this.m_btnEditProduct = new System.Windows.Forms.ToolStripButton();
			this.m_ToolCopyProduct = new System.Windows.Forms.ToolStripButton();
			this.m_btnDeleteProduct = new System.Windows.Forms.ToolStripButton();
			this.m_tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_btnVisibleColumns = new System.Windows.Forms.ToolStripButton();
			this.m_tsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.m_btnFavoriteInsert = new System.Windows.Forms.ToolStripButton();
			this.m_btnFavoriteDelete = new System.Windows.Forms.ToolStripButton();
			this.m_tsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.m_lblSearch = new System.Windows.Forms.ToolStripLabel();
			this.m_ecSearch = new System.Windows.Forms.ToolStripTextBox();
			this.m_lblSearchHint = new System.Windows.Forms.ToolStripLabel();
			this.m_tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.m_tscSelection = new System.Windows.Forms.Panel();
			this.m_btnSelected = new System.Windows.Forms.Button();
			this.m_btnUnSelected = new System.Windows.Forms.Button();
			this.m_btnOk = new System.Windows.Forms.Button();
			this.m_btnHelp = new System.Windows.Forms.Button();
			this.m_btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
			this.m_splitContainer.Panel1.SuspendLayout();
			this.m_splitContainer.Panel2.SuspendLayout();
			this.m_splitContainer.SuspendLayout();
			this.m_tlpCompanies.SuspendLayout();
			this.m_tsCompanies.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_tvProducts)).BeginInit();
			this.m_ctxmnuCompanies.SuspendLayout();
			this.m_tlpProducts.SuspendLayout();
			this.m_tstcSelection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ugProducts)).BeginInit();
			this.m_ctxmnuProducts.SuspendLayout();
			this.m_tsProducts.SuspendLayout();
			this.m_tlpMain.SuspendLayout();
			this.m_tscSelection.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_splitContainer
			// 
			resources.ApplyResources(this.m_splitContainer, EncodedStrings.GetString2(239692));
			this.m_splitContainer.Name = EncodedStrings.GetString2(239726);
			this.m_splitContainer.Panel1.Controls.Add(this.m_tlpCompanies);
			this.m_splitContainer.Panel2.Controls.Add(this.m_tlpProducts);
			// 
			// m_tlpCompanies
			// 
			resources.ApplyResources(this.m_tlpCompanies, EncodedStrings.GetString2(239760));
			this.m_tlpCompanies.Controls.Add(this.m_tsCompanies, 0, 0);
			this.m_tlpCompanies.Controls.Add(this.m_tvProducts, 0, 1);
			this.m_tlpCompanies.Name = EncodedStrings.GetString2(239810);
			// 
			// m_tsCompanies
			// 
			this.m_tsCompanies.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.m_tsCompanies, EncodedStrings.GetString2(239860));
			this.m_tsCompanies.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_btnAddFavoriteCompany,
				this.m_btnRemoveFavoriteCompany});
			this.m_tsCompanies.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.m_tsCompanies.Name = EncodedStrings.GetString2(239884);
			this.m_tsCompanies.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// m_btnAddFavoriteCompany
			// 
			this.m_btnAddFavoriteCompany.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_btnAddFavoriteCompany.Image = Images.favoriten_hinzufuegen;
			resources.ApplyResources(this.m_btnAddFavoriteCompany, EncodedStrings.GetString2(239908));
			this.m_btnAddFavoriteCompany.Name = EncodedStrings.GetString2(239974);
			this.m_btnAddFavoriteCompany.Click += new System.EventHandler(this.m_btnAddFavoriteCompany_Click);
			// 
			// m_btnRemoveFavoriteCompany
			// 
			this.m_btnRemoveFavoriteCompany.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_btnRemoveFavoriteCompany.Image = Images.favoriten_loeschen;
			resources.ApplyResources(this.m_btnRemoveFavoriteCompany, EncodedStrings.GetString2(240040));
			this.m_btnRemoveFavoriteCompany.Name = EncodedStrings.GetString2(240100);
			this.m_btnRemoveFavoriteCompany.Click += new System.EventHandler(this.m_btnFavoriteDelete_Click);
			// 
			// m_tvProducts
			// 
			this.m_tvProducts.ContextMenuStrip = this.m_ctxmnuCompanies;
			resources.ApplyResources(this.m_tvProducts, EncodedStrings.GetString2(240160));
			this.m_tvProducts.HideSelection = false;
			this.m_tvProducts.Name = EncodedStrings.GetString2(240184);
			this.m_tvProducts.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.m_tvProducts_AfterSelect);
			// 
			// m_ctxmnuCompanies
			// 
			this.m_ctxmnuCompanies.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_ctxmnuAddFavoriteCompany,
				this.m_ctxmnuRemoveFavoriteCompany});
			this.m_ctxmnuCompanies.Name = EncodedStrings.GetString2(240208);
			resources.ApplyResources(this.m_ctxmnuCompanies, EncodedStrings.GetString2(240236));
			// 
			// m_ctxmnuAddFavoriteCompany
			// 
			this.m_ctxmnuAddFavoriteCompany.Image = Images.favoriten_hinzufuegen;
			this.m_ctxmnuAddFavoriteCompany.Name = EncodedStrings.GetString2(240264);
			resources.ApplyResources(this.m_ctxmnuAddFavoriteCompany, EncodedStrings.GetString2(240326));
			this.m_ctxmnuAddFavoriteCompany.Click += new System.EventHandler(this.m_btnFavoriteInsertPF_Click);
			// 
			// m_ctxmnuRemoveFavoriteCompany
			// 
			this.m_ctxmnuRemoveFavoriteCompany.Image = Images.favoriten_loeschen;
			this.m_ctxmnuRemoveFavoriteCompany.Name = EncodedStrings.GetString2(240388);
			resources.ApplyResources(this.m_ctxmnuRemoveFavoriteCompany, EncodedStrings.GetString2(240454));
			this.m_ctxmnuRemoveFavoriteCompany.Click += new System.EventHandler(this.m_ctxmnuRemoveFavorite_Click);
			// 
			// m_tlpProducts
			// 
			resources.ApplyResources(this.m_tlpProducts, EncodedStrings.GetString2(240520));
			this.m_tlpProducts.Controls.Add(this.m_tstcSelection, 0, 2);
			this.m_tlpProducts.Controls.Add(this.m_ugProducts, 0, 1);
			this.m_tlpProducts.Controls.Add(this.m_tsProducts, 0, 0);
			this.m_tlpProducts.Name = EncodedStrings.GetString2(240558);
			// 
			// m_tstcSelection
			// 
			resources.ApplyResources(this.m_tstcSelection, EncodedStrings.GetString2(240596));
			this.m_tstcSelection.Controls.Add(this.m_cbViewCompleteSelectionList, 1, 0);
			this.m_tstcSelection.Controls.Add(this.m_cbOnlyUserDefined, 0, 0);
			this.m_tstcSelection.Controls.Add(this.m_cbOnlyCecCertifiedProducts, 0, 1);
			this.m_tstcSelection.Controls.Add(this.m_lblSelection, 2, 0);
			this.m_tstcSelection.Name = EncodedStrings.GetString2(240644);
			// 
			// m_cbViewCompleteSelectionList
			// 
			resources.ApplyResources(this.m_cbViewCompleteSelectionList, EncodedStrings.GetString2(240692));
			this.m_cbViewCompleteSelectionList.Name = EncodedStrings.GetString2(240748);
			this.m_cbViewCompleteSelectionList.UseVisualStyleBackColor = true;
			this.m_cbViewCompleteSelectionList.Click += new System.EventHandler(this.umViewCompleteSelectionListClick);
			// 
			// m_cbOnlyUserDefined
			// 
			resources.ApplyResources(this.m_cbOnlyUserDefined, EncodedStrings.GetString2(240804));
			this.m_cbOnlyUserDefined.Name = EncodedStrings.GetString2(240852);
			this.m_cbOnlyUserDefined.UseVisualStyleBackColor = true;
			this.m_cbOnlyUserDefined.Click += new System.EventHandler(this.ToolOnlyUserDefiniedClick);
			// 
			// m_cbOnlyCecCertifiedProducts
			// 
			resources.ApplyResources(this.m_cbOnlyCecCertifiedProducts, EncodedStrings.GetString2(240900));
			this.m_tstcSelection.SetColumnSpan(this.m_cbOnlyCecCertifiedProducts, 3);
			this.m_cbOnlyCecCertifiedProducts.Name = EncodedStrings.GetString2(240926);
			this.m_cbOnlyCecCertifiedProducts.UseVisualStyleBackColor = true;
			this.m_cbOnlyCecCertifiedProducts.Click += new System.EventHandler(this.ToolOnlyCECCertifiedProductsClick);
			// 
			// m_lblSelection
			// 
			resources.ApplyResources(this.m_lblSelection, EncodedStrings.GetString2(240952));
			this.m_lblSelection.Name = EncodedStrings.GetString2(240984);
			// 
			// m_ugProducts
			// 
			this.m_ugProducts.ContextMenuStrip = this.m_ctxmnuProducts;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			resources.ApplyResources(appearance1, EncodedStrings.GetString2(241016));
			resources.ApplyResources(appearance1.FontData, EncodedStrings.GetString2(241042));
			appearance1.ForceApplyResources = EncodedStrings.GetString2(241086);
			this.m_ugProducts.DisplayLayout.Appearance = appearance1;
			this.m_ugProducts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.m_ugProducts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.m_ugProducts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance2, EncodedStrings.GetString2(241108));
			resources.ApplyResources(appearance2.FontData, EncodedStrings.GetString2(241134));
			appearance2.ForceApplyResources = EncodedStrings.GetString2(241178);
			this.m_ugProducts.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			resources.ApplyResources(appearance3, EncodedStrings.GetString2(241200));
			resources.ApplyResources(appearance3.FontData, EncodedStrings.GetString2(241226));
			appearance3.ForceApplyResources = EncodedStrings.GetString2(241270);
			this.m_ugProducts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.m_ugProducts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			resources.ApplyResources(appearance4, EncodedStrings.GetString2(241292));
			resources.ApplyResources(appearance4.FontData, EncodedStrings.GetString2(241318));
			appearance4.ForceApplyResources = EncodedStrings.GetString2(241362);
			this.m_ugProducts.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.m_ugProducts.DisplayLayout.MaxColScrollRegions = 1;
			this.m_ugProducts.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance5, EncodedStrings.GetString2(241384));
			resources.ApplyResources(appearance5.FontData, EncodedStrings.GetString2(241410));
			appearance5.ForceApplyResources = EncodedStrings.GetString2(241454);
			this.m_ugProducts.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			resources.ApplyResources(appearance6, EncodedStrings.GetString2(241476));
			resources.ApplyResources(appearance6.FontData, EncodedStrings.GetString2(241502));
			appearance6.ForceApplyResources = EncodedStrings.GetString2(241546);
			this.m_ugProducts.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.m_ugProducts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.m_ugProducts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.m_ugProducts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.m_ugProducts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			this.m_ugProducts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.m_ugProducts.DisplayLayout.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.None;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance7, EncodedStrings.GetString2(241568));
			resources.ApplyResources(appearance7.FontData, EncodedStrings.GetString2(241594));
			appearance7.ForceApplyResources = EncodedStrings.GetString2(241638);
			this.m_ugProducts.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.LightGray;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			resources.ApplyResources(appearance8, EncodedStrings.GetString2(241660));
			resources.ApplyResources(appearance8.FontData, EncodedStrings.GetString2(241686));
			appearance8.ForceApplyResources = EncodedStrings.GetString2(241730);
			this.m_ugProducts.DisplayLayout.Override.CellAppearance = appearance8;
			this.m_ugProducts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.m_ugProducts.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance9, EncodedStrings.GetString2(241752));
			resources.ApplyResources(appearance9.FontData, EncodedStrings.GetString2(241778));
			appearance9.ForceApplyResources = EncodedStrings.GetString2(241822);
			this.m_ugProducts.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			this.m_ugProducts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.m_ugProducts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			appearance10.BorderColor = System.Drawing.Color.Silver;
			resources.ApplyResources(appearance10, EncodedStrings.GetString2(241844));
			resources.ApplyResources(appearance10.FontData, EncodedStrings.GetString2(241872));
			appearance10.ForceApplyResources = EncodedStrings.GetString2(241918);
			this.m_ugProducts.DisplayLayout.Override.RowAppearance = appearance10;
			this.m_ugProducts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.m_ugProducts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.m_ugProducts.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.m_ugProducts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance11, EncodedStrings.GetString2(241940));
			resources.ApplyResources(appearance11.FontData, EncodedStrings.GetString2(241968));
			appearance11.ForceApplyResources = EncodedStrings.GetString2(242014);
			this.m_ugProducts.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
			this.m_ugProducts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.m_ugProducts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			resources.ApplyResources(this.m_ugProducts, EncodedStrings.GetString2(242036));
			this.m_ugProducts.Name = EncodedStrings.GetString2(242060);
			this.m_ugProducts.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			this.m_ugProducts.AfterCellActivate += new System.EventHandler(this.m_ugProductsGrid_AfterCellActivate);
			this.m_ugProducts.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.m_ugProductsGrid_InitializeLayout);
			this.m_ugProducts.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.m_ugProductsGrid_CellChange);
			this.m_ugProducts.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.m_ugProductsGrid_AfterSelectChange);
			this.m_ugProducts.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.m_ugProductsGrid_DoubleClickCell);
			this.m_ugProducts.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.m_ugProductsGrid_BeforeColumnChooserDisplayed);
			// 
			// m_ctxmnuProducts
			// 
			this.m_ctxmnuProducts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_ctxmnuNewProduct,
				this.m_ctxmnuEditProduct,
				this.m_ContextMenuCopy,
				this.m_ctxmnuDeleteProduct,
				this.m_ContextMenuAddFavorite,
				this.m_ContextMenuRemoveFavorite});
			this.m_ctxmnuProducts.Name = EncodedStrings.GetString2(242084);
			resources.ApplyResources(this.m_ctxmnuProducts, EncodedStrings.GetString2(242122));
			// 
			// m_ctxmnuNewProduct
			// 
			this.m_ctxmnuNewProduct.Image = Images.neu;
			this.m_ctxmnuNewProduct.Name = EncodedStrings.GetString2(242160);
			resources.ApplyResources(this.m_ctxmnuNewProduct, EncodedStrings.GetString2(242204));
			this.m_ctxmnuNewProduct.Click += new System.EventHandler(this.m_ctxmnuNewProduct_Click);
			// 
			// m_ctxmnuEditProduct
			// 
			this.m_ctxmnuEditProduct.Image = Images.bearbeiten;
			this.m_ctxmnuEditProduct.Name = EncodedStrings.GetString2(242248);
			resources.ApplyResources(this.m_ctxmnuEditProduct, EncodedStrings.GetString2(242306));
			this.m_ctxmnuEditProduct.Click += new System.EventHandler(this.m_ctnmnuCopy_Click);
			// 
			// m_ContextMenuCopy
			// 
			this.m_ContextMenuCopy.Image = Images.kopieren;
			this.m_ContextMenuCopy.Name = EncodedStrings.GetString2(242364);
			resources.ApplyResources(this.m_ContextMenuCopy, EncodedStrings.GetString2(242410));
			this.m_ContextMenuCopy.Click += new System.EventHandler(this.m_ctnmnuCopyProduct_Click);
			// 
			// m_ctxmnuDeleteProduct
			// 
			this.m_ctxmnuDeleteProduct.Image = Images.loeschen;
			this.m_ctxmnuDeleteProduct.Name = EncodedStrings.GetString2(242456);
			resources.ApplyResources(this.m_ctxmnuDeleteProduct, EncodedStrings.GetString2(242506));
			this.m_ctxmnuDeleteProduct.Click += new System.EventHandler(this.m_ctxmnuDeleteProduct_Click);
			// 
			// m_ContextMenuAddFavorite
			// 
			this.m_ContextMenuAddFavorite.Image = Images.favoriten_hinzufuegen;
			this.m_ContextMenuAddFavorite.Name = EncodedStrings.GetString2(242556);
			resources.ApplyResources(this.m_ContextMenuAddFavorite, EncodedStrings.GetString2(242618));
			this.m_ContextMenuAddFavorite.Click += new System.EventHandler(this.m_ctnmnuAddFavorite_Click);
			// 
			// m_ContextMenuRemoveFavorite
			// 
			this.m_ContextMenuRemoveFavorite.Image = Images.favoriten_loeschen;
			this.m_ContextMenuRemoveFavorite.Name = EncodedStrings.GetString2(242680);
			resources.ApplyResources(this.m_ContextMenuRemoveFavorite, EncodedStrings.GetString2(242756));
			this.m_ContextMenuRemoveFavorite.Click += new System.EventHandler(this.m_ctxmnuRemoveFavoritePF_Click);
			// 
			// m_tsProducts
			// 
			this.m_tsProducts.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.m_tsProducts, EncodedStrings.GetString2(242832));
			this.m_tsProducts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_btnNewProduct,
				this.m_btnEditProduct,
				this.m_ToolCopyProduct,
				this.m_btnDeleteProduct,
				this.m_tsSeparator1,
				this.m_btnVisibleColumns,
				this.m_tsSeparator2,
				this.m_btnFavoriteInsert,
				this.m_btnFavoriteDelete,
				this.m_tsSeparator3,
				this.m_lblSearch,
				this.m_ecSearch,
				this.m_lblSearchHint});
			this.m_tsProducts.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.m_tsProducts.Name = EncodedStrings.GetString2(242856);
			this.m_tsProducts.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// m_btnNewProduct
			// 
			this.m_btnNewProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_btnNewProduct.Image = Images.neu;
			resources.ApplyResources(this.m_btnNewProduct, EncodedStrings.GetString2(242880));
			this.m_btnNewProduct.Name = EncodedStrings.GetString2(242934);
			this.m_btnNewProduct.Tag = EncodedStrings.GetString2(242988);
			this.m_btnNewProduct.Click += new System.EventHandler(this.m_btnNewProduct_Click);
			// 
			// m_btnEditProduct
			// 
			this.m_btnEditProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_btnEditProduct.Image = Images.bearbeiten;
			resources.ApplyResources(this.m_btnEditProduct, EncodedStrings.GetString2(243048));
			this.m_btnEditProduct.Name = EncodedStrings.GetString2(243104);
			this.m_btnEditProduct.Click += new System.EventHandler(this.m_btnShowSelectedProduct_Click);
			// 
			// m_ToolCopyProduct
			// 
			this.m_ToolCopyProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_ToolCopyProduct.Image = Images.kopieren;
			resources.ApplyResources(this.m_ToolCopyProduct, EncodedStrings.GetString2(243160));
			this.m_ToolCopyProduct.Name = EncodedStrings.GetString2(243216);
			this.m_ToolCopyProduct.Click += new System.EventHandler(this.m_btnCopyProduct_Click);
			// 
			// m_btnDeleteProduct
			// 
			this.m_btnDeleteProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_btnDeleteProduct.Image = Images.loeschen;
			resources.ApplyResources(this.m_btnDeleteProduct, EncodedStrings.GetString2(243272));
			this.m_btnDeleteProduct.Name = EncodedStrings.GetString2(243332);
			this.m_btnDeleteProduct.Click += new System.EventHandler(this.m_btnDeleteProduct_Click);
			// 
			// m_tsSeparator1
			// 
			this.m_tsSeparator1.Name = EncodedStrings.GetString2(243392);
			resources.ApplyResources(this.m_tsSeparator1, EncodedStrings.GetString2(243434));
			// 
			// m_btnVisibleColumns
			// 
			this.m_btnVisibleColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_btnVisibleColumns.Image = Images.spalten_auswaehlen;
			resources.ApplyResources(this.m_btnVisibleColumns, EncodedStrings.GetString2(243476));
			this.m_btnVisibleColumns.Name = EncodedStrings.GetString2(243512);
			this.m_btnVisibleColumns.Click += new System.EventHandler(this.m_btnVisiableColumns_Click);
			// 
			// m_tsSeparator2
			// 
			this.m_tsSeparator2.Name = EncodedStrings.GetString2(243548);
			resources.ApplyResources(this.m_tsSeparator2, EncodedStrings.GetString2(243590));
			// 
			// m_btnFavoriteInsert
			// 
			this.m_btnFavoriteInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_btnFavoriteInsert.Image = Images.favoriten_hinzufuegen;
			resources.ApplyResources(this.m_btnFavoriteInsert, EncodedStrings.GetString2(243632));
			this.m_btnFavoriteInsert.Name = EncodedStrings.GetString2(243698);
			this.m_btnFavoriteInsert.Click += new System.EventHandler(this.m_btnFavoriteInsert_Click);
			// 
			// m_btnFavoriteDelete
			// 
			this.m_btnFavoriteDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_btnFavoriteDelete.Image = Images.favoriten_loeschen;
			resources.ApplyResources(this.m_btnFavoriteDelete, EncodedStrings.GetString2(243764));
			this.m_btnFavoriteDelete.Name = EncodedStrings.GetString2(243836);
			this.m_btnFavoriteDelete.Click += new System.EventHandler(this.m_btnFavoriteDeletePF_Click);
			// 
			// m_tsSeparator3
			// 
			this.m_tsSeparator3.Name = EncodedStrings.GetString2(243908);
			resources.ApplyResources(this.m_tsSeparator3, EncodedStrings.GetString2(243950));
			// 
			// m_lblSearch
			// 
			this.m_lblSearch.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.m_lblSearch.Name = EncodedStrings.GetString2(243992);
			resources.ApplyResources(this.m_lblSearch, EncodedStrings.GetString2(244026));
			// 
			// m_ecSearch
			// 
			this.m_ecSearch.Name = EncodedStrings.GetString2(244060);
			resources.ApplyResources(this.m_ecSearch, EncodedStrings.GetString2(244098));
			this.m_ecSearch.Leave += new System.EventHandler(this.m_ecSearch_Leave);
			this.m_ecSearch.TextChanged += new System.EventHandler(this.m_ecSearch_TextChanged);
			// 
			// m_lblSearchHint
			// 
			this.m_lblSearchHint.Name = EncodedStrings.GetString2(244136);
			resources.ApplyResources(this.m_lblSearchHint, EncodedStrings.GetString2(244170));
			// 
			// m_tlpMain
			// 
			resources.ApplyResources(this.m_tlpMain, EncodedStrings.GetString2(244204));
			this.m_tlpMain.Controls.Add(this.m_tscSelection, 0, 1);
			this.m_tlpMain.Controls.Add(this.m_splitContainer, 0, 0);
			this.m_tlpMain.Name = EncodedStrings.GetString2(244242);
			// 
			// m_tscSelection
			// 
			this.m_tscSelection.Controls.Add(this.m_btnSelected);
			this.m_tscSelection.Controls.Add(this.m_btnUnSelected);
			this.m_tscSelection.Controls.Add(this.m_btnOk);
			this.m_tscSelection.Controls.Add(this.m_btnHelp);
			this.m_tscSelection.Controls.Add(this.m_btnCancel);
			resources.ApplyResources(this.m_tscSelection, EncodedStrings.GetString2(244280));
			this.m_tscSelection.Name = EncodedStrings.GetString2(244306);
			// 
			// m_btnSelected
			// 
			resources.ApplyResources(this.m_btnSelected, EncodedStrings.GetString2(244332));
			this.m_btnSelected.Image = Images.auswahl_hinzufuegen;
			this.m_btnSelected.Name = EncodedStrings.GetString2(244360);
			this.m_btnSelected.UseVisualStyleBackColor = true;
			this.m_btnSelected.Click += new System.EventHandler(this.AddCompanyToCategoryEvent);
			// 
			// m_btnUnSelected
			// 
			resources.ApplyResources(this.m_btnUnSelected, EncodedStrings.GetString2(244388));
			this.m_btnUnSelected.Image = Images.auswahl_loeschen;
			this.m_btnUnSelected.Name = EncodedStrings.GetString2(244420);
			this.m_btnUnSelected.UseVisualStyleBackColor = true;
			this.m_btnUnSelected.Click += new System.EventHandler(this.RemoveCompanyFromCategoryEvent);
			// 
			// m_btnOk
			// 
			resources.ApplyResources(this.m_btnOk, EncodedStrings.GetString2(244452));
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.Name = EncodedStrings.GetString2(244466);
			this.m_btnOk.UseVisualStyleBackColor = true;
			this.m_btnOk.Click += new System.EventHandler(this.SaveVisibleColumnsEvent);
			// 
			// m_btnHelp
			// 
			resources.ApplyResources(this.m_btnHelp, EncodedStrings.GetString2(244480));
			this.m_btnHelp.Image = Images.help;
			this.m_btnHelp.Name = EncodedStrings.GetString2(244498);
			this.m_btnHelp.UseVisualStyleBackColor = true;
			this.m_btnHelp.Click += new System.EventHandler(this.m_btnHelp_Click);
			// 
			// m_btnCancel
			// 
			resources.ApplyResources(this.m_btnCancel, EncodedStrings.GetString2(244516));
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Name = EncodedStrings.GetString2(244538);
			this.m_btnCancel.UseVisualStyleBackColor = true;
			this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
			// 
			// FormProduct
			// 
			resources.ApplyResources(this, EncodedStrings.GetString2(244560));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.m_tlpMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = EncodedStrings.GetString2(244574);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormProduct_HelpRequested);
			this.m_splitContainer.Panel1.ResumeLayout(false);
			this.m_splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
			this.m_splitContainer.ResumeLayout(false);
			this.m_tlpCompanies.ResumeLayout(false);
			this.m_tlpCompanies.PerformLayout();
			this.m_tsCompanies.ResumeLayout(false);
			this.m_tsCompanies.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_tvProducts)).EndInit();
			this.m_ctxmnuCompanies.ResumeLayout(false);
			this.m_tlpProducts.ResumeLayout(false);
			this.m_tlpProducts.PerformLayout();
			this.m_tstcSelection.ResumeLayout(false);
			this.m_tstcSelection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ugProducts)).EndInit();
			this.m_ctxmnuProducts.ResumeLayout(false);
			this.m_tsProducts.ResumeLayout(false);
			this.m_tsProducts.PerformLayout();
			this.m_tlpMain.ResumeLayout(false);
			this.m_tscSelection.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion //Designer
	}
}
