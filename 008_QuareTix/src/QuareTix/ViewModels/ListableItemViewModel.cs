/*
 * Holds the state of a list dialog for a presenter to fill and a form to read. It keeps the
 * caption and search text, the item table, the category tree, the column dictionaries, the
 * selected ids, the filter and enable flags, and one command per button or event. It has no logic
 * and raises no change notification, so the form sees new values only when it reads them again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Input;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// What the list dialog of listable items (FormListableItem, e.g. the tariffs) shows and the
    /// commands its buttons run; DbListableItemPresenter fills it.
    /// </summary>
    public class ListableItemViewModel
    {
        /// <summary>
        /// The collections and the tree root start out empty rather than null, so readers can
        /// enumerate them at once; the setters can still replace or null them.
        /// </summary>
        public ListableItemViewModel()
        {
            AllVisibleColumnsDict = new Dictionary<Guid, string>();
            VisibleColumnsDict = new Dictionary<Guid, string>();
            ItemsTable = new DataTable();
            TreeViewModel = new TreeViewItemViewModel();
        }

        public string FormCaption { get; set; }
        public string SearchText { get; set; }
        public DataTable ItemsTable { get; set; }
        public TreeViewItemViewModel TreeViewModel { get; set; }
        public Dictionary<Guid, string> AllVisibleColumnsDict { get; set; }
        public Dictionary<Guid, string> VisibleColumnsDict { get; set; }

        /// <summary>
        /// Each Guid stays Guid.Empty until something assigns it.
        /// </summary>
        public Guid SelectedItem { get; set; }
        public Guid SelectedListableItem { get; set; }
        public Guid CategorySelectedListableItem { get; set; }

        /// <summary>
        /// Every flag defaults to false, so all buttons start disabled and all filters unchecked
        /// until the presenter sets them.
        /// </summary>
        public bool OnlyUserDefinedDataSets { get; set; }
        public bool WithNotAvailableDatSets { get; set; }
        public bool OnlyCrcDataSets { get; set; }
        public bool CrcVisible { get; set; }
        public bool SelectAllVisible { get; set; }
        public bool UnSelectAllVisible { get; set; }
        public bool NewItemEnabled { get; set; }
        public bool EditItemEnabled { get; set; }
        public bool CopyItemEnabled { get; set; }
        public bool DeleteItemEnabled { get; set; }
        public bool OkEnabled { get; set; }
        public bool AddItemToFavoritesEnabled { get; set; }
        public bool RemoveItemFromFavoritesEnabled { get; set; }
        public bool AddListableItemToFavoritesEnabled { get; set; }
        public bool RemoveListableItemFromFavoritesEnabled { get; set; }

        /// <summary>
        /// Every command is null after construction; a form that runs one must wait until the
        /// presenter has assigned it, or check for null.
        /// </summary>
        public ICommand NewItem { get; set; }
        public ICommand EditItem { get; set; }
        public ICommand CopyItem { get; set; }
        public ICommand DeleteItem { get; set; }
        public ICommand Ok { get; set; }
        public ICommand AddItemToFavorites { get; set; }
        public ICommand RemoveItemFromFavorites { get; set; }
        public ICommand AddListableItemToFavorites { get; set; }
        public ICommand RemoveListableItemFromFavorites { get; set; }
        public ICommand SelectedItemChanched { get; set; }
        public ICommand OnSelectTreeViewItem { get; set; }
        public ICommand OnOnlyUserDefinedChecked { get; set; }
        public ICommand OnWithNotAvailableChecked { get; set; }
        public ICommand OnCrcChecked { get; set; }
        public ICommand OnSearchItemsFromText { get; set; }
    }
}
