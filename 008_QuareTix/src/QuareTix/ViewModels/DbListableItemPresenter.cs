/*
 * Runs a selection dialog for database items of type T that are grouped under listable items: a
 * tree shows the groups with a favorites branch, and a grid shows the items matching the chosen
 * node and filters. Initialize must run first, because it builds the view model, derives grid
 * columns from the service's field infos, wires every view command to a presenter method, loads
 * the filtered list and hands the finished model to the view. Each command then goes through the
 * service to create, copy, edit, delete or change favorites. It reloads currentFilteredItemList,
 * the tree or the grid as needed and recomputes which buttons are enabled. OnOk leaves the chosen
 * ID in SelectedItemId and writes column and filter choices back into the shared configuration
 * object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QuareTix.Contracts;
using QuareTix.Contracts.DBInterfaces;
using QuareTix.DB;
using QuareTix.Infrastructure.Interfaces;
using QuareTix.Infrastructure.Logging;
using QuareTix.Properties;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// Fixed IDs used as tree node Ids and Tags; GetFilteredItemList and
    /// UpdateMainSelectionViewModelFlags compare the current selection against them.
    /// </summary>
    public static class TreeViewConst
    {
        public static Guid AllItems = new Guid(RS.CP_AllItems);
        public static Guid AllItemsInFavorites = new Guid(RS.CP_AllItemsInFavorites);
        public static Guid Favorites = new Guid(RS.CP_Favorites);

    }

    /// <summary>
    /// T must expose a public property for every field info's FieldName, because RefreshGrid reads
    /// cell values by reflection on typeof(T).
    /// </summary>
    public class DbListableItemPresenter<T> where T : class, IDbItem
    {
        /// <summary>
        /// Compared with the return value of viewLoader.EditDbItem; any other value means the edit
        /// is discarded and nothing is saved.
        /// </summary>
        private const int DialogResultOK = 1;

        /// <summary>
        /// Items currently shown in the grid; RefreshGrid only reads it, so callers must reload it
        /// first when the data or the filters change.
        /// </summary>
        protected IEnumerable<IDbItem> currentFilteredItemList;
        protected DbListableItemPresenterConfiguration dbListableItemPresenterConfiguration;
        protected IDbEditView<ListableItemViewModel> dbSelectionView;
        /// <summary>
        /// Set by CreateFieldInfos; defines both the DataTable columns and which property
        /// RefreshGrid reads for each cell.
        /// </summary>
        protected List<ProductFieldInfo> fieldInfos;
        protected IConstraintManager iConstraintManager;

        protected IDBViewLoader viewLoader;
        protected ListableItemViewModel viewModel;

        private IDbItemSelctionService service;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="dbSelectionView">Das Auswahl-View.</param>
        /// <param name="viewLoader">Das Edit-View</param>
        /// <param name="service">Der Service für den Datenbankzugriff.</param>
        /// <param name="dbListableItemPresenterConfiguration">Die Konfiguration.</param>
        /// <param name="selectedItemId">Die ID des derzeitig gewählten Elements.</param>
        public DbListableItemPresenter(IDbEditView<ListableItemViewModel> dbSelectionView, IDBViewLoader viewLoader, IDbItemSelctionService service, DbListableItemPresenterConfiguration dbListableItemPresenterConfiguration, Guid selectedItemId)
        {
            // The constructor only stores references; viewModel stays null until Initialize, and
            // every other public method dereferences it.
            SelectedItemId = selectedItemId;
            this.dbSelectionView = dbSelectionView;
            this.service = service;
            this.viewLoader = viewLoader;
            this.dbListableItemPresenterConfiguration = dbListableItemPresenterConfiguration;
        }

        /// <summary>
        /// Die ID des gewählten Elements.
        /// </summary>
        public Guid SelectedItemId { get; set; }

        /// <summary>
        /// Fügt das aktuell gewählte Item zu den Favoriten hinzu.
        /// </summary>
        public void AddItemToFavorites()
        {
            // The flags are recomputed so the add and remove favorite buttons flip, and the tree
            // is rebuilt so its favorites branch matches the service state.
            service.AddItemToFavorites(viewModel.SelectedListableItem, viewModel.SelectedItem);
            UpdateMainSelectionViewModelFlags();
            UpdateMainSelectionViewModelGridFlags();
            UpdateDataTableTree();
        }

        public void AddListableItemToFavorites()
        {
            Guid selectedListableItem = viewModel.SelectedListableItem;
            service.AddListableItemToFavorites(selectedListableItem);
            UpdateMainSelectionViewModelFlags();
            UpdateMainSelectionViewModelGridFlags();
            UpdateDataTableTree();
        }

        public void CopyItem()
        {
            // The cast yields null when the stored item is not a T or the ID is unknown, and then
            // nothing happens.
            T copyItem = service.GetViewModelById(viewModel.SelectedItem) as T;

            if (copyItem != null)
            {
                T newItem = service.CopyViewModel<T>(copyItem);
                // The fresh ID makes SaveViewModel store a new record instead of overwriting the
                // source; user-defined and writable lets the copy be edited and deleted later,
                // since DeleteItemEnabled checks IsReadOnly.
                newItem.ID = Guid.NewGuid();
                newItem.Name = newItem.Name + Constants.CST_STR_Blank + Resources.RS_Kopie + Constants.CST_STR_Appendix;
                newItem.IsUserDefined = true;
                newItem.IsReadOnly = false;

                int result = viewLoader.EditDbItem(newItem);
                if (result == DialogResultOK)
                {
                    service.SaveViewModel(newItem);
                    // Switching the tree selection to the copy's group before reloading makes the
                    // grid show the group that contains the new item.
                    viewModel.SelectedListableItem = newItem.ListableItemId;
                    service.AddItemToFavorites(newItem.ListableItemId, newItem.ID);
                    currentFilteredItemList = GetFilteredItemList();
                    UpdateDataTableTree();
                    RefreshGrid();
                }
            }
        }

        public void CreateColumns()
        {
            DataColumn column = null;
            foreach (ProductFieldInfo fieldInfo in fieldInfos)
            {
                Type columnType;
                // A field info without a type becomes a string column.
                if (fieldInfo.FieldType == null)
                {
                    columnType = typeof (string);
                }
                else
                {
                    columnType = fieldInfo.FieldType;
                }

                // Columns are keyed by FieldName, which RefreshGrid uses to address cells;
                // DataColumnCollection.Add throws DuplicateNameException if two field infos share
                // a name.
                column = viewModel.ItemsTable.Columns.Add(fieldInfo.FieldName, columnType);
                column.Caption = fieldInfo.FieldDescriptionWithUnit;
            }
        }

        public void DeleteItem()
        {
            service.DeleteObject(viewModel.SelectedItem);
            // Clearing the selection to Guid.Empty makes UpdateMainSelectionViewModelGridFlags
            // find no item and disable the item buttons.
            viewModel.SelectedItem = System.Guid.Empty;
            RefreshGrid();
            UpdateMainSelectionViewModelFlags();
            UpdateMainSelectionViewModelGridFlags();
        }

        public void EditItem()
        {
            IDbItem editItem = service.GetViewModelById(viewModel.SelectedItem);
            // No selected item, or an ID the service cannot resolve, ends the edit silently.
            if (editItem == null)
                return;

            if (viewLoader.EditDbItem(editItem) == DialogResultOK)
            {
                service.SaveViewModel(editItem);
                viewModel.SelectedListableItem = editItem.ListableItemId;
                currentFilteredItemList = GetFilteredItemList();
                UpdateDataTableTree();
                RefreshGrid();
            }
        }

        /// <summary>
        /// Order matters: viewModel must exist before CreateFieldInfos fills its column
        /// dictionaries, and the DataTable must exist before CreateColumns adds to it.
        /// </summary>
        public void Initialize()
        {
            viewModel = new ListableItemViewModel();
            CreateFieldInfos();
            viewModel.ItemsTable = new DataTable();
            CreateColumns();
            viewModel.FormCaption = dbListableItemPresenterConfiguration.FormCaption;
            viewModel.OnlyUserDefinedDataSets = dbListableItemPresenterConfiguration.OnlyUserDefinedDataSets;
            viewModel.WithNotAvailableDatSets = dbListableItemPresenterConfiguration.WithNotAvailableDataSets;
            viewModel.CrcVisible = false;
            viewModel.SelectAllVisible = false;
            viewModel.UnSelectAllVisible = false;
            viewModel.NewItemEnabled = true;
            viewModel.CopyItemEnabled = false;

            viewModel.NewItem = new DelegateCommand(NewItem);
            viewModel.EditItem = new DelegateCommand(EditItem);
            viewModel.CopyItem = new DelegateCommand(CopyItem);
            viewModel.DeleteItem = new DelegateCommand(DeleteItem);
            viewModel.AddItemToFavorites = new DelegateCommand(AddItemToFavorites);
            viewModel.RemoveItemFromFavorites = new DelegateCommand(RemoveItemFromFavorites);
            viewModel.AddListableItemToFavorites = new DelegateCommand(AddListableItemToFavorites);
            viewModel.RemoveListableItemFromFavorites = new DelegateCommand(RemoveListableItemFromFavorites);
            viewModel.SelectedItemChanched = new DelegateCommand(UpdateMainSelectionViewModelGridFlags);
            viewModel.OnSelectTreeViewItem = new DelegateCommand(SelectListableItemEventHandler);
            viewModel.OnOnlyUserDefinedChecked = new DelegateCommand(OnlyUserDefinedChecked);
            viewModel.OnSearchItemsFromText = new DelegateCommand(OnSearchItemsFromText);
            viewModel.OnWithNotAvailableChecked = new DelegateCommand(WithNotAvailableChecked);
            viewModel.Ok = new DelegateCommand(OnOk);

            // Preselecting the group of the incoming item makes the first filtered list contain
            // it; if the ID does not resolve, for example Guid.Empty, the group selection keeps
            // its default.
            IDbItem selectedItem = service.GetViewModelById(SelectedItemId);
            if (selectedItem != null)
            {
                viewModel.SelectedListableItem = selectedItem.ListableItemId;
            }

            currentFilteredItemList = GetFilteredItemList();
            UpdateDataTableTree();
            RefreshGrid();

            // The selection is set after the grid is filled, and the flags are computed from it.
            viewModel.SelectedItem = SelectedItemId;
            UpdateMainSelectionViewModelGridFlags();

            // The view receives the model only now, so its Initialize sees the columns, commands,
            // tree and rows already in place.
            dbSelectionView.ViewModel = viewModel;
            dbSelectionView.Initialize();
        }

        public void NewItem()
        {
            // A new item goes through the same dialog; on OK it is saved, added to favorites under
            // its group and shown with that group selected.
            IDbItem item = service.GetNewViewModel();
            int result = viewLoader.EditDbItem(item);
            if (result == DialogResultOK)
            {
                service.SaveViewModel(item);
                viewModel.SelectedListableItem = item.ListableItemId;
                service.AddItemToFavorites(item.ListableItemId, item.ID);
                currentFilteredItemList = GetFilteredItemList();
                UpdateDataTableTree();
                RefreshGrid();
                UpdateMainSelectionViewModelGridFlags();
            }
        }

        /// <summary>
        /// Erzeugt die Feldinfos ( Tabellenstruktur ).
        /// </summary>
        private void CreateFieldInfos()
        {
            // AllVisibleColumnsDict collects fields the user may view; VisibleColumnsDict collects
            // default fields plus configured ones. When the configuration names any columns,
            // entries missing from that list are removed again, so saved choices override
            // ShowAsDefault. Example: A has ShowAsDefault and B does not, with VisibleColumns =
            // [B]; A is added and then pruned, and B is kept. Dictionary.Add throws if two field
            // infos share an Id.
            fieldInfos = service.GetFieldInfos();

            List<Guid> visibleColumns = dbListableItemPresenterConfiguration.VisibleColumns;
            foreach (ProductFieldInfo fieldInfo in fieldInfos)
            {
                if (fieldInfo.CanUserViewField)
                    viewModel.AllVisibleColumnsDict.Add(fieldInfo.Id, fieldInfo.FieldName);

                if (fieldInfo.ShowAsDefault || visibleColumns.Contains(fieldInfo.Id))
                    viewModel.VisibleColumnsDict.Add(fieldInfo.Id, fieldInfo.FieldName);

                // The ToArray snapshot is needed because removing from a dictionary while
                // enumerating it throws.
                if (visibleColumns.Count > 0)
                {
                    // Alle Columns die nicht dem User zustehen rausnehmen.
                    foreach (KeyValuePair<Guid, string> pair in viewModel.VisibleColumnsDict.ToArray())
                    {
                        if (!visibleColumns.Contains(pair.Key))
                        {
                            viewModel.VisibleColumnsDict.Remove(pair.Key);
                        }
                    }
                }
            }
        }

        public void OnOk()
        {
            SelectedItemId = viewModel.SelectedItem;
            SaveGuiStatus();
        }

        public void SaveGuiStatus()
        {
            // The configuration's list is refilled in place from the chosen columns, so a later
            // presenter built with the same object shows them again through CreateFieldInfos.
            dbListableItemPresenterConfiguration.VisibleColumns.Clear();
            foreach (KeyValuePair<Guid, string> pair in viewModel.VisibleColumnsDict)
                dbListableItemPresenterConfiguration.VisibleColumns.Add(pair.Key);

            dbListableItemPresenterConfiguration.OnlyUserDefinedDataSets = viewModel.OnlyUserDefinedDataSets;
            dbListableItemPresenterConfiguration.WithNotAvailableDataSets = viewModel.WithNotAvailableDatSets;
        }

        public void OnSearchItemsFromText()
        {
            // The search calls the overload that takes only the text, so the tree selection and
            // the two checkboxes are not passed to the service.
            currentFilteredItemList = service.GetAll(viewModel.SearchText);
            RefreshGrid();
        }

        public void OnlyUserDefinedChecked()
        {
            currentFilteredItemList = GetFilteredItemList();
            RefreshGrid();
            // After reloading, the first item is selected, or Guid.Empty when the list is empty,
            // so the flag methods then disable the item buttons.
            if (currentFilteredItemList.Count() > 0)
            {
                viewModel.SelectedItem = currentFilteredItemList.First().ID;
            }
            else
            {
                viewModel.SelectedItem = System.Guid.Empty;
            }
            UpdateMainSelectionViewModelFlags();
            UpdateMainSelectionViewModelGridFlags();
        }

        public void RemoveItemFromFavorites()
        {
            service.RemoveItemFromFavorites(viewModel.SelectedListableItem, viewModel.SelectedItem);
            // The list is reloaded because a favorites-only view must drop the removed item.
            currentFilteredItemList = GetFilteredItemList();
            RefreshGrid();
            UpdateMainSelectionViewModelFlags();
            UpdateMainSelectionViewModelGridFlags();
        }

        public void RemoveListableItemFromFavorites()
        {
            service.RemoveListableItemFromFavorites(viewModel.SelectedListableItem);
            UpdateMainSelectionViewModelFlags();
            UpdateMainSelectionViewModelGridFlags();
            UpdateDataTableTree();
            RefreshGrid();
        }

        public void WithNotAvailableChecked()
        {
            currentFilteredItemList = GetFilteredItemList();
            RefreshGrid();
        }

        private void RefreshGrid()
        {
            // Clear removes only the rows; the columns from CreateColumns stay.
            viewModel.ItemsTable.Clear();

            foreach (IDbItem item in currentFilteredItemList)
            {
                DataRow row = viewModel.ItemsTable.NewRow();
                foreach (ProductFieldInfo fieldInfo in fieldInfos)
                {
                    // GetProperty returns null when T has no public property of that name, and the
                    // GetValue call then throws NullReferenceException.
                    object propertyValue = typeof (T).GetProperty(fieldInfo.FieldName).GetValue(item, null);
                    if (fieldInfo.FieldType == typeof (float))
                    {
                        float fvalue = Convert.ToSingle(propertyValue);
                        // Float values are scaled for display, for example 0.5 with a FieldFaktor
                        // of 100 becomes 50; Convert.ToSingle turns null into 0, so a null float
                        // shows as 0, not as empty.
                        fvalue = fvalue*fieldInfo.FieldFaktor;
                        propertyValue = fvalue;
                    }
                    if (fieldInfo.FieldType == typeof (DateTime))
                    {
                        // Convert.ToDateTime turns null into DateTime.MinValue, so date cells are
                        // never empty.
                        DateTime dateValue = Convert.ToDateTime(propertyValue);
                        propertyValue = dateValue;
                    }
                    if (propertyValue == null)
                    {
                        // Null values are stored as DBNull.Value, the DataTable's marker for an
                        // empty cell.
                        row[fieldInfo.FieldName] = DBNull.Value;
                    }
                    else
                        row[fieldInfo.FieldName] = propertyValue;
                }
                viewModel.ItemsTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Update Tree
        /// </summary>
        private void UpdateDataTableTree()
        {
            // The tree is rebuilt from scratch each call: a favorites node with Id and Tag
            // AllItemsInFavorites, and an all-items node with Id Guid.Empty and Tag AllItems.
            // Every group appears under all-items, and favorite groups appear again under
            // favorites.
            Dictionary<Guid, string> listableItemDict = service.GetListableItemDict();

            viewModel.TreeViewModel = new TreeViewItemViewModel();
            TreeViewItemViewModel favoritenNode = new TreeViewItemViewModel
                                                      {
                                                          Caption = Resources.RS_Favoriten,
                                                          Id = TreeViewConst.AllItemsInFavorites, 
                                                          Picture = Images.favoriten, 
                                                          Tag = TreeViewConst.AllItemsInFavorites
                                                      };
            viewModel.TreeViewModel.Childs.Add(favoritenNode);

            TreeViewItemViewModel allItemTreeViewItemModel = new TreeViewItemViewModel
                                                                 {
                                                                     Caption = Resources.RS_Countries,
                                                                     Id = Guid.Empty, 
                                                                     Picture = Images.laender,
                                                                     Tag = TreeViewConst.AllItems
                                                                 };
            
            foreach (var pair in listableItemDict)
            {
                // Children under all-items get a new random Tag on every rebuild, so it never
                // equals any TreeViewConst ID; favorite children carry the Favorites tag.
                allItemTreeViewItemModel.Childs.Add(new TreeViewItemViewModel(){Caption = pair.Value, Id = pair.Key, Picture = Images.laender, Tag = Guid.NewGuid()});
                if (service.IsListableItemInFavorites(pair.Key))
                    favoritenNode.Childs.Add(new TreeViewItemViewModel() {Caption = pair.Value, Id = pair.Key, Picture = Images.laender, Tag = TreeViewConst.Favorites});
            }

            viewModel.TreeViewModel.Childs.Add(allItemTreeViewItemModel);
        }

        private IEnumerable<IDbItem> GetFilteredItemList()
        {
            // The favorites-only argument is true when the category is Favorites or
            // AllItemsInFavorites; the group ID and both checkbox states are passed along
            // unchanged.
            IEnumerable<IDbItem> result = service.GetAll(viewModel.SelectedListableItem, viewModel.CategorySelectedListableItem.Equals(TreeViewConst.Favorites) || viewModel.CategorySelectedListableItem.Equals(TreeViewConst.AllItemsInFavorites), viewModel.OnlyUserDefinedDataSets, viewModel.WithNotAvailableDatSets);
            return result;
        }

        private void UpdateMainSelectionViewModelGridFlags()
        {
            // Every item button is first enabled exactly when the selected ID resolves to an item.
            // With an item, the two favorite buttons become mutually exclusive, and delete also
            // needs the item to be writable and absent from NotDeleteableList.
            IDbItem selectedItem = service.GetViewModelById(viewModel.SelectedItem);

            // Allgemein.
            viewModel.EditItemEnabled = selectedItem != null;
            viewModel.CopyItemEnabled = selectedItem != null;
            viewModel.AddItemToFavoritesEnabled = selectedItem != null;
            viewModel.OkEnabled = selectedItem != null;
            viewModel.RemoveItemFromFavoritesEnabled = selectedItem != null;
            viewModel.DeleteItemEnabled = selectedItem != null;

            if (selectedItem == null)
                return;

            viewModel.RemoveItemFromFavoritesEnabled = service.IsItemInFavorites(selectedItem.ID);
            viewModel.AddItemToFavoritesEnabled = !viewModel.RemoveItemFromFavoritesEnabled;

            viewModel.DeleteItemEnabled = !selectedItem.IsReadOnly && !dbListableItemPresenterConfiguration.NotDeleteableList.Contains(selectedItem.ID);
            viewModel.CopyItemEnabled = true;
            viewModel.EditItemEnabled = true;
        }

        private void SelectListableItemEventHandler()
        {
            currentFilteredItemList = GetFilteredItemList();
            RefreshGrid();
            // When the new list is empty, the previous selection is kept unchanged.
            if (currentFilteredItemList.Count() > 0)
            {
                viewModel.SelectedItem = currentFilteredItemList.First().ID;
            }

            UpdateMainSelectionViewModelFlags();
            UpdateMainSelectionViewModelGridFlags();
        }

        private void UpdateMainSelectionViewModelFlags()
        {
            // The group favorite buttons toggle on the service state, and both are disabled when
            // the selection is one of the two root category IDs.
            viewModel.RemoveListableItemFromFavoritesEnabled = service.IsListableItemInFavorites(viewModel.SelectedListableItem);
            viewModel.AddListableItemToFavoritesEnabled = !viewModel.RemoveListableItemFromFavoritesEnabled;
            if (viewModel.SelectedListableItem == TreeViewConst.AllItems || viewModel.SelectedListableItem == TreeViewConst.AllItemsInFavorites)
            {
                viewModel.AddListableItemToFavoritesEnabled = false;
                viewModel.RemoveListableItemFromFavoritesEnabled = false;
            }

            // Each caller shown here calls UpdateMainSelectionViewModelGridFlags right after this
            // method, which recomputes these item flags and the item favorite flags from the
            // selected item.
            viewModel.DeleteItemEnabled = currentFilteredItemList.Count() > 0;
            viewModel.CopyItemEnabled = currentFilteredItemList.Count() > 0;
            viewModel.EditItemEnabled = currentFilteredItemList.Count() > 0;

            // Allgemein.
            viewModel.OkEnabled = viewModel.SelectedItem != System.Guid.Empty;
            viewModel.AddItemToFavoritesEnabled = !service.IsItemInFavorites(viewModel.SelectedItem);
            viewModel.RemoveItemFromFavoritesEnabled = service.IsItemInFavorites(viewModel.SelectedItem);
        }
    }
}
