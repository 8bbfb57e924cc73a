/*
 * Shows a tree of listable items next to a grid of items, both driven by a ListableItemViewModel
 * that must be assigned before Initialize is called. Each user action writes its input into the
 * view model, runs one of the view model's commands, and then rebuilds or reselects the tree and
 * grid and re-reads the enabled and visible flags onto the buttons and menu items. The tree nodes
 * carry their view models in Tag, and the grid rows are read back through DataRowView to get item
 * Guids. The isUpdating flag stops the tree's AfterSelect handler from pushing a selection back
 * into the view model while the code itself is filling or selecting the tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.DB;
using QuareTix.PVSOL.Configuration;
using QuareTix.TelriLor;
using QuareTix.ViewModels;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;

namespace QuareTix.PVexpress.Forms
{
	public partial class FormListableItem : Form, IDbEditView<ListableItemViewModel>
	{
		/// <summary>
		/// Callback shared by the help button and the HelpRequested event; while it is null, asking
		/// for help does nothing.
		/// </summary>
		private Alsavex_ShowHelp onShowHelp;
		private ListableItemViewModel viewModel;
		/// <summary>
		/// True while Initialize or SelectListableItem runs, so that listableItemsTree_AfterSelect
		/// returns at once instead of running the view model's tree-selection commands.
		/// </summary>
		private bool isUpdating;

		public FormListableItem()
		{
			InitializeComponent();
			// Runs only after InitializeComponent, so ConfigureControls receives the fully built
			// control tree, with this tag already set.
			onlyCrcCheckBox.Tag = global::StringTable.StringTable.GetString2(44876);
			GuiConfig.Instance.ConfigureControls(this);
		}

		public Alsavex_ShowHelp OnShowHelp
		{
			get { return onShowHelp; }
			set { onShowHelp = value; }
		}

		public ListableItemViewModel ViewModel
		{
			get { return viewModel; }
			set { viewModel = value; }
		}

		/// <summary>
		/// Write-only switch: false hides OK and relabels Cancel as close, while true changes
		/// nothing, so once hidden the OK button stays hidden.
		/// </summary>
		public bool WithProductSelection
		{
			set
			{
				if (!value)
				{
					okButton.Visible = false;
					cancelButton.Text = QuareTix.Properties.Resources.RS_Schliessen;
				}
			}
		}

		private bool IsUpdating
		{
			get { return isUpdating; }
			set { isUpdating = value; }
		}

		/// <summary>
		/// The filter handlers are wired to Click, so setting Checked here does not run them; the
		/// CRC box is not synchronised here.
		/// </summary>
		public void SetCheckBoxValues()
		{
			onlyUserDefinedCheckBox.Checked = ViewModel.OnlyUserDefinedDataSets;
			withNotAvailableCheckBox.Checked = ViewModel.WithNotAvailableDatSets;
		}

		/// <summary>
		/// Rebuilds every node from scratch, so any earlier tree selection is lost; callers run
		/// SelectListableItem afterwards to restore it.
		/// </summary>
		public void FillTreeView()
		{
			listableItemsTree.BeginUpdate();
			listableItemsTree.Nodes.Clear();
			foreach (ITreeViewItemViewModel child in ViewModel.TreeViewModel.Childs)
			{
				AddTreeNode(null, child);
			}
			listableItemsTree.ExpandAll();
			listableItemsTree.EndUpdate();
		}

		/// <summary>
		/// Parses each row's id column into a Guid and compares it with ViewModel.SelectedItem. On
		/// a match it activates, selects and focuses that row and refreshes the button states.
		/// Without a match nothing changes and the buttons keep their state. Each row's list object
		/// must be a DataRowView holding text that the Guid constructor accepts.
		/// </summary>
		public void SelectItem()
		{
			foreach (UltraGridRow row in itemsGrid.Rows)
			{
				Guid rowId = new Guid((row.ListObject as DataRowView).Row[global::StringTable.StringTable.GetString2(44938)].ToString());
				if (rowId.Equals(ViewModel.SelectedItem))
				{
					itemsGrid.ActiveRow = row;
					itemsGrid.ActiveRow.Selected = true;
					itemsGrid.Focus();
					UpdateItemButtons();
					UpdateItemFavoriteButtons();
					UpdateListableItemFavoriteButtons();
				}
			}
		}

		/// <summary>
		/// Looks only at the direct children of the second top-level node, so the tree needs at
		/// least two root nodes. An empty selected id picks that root node itself, unless a child
		/// matches. Ids are compared by their string forms. When nothing matches, the selection is
		/// left as it was.
		/// </summary>
		public void SelectListableItem()
		{
			IsUpdating = true;
			Guid selectedId = ViewModel.SelectedListableItem;
			UltraTreeNode nodeToSelect = null;
			if (selectedId.Equals(Guid.Empty))
			{
				nodeToSelect = listableItemsTree.Nodes[1];
			}
			foreach (UltraTreeNode node in listableItemsTree.Nodes[1].Nodes)
			{
				if ((node.Tag as ITreeViewItemViewModel).Id.ToString().Equals(selectedId.ToString()))
				{
					nodeToSelect = node;
					break;
				}
			}
			if (nodeToSelect != null)
			{
				nodeToSelect.Selected = true;
				listableItemsTree.ActiveNode = nodeToSelect;
				listableItemsTree.TopNode = nodeToSelect;
			}
			IsUpdating = false;
		}

		/// <summary>
		/// Undoes the designer's read-only setup for editing: a click now edits and updates are
		/// allowed. Edit activation always goes to column 0, and columnIndex only changes the
		/// display style.
		/// </summary>
		public void SetGridColumnEditor(int columnIndex)
		{
			itemsGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			itemsGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			itemsGrid.DisplayLayout.Bands[0].Columns[0].CellActivation = Activation.AllowEdit;
			itemsGrid.DisplayLayout.Bands[0].Columns[columnIndex].CellDisplayStyle = CellDisplayStyle.Default;
		}

		public void UdateCopyProductBtnStatus()
		{
		}

		public void UpdateButtonStatus()
		{
		}

		public void UpdateSelectBtnStatus()
		{
		}

		/// <summary>
		/// The order matters. The grid is bound before SelectItem scans its rows, and the tree is
		/// filled before SelectListableItem searches its nodes. IsUpdating stays true throughout,
		/// so selecting a tree node here does not run the tree-selection commands.
		/// </summary>
		public void Initialize()
		{
			IsUpdating = true;
			Cursor.Current = Cursors.WaitCursor;
			this.Text = ViewModel.FormCaption;
			BindGrid();
			listableItemsTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
			PrepareTreeView();
			PrepareGrid();
			FillTreeView();
			SelectListableItem();
			SelectItem();
			UpdateVisibility();
			UpdateItemButtons();
			UpdateListableItemFavoriteButtons();
			UpdateItemFavoriteButtons();
			SetCheckBoxValues();
			Cursor.Current = Cursors.Default;
			IsUpdating = false;
		}

		/// <summary>
		/// The tree is rebuilt but SelectListableItem is not called afterwards, so the tree's
		/// selection is whatever the rebuild leaves.
		/// </summary>
		private void AddItemToFavorites()
		{
			ViewModel.AddItemToFavorites.Execute(null);
			FillTreeView();
			UpdateItemButtons();
			UpdateItemFavoriteButtons();
		}

		/// <summary>
		/// The buttons are refreshed before the tree is rebuilt, and the rebuilt tree then gets its
		/// listable item selected again.
		/// </summary>
		private void AddListableItemToFavorites()
		{
			ViewModel.AddListableItemToFavorites.Execute(null);
			UpdateListableItemFavoriteButtons();
			FillTreeView();
			SelectListableItem();
		}

		/// <summary>
		/// Both controls stay suspended from before the command until after the rebuild, so they
		/// repaint once with the final data.
		/// </summary>
		private void CopySelectedItem()
		{
			itemsGrid.BeginUpdate();
			listableItemsTree.BeginUpdate();
			ViewModel.CopyItem.Execute(null);
			FillTreeView();
			SelectListableItem();
			listableItemsTree.EndUpdate();
			itemsGrid.EndUpdate();
		}

		/// <summary>
		/// Runs only after OK in the confirmation box and only if the command allows it. Afterwards
		/// SelectItem reactivates the view model's selected item if that row still exists. The
		/// cursor is reset in finally even when the command throws.
		/// </summary>
		private void DeleteSelectedItem()
		{
			if (MessageBox.Show(QuareTix.Properties.Resources.WollenSieDieAuswahlLoeschen, QuareTix.Properties.Resources.rs_Bestaetigung, MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					itemsGrid.BeginUpdate();
					if (ViewModel.DeleteItem.CanExecute(null))
					{
						ViewModel.DeleteItem.Execute(null);
					}
					itemsGrid.EndUpdate();
					SelectItem();
					UpdateItemButtons();
					UpdateItemFavoriteButtons();
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}

		private void unselectAllButton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Unlike copy and new, the command runs before painting is suspended, so only the tree
		/// rebuild is batched.
		/// </summary>
		private void EditSelectedItem()
		{
			ViewModel.EditItem.Execute(null);
			itemsGrid.BeginUpdate();
			listableItemsTree.BeginUpdate();
			FillTreeView();
			SelectListableItem();
			listableItemsTree.EndUpdate();
			itemsGrid.EndUpdate();
		}

		/// <summary>
		/// Every node key is a fresh Guid, so keys never collide even when captions or item ids
		/// repeat. Tag holds the item view model that SelectListableItem and
		/// listableItemsTree_AfterSelect read back. Recursion follows the view model's nesting
		/// depth.
		/// </summary>
		private void AddTreeNode(UltraTreeNode parentNode, ITreeViewItemViewModel item)
		{
			UltraTreeNode node = new UltraTreeNode(Guid.NewGuid().ToString(), item.Caption);
			node.Tag = item;
			node.LeftImages.Add(item.Picture);
			if (parentNode == null)
			{
				listableItemsTree.Nodes.Add(node);
			}
			else
			{
				parentNode.Nodes.Add(node);
			}
			if (item.Childs.Count != 0)
			{
				foreach (ITreeViewItemViewModel child in item.Childs)
				{
					AddTreeNode(node, child);
				}
			}
		}

		private void FormListableItem_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			if (OnShowHelp != null)
			{
				OnShowHelp(this);
			}
		}

		private void CreateNewItem()
		{
			itemsGrid.BeginUpdate();
			listableItemsTree.BeginUpdate();
			ViewModel.NewItem.Execute(null);
			FillTreeView();
			SelectListableItem();
			UpdateItemButtons();
			UpdateItemFavoriteButtons();
			listableItemsTree.EndUpdate();
			itemsGrid.EndUpdate();
		}

		/// <summary>
		/// Unlike adding, removing reselects the grid row instead of rebuilding the tree.
		/// </summary>
		private void RemoveItemFromFavorites()
		{
			ViewModel.RemoveItemFromFavorites.Execute(null);
			SelectItem();
			UpdateItemFavoriteButtons();
		}

		private void RemoveListableItemFromFavorites()
		{
			ViewModel.RemoveListableItemFromFavorites.Execute(null);
			UpdateListableItemFavoriteButtons();
			FillTreeView();
			SelectListableItem();
		}

		private void selectAllButton_Click(object sender, EventArgs e)
		{
		}

		private void PrepareGrid()
		{
		}

		private void BindGrid()
		{
			itemsGrid.BeginUpdate();
			itemsGrid.DataSource = ViewModel.ItemsTable;
			itemsGrid.EndUpdate();
		}

		/// <summary>
		/// Copies the view model's enable flags onto each toolbar button and its matching
		/// context-menu item; OK is enabled from the same item-dependent state.
		/// </summary>
		private void UpdateItemButtons()
		{
			deleteItemButton.Enabled = ViewModel.DeleteItemEnabled;
			deleteItemMenuItem.Enabled = ViewModel.DeleteItemEnabled;
			okButton.Enabled = ViewModel.OkEnabled;
			copyItemButton.Enabled = ViewModel.CopyItemEnabled;
			copyItemMenuItem.Enabled = ViewModel.CopyItemEnabled;
			deleteItemMenuItem.Enabled = ViewModel.DeleteItemEnabled;
			deleteItemButton.Enabled = ViewModel.DeleteItemEnabled;
			editItemMenuItem.Enabled = ViewModel.EditItemEnabled;
			editItemButton.Enabled = ViewModel.EditItemEnabled;
			newItemButton.Enabled = ViewModel.NewItemEnabled;
		}

		private void UpdateVisibility()
		{
			onlyCrcCheckBox.Visible = ViewModel.CrcVisible;
			selectAllButton.Visible = ViewModel.SelectAllVisible;
			unselectAllButton.Visible = ViewModel.UnSelectAllVisible;
		}

		private void UpdateItemFavoriteButtons()
		{
			removeItemFromFavoritesButton.Enabled = ViewModel.RemoveItemFromFavoritesEnabled;
			addItemToFavoritesButton.Enabled = ViewModel.AddItemToFavoritesEnabled;
			addItemToFavoritesMenuItem.Enabled = ViewModel.AddItemToFavoritesEnabled;
			removeItemFromFavoritesMenuItem.Enabled = ViewModel.RemoveItemFromFavoritesEnabled;
		}

		private void UpdateListableItemFavoriteButtons()
		{
			addListableItemToFavoritesButton.Enabled = ViewModel.AddListableItemToFavoritesEnabled;
			addListableItemToFavoritesMenuItem.Enabled = ViewModel.AddListableItemToFavoritesEnabled;
			removeListableItemFromFavoritesButton.Enabled = ViewModel.RemoveListableItemFromFavoritesEnabled;
			removeListableItemFromFavoritesMenuItem.Enabled = ViewModel.RemoveListableItemFromFavoritesEnabled;
		}

		private void PrepareTreeView()
		{
		}

		private void helpButton_Click(object sender, EventArgs e)
		{
			if (OnShowHelp != null)
			{
				OnShowHelp(this);
			}
		}

		private void deleteItemButton_Click(object sender, EventArgs e)
		{
			DeleteSelectedItem();
		}

		private void editItemButton_Click(object sender, EventArgs e)
		{
			EditSelectedItem();
		}

		private void newItemButton_Click(object sender, EventArgs e)
		{
			CreateNewItem();
		}

		/// <summary>
		/// Collects the keys of the columns in band 0 that are not hidden and rebuilds
		/// VisibleColumnsDict from AllVisibleColumnsDict filtered by those keys. The saved order is
		/// therefore the dictionary's enumeration order, not the on-screen position. For example,
		/// with AllVisibleColumnsDict {g1:"Name", g2:"Power"} and only Power shown,
		/// VisibleColumnsDict becomes {g2:"Power"}. The designer gives this button DialogResult.OK,
		/// so the form closes after this handler.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			List<string> visibleColumnKeys = new List<string>();
			foreach (UltraGridColumn column in itemsGrid.DisplayLayout.Bands[0].Columns)
			{
				if (!column.Hidden)
				{
					visibleColumnKeys.Add(column.Key);
				}
			}
			ViewModel.VisibleColumnsDict.Clear();
			foreach (KeyValuePair<Guid, string> pair in ViewModel.AllVisibleColumnsDict)
			{
				if (visibleColumnKeys.Contains(pair.Value))
				{
					ViewModel.VisibleColumnsDict.Add(pair.Key, pair.Value);
				}
			}
			ViewModel.Ok.Execute(null);
		}

		/// <summary>
		/// Unlike the other two filters, this one does not reselect the grid row or refresh the
		/// item buttons.
		/// </summary>
		private void onlyCrcCheckBox_Click(object sender, EventArgs e)
		{
			listableItemsTree.BeginUpdate();
			ViewModel.OnlyCrcDataSets = onlyCrcCheckBox.Checked;
			ViewModel.OnCrcChecked.Execute(null);
			listableItemsTree.EndUpdate();
		}

		private void onlyUserDefinedCheckBox_Click(object sender, EventArgs e)
		{
			listableItemsTree.BeginUpdate();
			ViewModel.OnlyUserDefinedDataSets = onlyUserDefinedCheckBox.Checked;
			ViewModel.OnOnlyUserDefinedChecked.Execute(null);
			SelectItem();
			UpdateItemButtons();
			listableItemsTree.EndUpdate();
		}

		private void withNotAvailableCheckBox_Click(object sender, EventArgs e)
		{
			listableItemsTree.BeginUpdate();
			ViewModel.WithNotAvailableDatSets = withNotAvailableCheckBox.Checked;
			ViewModel.OnWithNotAvailableChecked.Execute(null);
			SelectItem();
			listableItemsTree.EndUpdate();
		}

		private void chooseColumnsButton_Click(object sender, EventArgs e)
		{
			itemsGrid.ShowColumnChooser(QuareTix.Properties.Resources.Spaltenauswahl);
		}

		private void addListableItemToFavoritesButton_Click(object sender, EventArgs e)
		{
			AddListableItemToFavorites();
		}

		private void copyItemButton_Click(object sender, EventArgs e)
		{
			CopySelectedItem();
		}

		private void removeListableItemFromFavoritesButton_Click(object sender, EventArgs e)
		{
			RemoveListableItemFromFavorites();
		}

		private void removeItemFromFavoritesButton_Click(object sender, EventArgs e)
		{
			RemoveItemFromFavorites();
		}

		private void addItemToFavoritesButton_Click(object sender, EventArgs e)
		{
			AddItemToFavorites();
		}

		private void addListableItemToFavoritesMenuItem_Click(object sender, EventArgs e)
		{
			AddListableItemToFavorites();
		}

		private void addItemToFavoritesMenuItem_Click(object sender, EventArgs e)
		{
			AddItemToFavorites();
		}

		private void editItemMenuItem_Click(object sender, EventArgs e)
		{
			EditSelectedItem();
		}

		private void copyItemMenuItem_Click(object sender, EventArgs e)
		{
			CopySelectedItem();
		}

		private void deleteItemMenuItem_Click(object sender, EventArgs e)
		{
			DeleteSelectedItem();
		}

		private void newItemMenuItem_Click(object sender, EventArgs e)
		{
			CreateNewItem();
		}

		private void removeListableItemFromFavoritesMenuItem_Click(object sender, EventArgs e)
		{
			RemoveListableItemFromFavorites();
		}

		private void removeItemFromFavoritesMenuItem_Click(object sender, EventArgs e)
		{
			RemoveItemFromFavorites();
		}

		/// <summary>
		/// Clearing the text raises TextChanged, and that handler only searches while the box has
		/// focus.
		/// </summary>
		private void searchTextBox_Leave(object sender, EventArgs e)
		{
			searchTextBox.Text = "";
		}

		/// <summary>
		/// The focus check limits searching to text the user types; programmatic changes to the
		/// text do not start a search.
		/// </summary>
		private void searchTextBox_TextChanged(object sender, EventArgs e)
		{
			if (searchTextBox.Focused)
			{
				itemsGrid.BeginUpdate();
				ViewModel.SearchText = searchTextBox.Text;
				ViewModel.OnSearchItemsFromText.Execute(null);
				itemsGrid.EndUpdate();
			}
		}

		/// <summary>
		/// Reads ActiveRow without a null check, so it relies on an active row existing whenever a
		/// cell becomes active.
		/// </summary>
		private void itemsGrid_AfterCellActivate(object sender, EventArgs e)
		{
			UltraGridRow activeRow = itemsGrid.ActiveRow;
			ViewModel.SelectedItem = new Guid((activeRow.ListObject as DataRowView).Row[global::StringTable.StringTable.GetString2(44946)].ToString());
		}

		/// <summary>
		/// Runs only while the grid has focus, so selection changes made while focus is elsewhere
		/// do not reach the view model. The id is written and the changed command run twice in a
		/// row, with the favorite buttons refreshed after each run.
		/// </summary>
		private void itemsGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			if ((sender as Control).Focused)
			{
				UltraGridRow activeRow = itemsGrid.ActiveRow;
				if (activeRow != null)
				{
					ViewModel.SelectedItem = new Guid((activeRow.ListObject as DataRowView).Row[global::StringTable.StringTable.GetString2(44954)].ToString());
					ViewModel.SelectedItemChanched.Execute(null);
					UpdateItemButtons();
					UpdateItemFavoriteButtons();
					ViewModel.SelectedItem = new Guid((activeRow.ListObject as DataRowView).Row[global::StringTable.StringTable.GetString2(44962)].ToString());
					ViewModel.SelectedItemChanched.Execute(null);
					UpdateItemFavoriteButtons();
				}
			}
		}

		/// <summary>
		/// The chooser lists only hidden columns, which together with ExcludeFromColumnChooser from
		/// InitializeLayout limits it to hidden columns named in AllVisibleColumnsDict. It opens at
		/// 300 by 400, centred on screen.
		/// </summary>
		private void itemsGrid_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
		{
			e.Dialog.ColumnChooserControl.DisplayLayout.Appearance.BackColor = ColorsPV.BackGround;
			e.Dialog.ColumnChooserControl.Font = GuiConfig.Instance.AlsavexFont;
			e.Dialog.ColumnChooserControl.Style = ColumnChooserStyle.HiddenColumnsOnly;
			e.Dialog.Width = 300;
			e.Dialog.Height = 400;
			e.Dialog.StartPosition = FormStartPosition.CenterScreen;
		}

		private void itemsGrid_CellChange(object sender, CellEventArgs e)
		{
			listableItemsTree.BeginUpdate();
			UltraGridRow activeRow = itemsGrid.ActiveRow;
			ViewModel.SelectedItem = new Guid((activeRow.ListObject as DataRowView).Row[global::StringTable.StringTable.GetString2(44970)].ToString());
			ViewModel.SelectedItemChanched.Execute(null);
			UpdateItemFavoriteButtons();
			UpdateItemButtons();
			listableItemsTree.EndUpdate();
		}

		private void itemsGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
		}

		/// <summary>
		/// First hides every column and keeps in the chooser only columns whose key is a value of
		/// AllVisibleColumnsDict. Then it unhides the VisibleColumnsDict columns in enumeration
		/// order, numbering their positions 0, 1, 2. For example {a:"Name", b:"Power"} gives Name
		/// at 0 and Power at 1. Each key must name an existing column, because the indexer is used
		/// without a check.
		/// </summary>
		private void itemsGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			Dictionary<Guid, string> visibleColumns = ViewModel.VisibleColumnsDict;
			foreach (UltraGridColumn column in itemsGrid.DisplayLayout.Bands[0].Columns)
			{
				column.Hidden = true;
				if (ViewModel.AllVisibleColumnsDict.ContainsValue(column.Key))
				{
					column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
				}
				else
				{
					column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
				}
			}
			int visiblePosition = 0;
			foreach (KeyValuePair<Guid, string> pair in visibleColumns)
			{
				string columnKey = pair.Value;
				// Skips all styling when the band has no columns.
				if (itemsGrid.DisplayLayout.Bands[0].Columns.Count != 0)
				{
					UltraGridColumn column = itemsGrid.DisplayLayout.Bands[0].Columns[columnKey];
					column.CellActivation = Activation.NoEdit;
					column.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
					column.Hidden = false;
					column.Header.VisiblePosition = visiblePosition++;
					column.Layout.Override.RowSelectorAppearance.BackColor = ColorsPV.Selection;
					column.Layout.Override.SelectedCellAppearance.BackColor = ColorsPV.Selection;
					column.Layout.Override.SelectedRowAppearance.BackColor = ColorsPV.Selection;
					column.Layout.Override.RowEditTemplateUIType = RowEditTemplateUIType.None;
				}
			}
		}

		/// <summary>
		/// The checks are inside the try so that the cursor is reset even on an early return. A
		/// selection is ignored while IsUpdating is set or when it is empty. The node's Tag must be
		/// a TreeViewItemViewModel whose Id and Tag unbox to Guid. After the commands run,
		/// SelectItem reactivates the matching grid row.
		/// </summary>
		private void listableItemsTree_AfterSelect(object sender, SelectEventArgs e)
		{
			try
			{
				if (IsUpdating)
				{
					return;
				}
				Cursor.Current = Cursors.WaitCursor;
				if (e.NewSelections.Count == 0)
				{
					return;
				}
				itemsGrid.BeginUpdate();
				TreeViewItemViewModel selectedItem = (TreeViewItemViewModel)e.NewSelections[0].Tag;
				ViewModel.SelectedListableItem = (Guid)selectedItem.Id;
				ViewModel.CategorySelectedListableItem = (Guid)selectedItem.Tag;
				ViewModel.OnSelectTreeViewItem.Execute(null);
				ViewModel.SelectedItemChanched.Execute(null);
				UpdateListableItemFavoriteButtons();
				SelectItem();
				itemsGrid.EndUpdate();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
	}
}
