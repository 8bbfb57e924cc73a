/*
 * Drives a product picker for one product type. It fills a tree view model with category nodes and
 * their company children, a country drop-down, and a DataTable of products whose columns come from
 * the repository's field info. Picking a tree item sets the category tag and the company, which
 * refills the product table from the repository. Picking a row sets the product, loads it and
 * refreshes the view's button states. The configuration object is shared state: its SelectionList,
 * filter flags and visible-column list are read and written in place. IProductView must be
 * assigned before Initialize or any company-list refresh, because those paths dereference the view
 * without checking it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.Contracts.Infrastructure;
using QuareTix.DB;
using QuareTix.DB.PV;
using QuareTix.ViewModels;
using DBProductTypeInfo = QuareTix.Contracts.Infrastructure.DBProductTypeInfo;
using Diagnostics = System.Diagnostics;
using Images = QuareTix.Images;
using IProductPresenter = QuareTix.DB.IProductPresenter;
using Resources = QuareTix.Properties.Resources;

namespace ProductSelection
{
    /// <summary>
    /// Presents the products of one product type for selection.
    /// </summary>
    class ProductSelectionPresenter : QuareTix.DB.IProductPresenter
    {

        #region Members
        /// <summary>
        /// Opens the product edit view; LoadProductEditView treats a return value of 1 as a
        /// confirmed edit.
        /// </summary>
        private readonly IDBViewLoader _resultForm;
        /// <summary>
        /// Currently selected company, with Guid.Empty meaning none. It is set by tree selection
        /// and by the SelectedProductID setter, and it is cleared by the favorites removals.
        /// </summary>
        private Guid _company;
        /// <summary>
        /// Product that was selected when the presenter was created; OnCancel reloads it into
        /// _product.
        /// </summary>
        private readonly Guid _selected;
        /// <summary>
        /// Ids that CanDeleteProduct refuses to delete, even when the product is user-defined.
        /// </summary>
        private readonly List<Guid> _ProductsToNotDelete = new List<Guid>();
        /// <summary>
        /// The one table handed to the view in Initialize; FillGridView clears and refills its rows
        /// in place, so the view keeps the same instance.
        /// </summary>
        private readonly DataTable _prodTable = new DataTable();
        private Guid _productTypeID;
        /// <summary>
        /// Every column the user may view, from id to name; SaveVisibleColumns maps names back to
        /// ids through it.
        /// </summary>
        private readonly Dictionary<Guid, string> _VisibleProdColumns = new Dictionary<Guid, string>();
        /// <summary>
        /// Columns currently shown, exposed through VisibleColumnsDict.
        /// </summary>
        private readonly Dictionary<Guid, string> _AllProdColumns = new Dictionary<Guid, string>();
        /// <summary>
        /// Entity loaded for _selProduct; it can stay set after _selProduct is reset to Guid.Empty.
        /// </summary>
        private IProduct _product;
        private List<TreeNodeAdapter> _treeNodes;
        private List<ICompany> _companyList;
        private Guid _selProduct;
        private IProductRepository _db;
        /// <summary>
        /// Caption of the favorites root node built in FillTreeView.
        /// </summary>
        private readonly string _captionText ;
        /// <summary>
        /// Caption of the optional selection root node.
        /// </summary>
        private readonly string _searchString ;
        /// <summary>
        /// Caption of the all-companies root node.
        /// </summary>
        private readonly string selectedCompanyTag ;
        private string _hierarchyText;
        private string _userDefinedText;
        private IProductView _viw;
        /// <summary>
        /// Filter flags; their setters also write the value back into Configuration.
        /// </summary>
        private bool _onlyCecCertifiedProducts;
        private bool _onlyUserDefinied;
        private bool _withNotAvailableProducts;
        private bool _multiSelectAllowed;
        private IConstraintManagerItem _constraintManagerItem;
        private bool _canOk;
        private bool _showProductSelectionAsNode;
        /// <summary>
        /// Key of the check box column in both column dictionaries; the pruning loop in the
        /// constructor never removes it.
        /// </summary>
        private Guid _selectionColumnId ;

        /// <summary>
        /// Creates the presenter from the given configuration.
        /// </summary>
        /// <param name="b">The DBProductPresenterConfiguration.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProductSelectionPresenter(DBProductPresenterConfiguration b)
        {
            _captionText = Resources.RS_Favoriten;
            _searchString = Resources.RS_Auswahl;
            selectedCompanyTag = Resources.RS_AlleUnternehmen;
            _hierarchyText = Resources.RS_NichtLieferbareProdukte;
            _selectionColumnId = new Guid(GuidIDs.SelectionCategoryGuid);
            _userDefinedText = Resources.RS_EigeneProdukte;
            SelectedCategoryTag = this.GetType().Name;
            // Configuration must be assigned before the flags are read and before FillTreeView,
            // which reads ShowSelection.
            Configuration = b;
            _onlyCecCertifiedProducts = Configuration.CrcSelected;
            _onlyUserDefinied = Configuration.UserDefinedSelected;
            _withNotAvailableProducts = Configuration.WithNotAvailableSelected;
            _ProductsToNotDelete.AddRange(b.NotToDeleteProductList);
            _productTypeID = b.ProductTypeId;
            _db = b.IProductRepository;
            _resultForm = b.IdbViewLoader;
            _selected = b.SelectedProduct;
            _companyList = _db.GetAllCompaniesForProductType(false, false);
            // Builds only the root nodes and the country list; company children are added later by
            // FillCompanyList once a view exists.
            FillTreeView();
            SetConstraintItem(b.IConstraintManager.GetItem(_productTypeID));
            List<ProductFieldInfo> l = _db.GetFieldInfo();
            // With selection shown, the check box column goes into both dictionaries, so it is
            // viewable and shown by default.
            if (Configuration.ShowSelection)
            {
                _VisibleProdColumns.Add(_selectionColumnId, Resources.RS_Auswahl);
                _AllProdColumns.Add(_selectionColumnId, Resources.RS_Auswahl);
            }
            List<Guid> visibleColumnsID = Configuration.VisibleColumnList ;
            // A field becomes viewable when CanUserViewField is set, and shown when it is a
            // default or listed in the saved VisibleColumnList. Dictionary.Add throws if
            // GetFieldInfo yields the same id twice.
            foreach (ProductFieldInfo pfi in l)
            {
                if (pfi.CanUserViewField) _VisibleProdColumns.Add(pfi.Id, pfi.FieldName);
                if (pfi.ShowAsDefault||visibleColumnsID.Contains(pfi.Id)) _AllProdColumns.Add(pfi.Id, pfi.FieldName);
            }
            // A saved column list overrides the defaults. For example, defaults A and B with saved
            // B and C first collect A, B and C, then drop A, leaving B and C. ToArray takes a
            // snapshot because removing from a Dictionary while enumerating it throws.
            if(visibleColumnsID.Count>0)
            foreach (KeyValuePair<Guid, string> c in _AllProdColumns.ToArray())
            {
                if (_selectionColumnId.Equals(c.Key)) continue;

                if (!visibleColumnsID.Contains(c.Key))
                {
                    _AllProdColumns.Remove(c.Key);
                }
            }
            // Table columns are created for every field info entry, not only for the shown ones.
            CreateProductTableColumns();
            // Going through the property loads _product and moves _company to its company; _viw is
            // still null here, so no buttons are updated.
            SelectedProductID = b.SelectedProduct;
        }

        // ViewModel for the company tree and the country drilldown.
        private DBProductViewModel _DBProductViewModel;


        #endregion

        #region Properties 
        public bool AddCompanyToSelectionListVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Configuration.ShowSelection; }
        }
        public Dictionary<Guid, string> AllVisibleColumnsDict
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _VisibleProdColumns; }
        }


        /// <summary>
        /// Needs a company that is not already a favorite; the repository is asked on every read.
        /// </summary>
        public bool CanAddCompanyToFavorites
        {
            get
            {
                Guid id = _company;
                return (!Guid.Empty.Equals(id)) && (!_db.IsCompanyInFavorites(_company));
            }
        }
        /// <summary>
        /// In the favorites category this is always true; otherwise it needs a company none of
        /// whose filtered products is in the selection list yet.
        /// </summary>
        public bool CanAddCompanyToSelectionList
        {
            get
            {
                if (QuareTix.DB.CategoryTypes.Favorites.Equals(SelectedCategoryTag))
                {
                    return true;
                }
                Guid id =  _company;
                return (!Guid.Empty.Equals(id))&&(!CanRemoveCompanyFromSelectionList);
            }
        }
        public bool CanAddProductToFavorites
        {
            get
            {
                Guid id = _selProduct;
                return (Guid.Empty != id) && (!_db.IsProductInFavorites(_selProduct));
            }
        }
        /// <summary>
        /// True whenever the product table has at least one row.
        /// </summary>
        public bool CanChangeProductSelection
        {
            get { return _prodTable.Rows.Count > 0; }
        }
        public bool CanCopyProduct
        {
            get
            {
                bool res = (_product != null) ;
                if (GetConstraintItem() != null)
                {
                    res = res && GetConstraintItem().DisabledGuiIDList.Exists(s => s.Equals(GuiIDStrings.CVNewProductGuiID));
                }
                return res;
            }
        }
        /// <summary>
        /// Only user-defined products can be deleted, and only if their id is not in the protected
        /// list.
        /// </summary>
        public bool CanDeleteProduct
        {
            get
            {
                Guid id = _selProduct;
                return (Guid.Empty != id) && (_product != null) && (Convert.ToBoolean(_product.IsUserDefined)) && (!_ProductsToNotDelete.Contains(_selProduct));
            }
        }
        public bool CanEditProduct
        {
            get
            {
                Guid id = _selProduct;
                return (Guid.Empty != id);
            }
        }
        /// <summary>
        /// Without a constraint item, creating products is allowed.
        /// </summary>
        public bool CanNewProduct
        {
            get
            {
                bool can = true;
                if (GetConstraintItem() == null)
                {
                    return can;
                }
                return GetConstraintItem().DisabledGuiIDList.Exists(s => s.Equals(GuiIDStrings.CVNewProductGuiID));
            }
        }
        /// <summary>
        /// In selection mode OK depends on a non-empty SelectionList rather than on the selected
        /// row; otherwise a row must be selected.
        /// </summary>
        public bool CanOk
        {
            get
            {
                if (Configuration.ShowSelection)
                {
                    return Configuration.SelectionList.Count != 0;
                }
                Guid id = _selProduct;
                return !Guid.Empty.Equals(id);
            }
        }
        public bool CanRemoveCompanyFromFavorites
        {
            get
            {
                Guid id = _company;
                return (!Guid.Empty.Equals(id)) && _db.IsCompanyInFavorites(_company);
            }
        }
        /// <summary>
        /// True when any product of the selected company, filtered by the current user-defined and
        /// availability flags, is in SelectionList. A null list or no company gives false.
        /// </summary>
        public bool CanRemoveCompanyFromSelectionList
        {
            get
            {
                if (Configuration.SelectionList == null)
                {
                    return false;
                }
                Guid g = Guid.Empty;
                if (g.Equals(SelectedCompanyID))
                {
                    return false;
                }
                bool c =_db.GetEntities(false, SelectedCompanyID, OnlyUserDefinied, WithNotAvailableProducts, ProductList())
                       .Exists(p => Configuration.SelectionList.Exists(pr => pr.Equals(p.ID)));
                return c;
            }
        }
        public bool CanRemoveProductFromFavorites
        {
            get
            {
                Guid id = _selProduct;
                return (!Guid.Empty.Equals(id)) && (_db.IsProductInFavorites(_selProduct));
            }
        }
        public bool CanSelectUserCreated
        {
            get
            {
               if (GetConstraintItem() == null)
                {
                    return true;
                }
                return GetConstraintItem().DisabledGuiIDList.Exists(s => s.Equals(GuiIDStrings.CVNewProductGuiID));
            }
        }
        public bool CanShowProductSelection
        {
            get { return Configuration.ShowSelection; }
        }
        /// <summary>
        /// Constant false, so the product type cannot be changed from this presenter.
        /// </summary>
        public bool CanShowProductType
        {
            get
            {
                const bool CanProductTypeChange = false;
                return CanProductTypeChange;
            }
        }
        /// <summary>
        /// Derived from the product type id; the _captionText field is used only for the favorites
        /// tree node.
        /// </summary>
        public string CaptionText
        {
            get { return DBProductTypeInfo.ProductNameForProductType(_productTypeID); }
        }

        public IProductView IProductView
        {
            get { return _viw; }
            set { _viw = value; }
        }
        /// <summary>
        /// The setter stores the flag in Configuration, then rebuilds the company tree and the
        /// product table.
        /// </summary>
        public bool OnlyCecCertifiedProducts {
            get { return _onlyCecCertifiedProducts;  }
            set { Configuration.CrcSelected = value;
            _onlyCecCertifiedProducts = value;
            FillCompanyList();
            FillProductTable(); }
        }


        /// <summary>
        /// Both the tree and the table are rebuilt, then the current product and its company are
        /// selected again in the view so the highlight survives the rebuild; Configuration is
        /// updated last.
        /// </summary>
        public bool OnlyUserDefinied
        {
            get { return _onlyUserDefinied; }
            set { _onlyUserDefinied = value;
              FillCompanyList();
              FillProductTable();
                if (_viw != null && _product != null)
                {
                    _viw.SelectProduct(_product.ID);
                    _viw.SelectCompany(_product._Company.ID);
                }
                Configuration.UserDefinedSelected = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetMultiSelectAllowed()
        {
            return _multiSelectAllowed;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMultiSelectAllowed(bool value)
        {
            _multiSelectAllowed = value;
        }
        public bool RemoveCompanyFromSelectionListVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Configuration.ShowSelection; }
        }
        /// <summary>
        /// The company button is refreshed before the table is refilled. If the current product
        /// belongs to a different company, the product selection is cleared through
        /// SelectedProductID, which also refreshes the product buttons. The _product null check
        /// comes first to avoid dereferencing a missing product.
        /// </summary>
        public Guid SelectedCompanyID {
            get { return _company; }
            set { 
                _company = value; 
                if (_viw != null)
                {
                    _viw.UpdateCompanyFavoritesBtnStatus();
                }
                FillProductTable();
                if (_product == null || _product._Company.ID != _company)
                {
                    SelectedProductID = Guid.Empty;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IProduct GetSelectedProduct()
        {
            return _product;
        }
        /// <summary>
        /// The selected product in the grid.
        /// </summary>
        public Guid SelectedProductID {
            get { return _selProduct; }
            set
            {
                _selProduct = value;
                if (!_selProduct.Equals(Guid.Empty))
                {
                    _product = _db.GetEntityFromID(_selProduct);
                    if (_product != null)
                    {
                        _company = _product._Company.ID;
                    }
                }
                if (_viw != null)
                {
                    _viw.UpdateDeleteProductBtnStatus();
                    _viw.UpdateProductFavoritesBtnStatus();
                    _viw.UpdateEditProductBtnStatus();
                    _viw.UdateCopyProductBtnStatus();
                    _viw.OKBtnEnabled = CanOk;
                    _viw.DeleteBtnEnabled = CanDeleteProduct;
                }
            }
        }
        public bool ShowProductSelectionAsNode
        {
            get { return _showProductSelectionAsNode; }
            set { _showProductSelectionAsNode = value; }
        }
        /// <summary>
        /// Returns the shown subset (_AllProdColumns); AllVisibleColumnsDict returns every viewable
        /// column.
        /// </summary>
        public Dictionary<Guid, string> VisibleColumnsDict
        {
            get { return _AllProdColumns; }
        }
        /// <summary>
        /// Only the product table is refilled; the company tree keeps its current content.
        /// </summary>
        public bool WithNotAvailableProducts {
            get { return _withNotAvailableProducts; }
            set { _withNotAvailableProducts = value;
            FillProductTable();
            Configuration.WithNotAvailableSelected = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IConstraintManagerItem GetConstraintItem()
        {
            return _constraintManagerItem;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetConstraintItem(IConstraintManagerItem item)
        {
            _constraintManagerItem = item;
        }

        /// <summary>
        /// Shared with the creator of the presenter; SelectionList, the filter flags and
        /// VisibleColumnList are changed in place, so the caller sees every change.
        /// </summary>
        private DBProductPresenterConfiguration Configuration { get; set; }

        /// <summary>
        /// Builds the five adapters on first use and keeps them; GetTreeNodeAdpterFromCaption
        /// searches them by caption.
        /// </summary>
        private IEnumerable<TreeNodeAdapter> TreeNodes
        {
            get
            {
                if (_treeNodes == null)
                {
                    _treeNodes = new List<TreeNodeAdapter>();
                    _treeNodes.Add(new TreeNodeAdapter
                    {
                        Category = CategoryTypes.Selection,
                        Caption = Resources.RS_Auswahl,
                        Picture = Images.auswahl
                    });
                    _treeNodes.Add(new TreeNodeAdapter
                    {
                        Category = CategoryTypes.Favorites,
                        Caption = Resources.RS_Favoriten,
                        Picture = Images.favoriten
                    });
                    _treeNodes.Add(new TreeNodeAdapter
                    {
                        Category = CategoryTypes.UserDefined,
                        Caption = Resources.RS_EigeneProdukte,
                        Picture = Images.NotDefined
                    });
                    _treeNodes.Add(new TreeNodeAdapter
                    {
                        Category = CategoryTypes.Available,
                        Caption = Resources.RS_NichtLieferbareProdukte,
                        Picture = Images.auswahl
                    });
                    _treeNodes.Add(new TreeNodeAdapter
                    {
                        Category = CategoryTypes.AllCategories,
                        Caption = Resources.RS_AlleUnternehmen,
                        Picture = Images.unternehmen
                    });
                }
                return _treeNodes;
            }
        }

        /// <summary>
        /// Starts as the class name, then takes the tag of the chosen tree item ("Favorites",
        /// "Search", "All", "Producer" or "ProducerInFavorites").
        /// </summary>
        private string SelectedCategoryTag { get; set; }


        #endregion

        #region Functions

        /// <summary>
        /// Registered as OnTreeViewItemSelect in FillTreeView. The tag must be set before the
        /// company, because the company setter refills the table, and the refill reads the tag.
        /// Root nodes carry Guid.Empty, so picking them clears the company.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TreeViewItemSelected(object sender, object itemObject)
        {
            if (null == itemObject)
            {
                return;
            }
            TreeViewItemViewModel tviv = itemObject as TreeViewItemViewModel;
            SelectedCategoryTag = tviv.Tag.ToString();
            SelectedCompanyID = new Guid(tviv.Id.ToString());
            // Company Selection changed.

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCompanyToCategory()
        {
            List<Guid> selected = new List<Guid>();
            // Adds the product id of every product of the selected company. Duplicates within this batch
            // are not removed, only ids already in the list.
            foreach (IProduct p in _db.GetEntities(false, SelectedCompanyID, OnlyUserDefinied, WithNotAvailableProducts, ProductList()))
            {
                    selected.Add(p.ID);
            }
            // Ids already in the selection list are dropped first. For example, with the list {A}
            // and company products A and B, only B is appended.
            selected.RemoveAll(g => Configuration.SelectionList.Exists(gu =>gu.Equals(g)));
            Configuration.SelectionList.AddRange(selected);
            // The refill rebuilds the check box column from the updated SelectionList.
            FillProductTable();
            _viw.OKBtnEnabled = CanOk;
        }
        /// <summary>
        /// Adds the selected company to favorites, then rebuilds the tree so it appears under
        /// Favorites.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCompanyToFavorites()
        {
            if (!Guid.Empty.Equals(SelectedCompanyID))               // Be sure we have a selection
            {
                _db.AddCompanyToFavorites(_company);
            }
            if (_viw != null)
            {
                _viw.UpdateCompanyFavoritesBtnStatus();
            }
            FillCompanyList();
            // Rebuilding clears the tree's children, so the company is selected again afterwards.
            _viw.SelectCompany(_company);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddProductToFavorites()
        {
            // Product favorites are stored per company and product, so both ids are required.
            if (!Guid.Empty.Equals(SelectedProductID) && !Guid.Empty.Equals(SelectedCompanyID))
            {
                _db.AddProductToFavorites(SelectedCompanyID, _selProduct);
            }
            if (_viw != null)
            {
                _viw.UpdateProductFavoritesBtnStatus();
            }
            FillCompanyList();
            _viw.SelectCompany(_company);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSelectedProductToSelectionList()
        {
            // The selected id is checked, so a product that is no longer selected is not added.
            Guid g = _selProduct;
            if (g.Equals(Guid.Empty))
            {
                return;
            }
            // The early return keeps the list free of duplicates; the OK button is left as it is
            // in that case.
            if (Configuration.SelectionList.Exists(gu => gu.Equals(g)))
            {
                return ;
            }
            if (!Configuration.SelectionList.Exists(gu => gu.Equals(g)))
            {
                Configuration.SelectionList.Add(g);
            }
            _viw.OKBtnEnabled = CanOk;
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyProduct()
        {
            // Writing needs a registered constraint manager; otherwise only a message is shown.
            bool canWrite = Configuration.IConstraintManager.IsRegistered;
            if (!canWrite)
            {
                _viw.ShowMessage(Resources.rs_DieseFunktionIstInDerDemoversionNichtVerfuegbar);
                return;
            }
            // The repository copy replaces _product, is added to favorites and becomes the current
            // product before the edit view opens, so LoadProductEditView works on the copy.
            _product = _db.CopyProduct(_product);
            _db.AddProductToFavorites(_product._Company.ID, _product.ID);
            _selProduct = _product.ID;
            _company = _product._Company.ID;
            // If the edit is not confirmed (any result but 1), DeleteProduct discards the copy and
            // the selection returns to the product the presenter was opened with.
            int r = LoadProductEditView(true);
            if (r == 1)
            {
                FillProductTable();
                FillCompanyList();
                _viw.SelectProduct(_product.ID);
            }
            else
            {
                DeleteProduct();
                SelectedProductID = Configuration.SelectedProduct;
                _viw.UpdateCompanyCategoryBtnStatus();
                _viw.UdateCopyProductBtnStatus();
            }
        }
        /// <summary>
        /// Deletes and commits _product; NewProduct and CopyProduct also call it to discard an
        /// unconfirmed new product. With no loaded product it only clears the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteProduct()
        {
            bool canWrite = Configuration.IConstraintManager.IsRegistered;
            if (!canWrite)
            {
                _viw.ShowMessage(Resources.rs_DieseFunktionIstInDerDemoversionNichtVerfuegbar);
                return;
            }
            if (_product != null )
            {
                _db.DeleteEntityAndCommit(_product);
                _product = null;
            }
            // new Guid() is Guid.Empty, so no row counts as selected afterwards.
            _selProduct = new Guid() ;
            FillProductTable();
            if (_viw != null)
            {
                _viw.UpdateDeleteProductBtnStatus();
                _viw.OKBtnEnabled = CanOk;
            }
        }
        /// <summary>
        /// Searches all products by text, bypassing the category, company and selection filters;
        /// the view's company selection is cleared, but _company is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FilterProduct(string text)
        {
            List<IProduct> entities = _db.GetEntities(false, text);
            FillGridView(entities);
            _viw.SelectCompany(new Guid());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeNodeAdapter GetTreeNodeAdpterFromCaption(string caption)
        {
            // First throws InvalidOperationException when no adapter has the given caption.
            return TreeNodes.First(item => item.Caption.Equals(caption));
        }
        /// <summary>
        /// Must run after IProductView is set. The company tree is filled first, which pushes the
        /// view model to the view. The table is filled next and handed to the view, then the
        /// current product's company and row are selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            var sw = new Diagnostics.Stopwatch();
            sw.Start();
            FillCompanyList();
            sw.Stop();
            long time1 = sw.ElapsedMilliseconds;
            FillProductTable();
            IProductView.ProductTable = _prodTable;
            if (_product != null)
            {
                IProductView.SelectCompany(_product._Company.ID);
            }
            if (_viw != null && _product != null)
            {
                _viw.SelectProduct(_product.ID);
            }
            if (Configuration.ShowSelection)
            {
                // Column 0 is the check box column, because CreateProductTableColumns adds it
                // before every field column.
                _viw.SetGridColumnEditor(0);
            }
            IConstraintManagerItem itm = Configuration.IConstraintManager.GetItem(_productTypeID);
            IProductView.UpdateDeleteProductBtnStatus();
            IProductView.UpdateProductFavoritesBtnStatus();
            IProductView.UpdateCompanyFavoritesBtnStatus();
            IProductView.UdateCopyProductBtnStatus();
            _viw.UpdateNewProductBtnStatus();
            // The view's check boxes mirror the current filter flags.
            _viw.CrcVisible = OnlyCecCertifiedProducts;
            _viw.WithNotAvailableSelected = WithNotAvailableProducts;
            _viw.UserDefinedSelected = OnlyUserDefinied;
            _viw.OKBtnEnabled = CanOk;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewProduct()
        {
            bool canWrite = Configuration.IConstraintManager.IsRegistered;
            if (!canWrite)
            {
                _viw.ShowMessage(Resources.rs_DieseFunktionIstInDerDemoversionNichtVerfuegbar);
                return;
            }
            // The repository creates the product for the current company, which may be Guid.Empty.
            // Like a copy, it is made a favorite and the current product before editing.
            _product = _db.NewProduct(_company);
            _db.AddProductToFavorites(_product._Company.ID, _product.ID);
            _selProduct = _product.ID;
            _company = _product._Company.ID;
            int r = LoadProductEditView(showEdit: true);
            if (r == 1)
            {
                FillProductTable();
                FillCompanyList();
            }
            else
            {
                // A cancelled edit deletes the new product again; unlike CopyProduct, the previous
                // selection is not restored.
                DeleteProduct();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnCancel()
        {
            // Restores only the entity selected at creation; _selProduct keeps its current value.
            _product = _db.GetEntityFromID(_selected);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnOk()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveCompanyFromCategory()
        {
             List<Guid> list = new List<Guid>();

            // Collects the ids of the company's products under the current filters, so products
            // hidden by those filters stay in the selection list.
            foreach (IProduct p in _db.GetEntities(false, SelectedCompanyID, OnlyUserDefinied, WithNotAvailableProducts, ProductList()))
                {
                    list.Add(p.ID);
                }

            // Removes the product ids of the selected company from the selection list.
            Configuration.SelectionList.RemoveAll(id => list.Contains(id));
            FillProductTable();
            _viw.OKBtnEnabled = CanOk;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveCompanyFromFavorites()
        {
            // Removes the selected company from favorites, then refreshes the tree and the table.
            if (!Guid.Empty.Equals(SelectedCompanyID))       // If no selection, do nothing
            {
                _db.RemoveCompanyFromFavorites(SelectedCompanyID);
            }
            FillCompanyList();
            // The table is refilled while the old company is still selected; the selection fields
            // are cleared afterwards, and only when a view exists.
            FillProductTable() ;
            if (_viw != null)
            {
                _company = Guid.Empty;
                _selProduct = Guid.Empty;
                _viw.UpdateCompanyFavoritesBtnStatus();
                _viw.UpdateProductFavoritesBtnStatus();
                _viw.UdateCopyProductBtnStatus();
                _viw.UpdateNewProductBtnStatus();
                _viw.UpdateDeleteProductBtnStatus();
                _viw.UpdateEditProductBtnStatus();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveProductFromFavorites()
        {
            if (!Guid.Empty.Equals(SelectedProductID) && !Guid.Empty.Equals(SelectedCompanyID))
            {
                _db.RemoveProductFromFavorites(SelectedCompanyID, SelectedProductID);
            }
            // Company and product are cleared before the refill, so the table is rebuilt with
            // Guid.Empty as the company; _product keeps the old entity.
            _company = Guid.Empty;
            _selProduct = Guid.Empty;
            if (_viw != null)
            {
                _viw.UpdateProductFavoritesBtnStatus();
                _viw.UdateCopyProductBtnStatus();
                _viw.UpdateNewProductBtnStatus();
                _viw.UpdateDeleteProductBtnStatus();
                _viw.UpdateEditProductBtnStatus();
            }
            FillProductTable();
            FillCompanyList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveSelectedProductFromSelectionList()
        {
            Guid g = SelectedProductID;
            if (g.Equals(Guid.Empty))
            {
                return;
            }
            if (!Configuration.SelectionList.Exists(gu => gu.Equals(g)))
            {
                return;
            }
            // Remove deletes the first match only, which is enough because additions keep the list
            // free of duplicates. The table is not refilled here.
            Configuration.SelectionList.Remove(g) ;
            _viw.OKBtnEnabled = CanOk;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveVisibleColumns(List<string> columns)
        {
            // The saved list is replaced, not merged.
            Configuration.VisibleColumnList.Clear();
            foreach (string sz in columns)
            {
                // Each name is mapped back to its id through the viewable columns. An unknown name
                // yields the default pair, so Guid.Empty is stored; with duplicate names the first
                // match wins.
                var kv = _VisibleProdColumns.FirstOrDefault(kv1 => kv1.Value.Equals(sz));
                Configuration.VisibleColumnList.Add(kv.Key);
            }
        }

        /// <summary>
        /// Opens the edit view with showEdit false; without a selected product nothing opens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowSelectedProduct()
        {
            LoadProductEditView(showEdit: false);
        }

        // Create the columns of the product table.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateProductTableColumns()
        {
            List<ProductFieldInfo> fieldInfos = _db.GetFieldInfo();
            DataColumn column = null;
            if (Configuration.ShowSelection)
            {
                // The column name "Auswahl" is a literal that FillGridView must use as well.
                column = _prodTable.Columns.Add("Auswahl", typeof(bool));
                column.Caption = Resources.RS_Auswahl;
            }
            foreach (ProductFieldInfo fi in fieldInfos)
            {
                // Bool values are shown as text.
                Type columnType;
                // Bool fields become string columns because FillGridView writes them as yes/no
                // text; a missing field type also falls back to string. Columns.Add throws on a
                // duplicate field name.
                if (fi.FieldType == null || fi.FieldType == typeof(bool))
                {
                    columnType = typeof(string);
                }
                else
                {
                    columnType = fi.FieldType;
                }
                column = _prodTable.Columns.Add(fi.FieldName, columnType);
                column.Caption = fi.FieldDescriptionWithUnit;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillProductTable()              // Create a table with product data.
        {
            var sw2 = new Diagnostics.Stopwatch();
            sw2.Start();

            // Select the include Products
            bool available = WithNotAvailableProducts||SelectedCategoryTag.Equals(GuidIDs.SelectionCategoryGuid) || SelectedCategoryTag.Equals("Search");
            // Certified-only filtering applies only when the tag equals the certified category id
            // string.
            bool onlycrc = SelectedCategoryTag.Equals(GuidIDs.CrcCategoryGuid);
            var entities1 = _db.GetEntities(onlycrc, SelectedCompanyID, OnlyUserDefinied, available, ProductList());
            sw2.Stop();
            long t1 = sw2.ElapsedMilliseconds;
            // The list is filtered in place before it reaches the grid.
            FilterProdForSelectionScreen(entities1);
            FillGridView(products: entities1);
            // With no rows, the selected id is cleared without updating the view, and _product is
            // kept.
            if (entities1.Count() == 0)
            {
                _selProduct = new Guid();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillGridView(List<IProduct> products)
        {
            // Rows are cleared and rebuilt, while the columns stay as CreateProductTableColumns
            // made them.
            _prodTable.Rows.Clear();
            List<ProductFieldInfo> fieldInfos = _db.GetFieldInfo();
            foreach (IProduct prod in products)
            {
                DataRow dr = _prodTable.NewRow();

                if (Configuration.ShowSelection)
                {
                    // The check box is true for products whose id is in SelectionList.
                    bool b = Configuration.SelectionList.Exists(id => id.Equals(prod.ID));
                    dr["Auswahl"] = b;
                }
               
                foreach (ProductFieldInfo fi in fieldInfos)
                {
                    // A field that is not a property of the product itself (a PV module's technology,
                    // an inverter's MPP tracker fields) stays empty in its row.
                    var property = prod.GetObject().GetType().GetProperty(fi.FieldName);
                    if (property == null) continue;
                    object ob = property.GetValue(prod.GetObject(), null);
                    // Round double values to the digits of the field mask.
                    if (fi.FieldType == typeof(double))
                    {
                        double d = Convert.ToDouble(ob);
                        // Digits come from the part of the mask after the first dot. For example,
                        // mask "0.00" gives 2, and 1234.567 with factor 0.001 becomes 1.234567 and
                        // rounds to 1.23; a mask without a dot rounds to whole numbers.
                        string[] s = fi.FieldMask.Split('.');
                        int c = 0;
                        if (s.Count()>1)
                        { 
                            c= s[1].Length;
                        }
                        d = Math.Round(d * fi.FieldFaktor, c);
                        ob = d;
                    }
                    // Format bool values as string.
                    if (fi.FieldType == typeof(bool))
                    {
                        // Turned into text through ToYesNoString, matching the string column type.
                        ob = ((bool) ob).ToYesNoString();
                    }
                    if (ob == null)
                    {
                        // DataRow cells need DBNull.Value rather than null for empty values.
                        dr[fi.FieldName] = DBNull.Value;
                    }
                    else
                    {
                        dr[fi.FieldName] = ob;
                    }
                }
                _prodTable.Rows.Add(dr);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillTreeView()
        {
            // A fresh view model replaces any previous one, and its tree selection callback is
            // wired to TreeViewItemSelected.
            _DBProductViewModel = new DBProductViewModel();
            _DBProductViewModel.OnTreeViewItemSelect = TreeViewItemSelected;

            // Every root node uses Guid.Empty as its id, so choosing one clears the company. The
            // tags "Favorites" and "All" are looked up by FillCompanyList and must stay in step
            // with it.
            var m_Favorites = new TreeViewItemViewModel
            {
                Caption = _captionText,
                Id = Guid.Empty,
                Picture = Images.favoriten,
                Tag = "Favorites"
            };

            _DBProductViewModel.TreeViewViewModel.Add(m_Favorites);
            // The selection root node exists only when ShowSelection is set; its tag "Search" is
            // what FillProductTable and FilterProdForSelectionScreen test for.
            if (Configuration.ShowSelection)
            {
                var m_Search = new TreeViewItemViewModel
                {
                    Caption = _searchString,
                    Id = Guid.Empty,
                    Picture = Images.auswahl,
                    Tag = "Search"
                };
                _DBProductViewModel.TreeViewViewModel.Add(m_Search);
            }
            var m_All = new TreeViewItemViewModel
            {
                Caption = selectedCompanyTag,
                Id = Guid.Empty,
                Picture = Images.unternehmen,
                Tag = "All"
            };
            _DBProductViewModel.TreeViewViewModel.Add(m_All);

            //Configuration for Drill Down Combobox
            #region DrilldownForm 

            _DBProductViewModel.AvailableCountries.Add(new KeyValuePair<Guid, string>(Guid.Empty, String.Format("*{0}*", "Alle Länder")));
            // The first drop-down entry uses Guid.Empty for all countries; the repository's
            // countries follow in the order returned.
            List<ICountry> listCountry = new List<ICountry>();
            listCountry = _db.GetAllCountriesForProductType();
            foreach (var country in listCountry)
            {
                _DBProductViewModel.AvailableCountries.Add(new KeyValuePair<Guid, string>(country.ID, country.Name));
            }


            _DBProductViewModel.ComboBoxCountriesChanged = new DelegateCommand(OnCountryChanged, null);
            // Initial country id; FillCompanyList passes SelectedCountryId to the company query.
            _DBProductViewModel.SelectedCountryId = -1;
            #endregion
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillCompanyList()
        {
            int tick = Environment.TickCount;
            // Companies are queried for the user-defined flag and the country chosen in the
            // drop-down.
            List<ICompany> companies = _db.GetAllCompaniesForProductType(false, _onlyUserDefinied, ProductList(), _DBProductViewModel.SelectedCountryId);

            tick = Environment.TickCount - tick;

            FillCompanyList(companies);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillCompanyList(List<ICompany> list)
        {
            // Both root nodes must exist, which FillTreeView guarantees; Clear removes the old
            // children before the rebuild.
            ITreeViewItemViewModel m_Favorites = _DBProductViewModel.TreeViewViewModel.FirstOrDefault(b => b.Tag.ToString().Equals("Favorites"));
            ITreeViewItemViewModel m_All = _DBProductViewModel.TreeViewViewModel.FirstOrDefault(b => b.Tag.ToString().Equals("All"));
            m_All.Childs.Clear();
            m_Favorites.Childs.Clear();
            foreach (ICompany comp in list)
            {
                TreeViewItemViewModel m_Comp = new TreeViewItemViewModel
                {
                    Caption = comp.Name,
                    Picture = Images.unternehmen,
                    Id = comp.ID,
                    Tag = "Producer"
                };
                // Every company goes under All; favorite companies get a second node under
                // Favorites with its own tag. IsCompanyInFavorites is called once per company.
                m_All.Childs.Add(m_Comp);
                if (_db.IsCompanyInFavorites(comp.ID))
                {
                    TreeViewItemViewModel m_Company = new TreeViewItemViewModel
                    {
                        Caption = comp.Name,
                        Picture = Images.unternehmen,
                        Id = comp.ID,
                        Tag = "ProducerInFavorites"
                    };
                    m_Favorites.Childs.Add(m_Company);
                }
            }
            // The view model is reassigned and the view is told to rebuild its tree, so the view
            // must be set here.
            IProductView.TreeViewItemViewModel = _DBProductViewModel;
            IProductView.FillTreeView();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Guid[] ProductList()
        {
            Guid[] guids = null;
            return guids;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FilterProdForSelectionScreen(List<IProduct> list)
        {
            // SelectedCategoryTag is compared with a Guid string and with the Search tag that
            // the tree sets for the selection node.
            if (SelectedCategoryTag.Equals(GuidIDs.SelectionCategoryGuid) || SelectedCategoryTag.Equals("Search"))
                {
                    // Only products whose ids are in SelectionList are kept.
                    list.RemoveAll(p => !Configuration.SelectionList.Exists(pr => pr.Equals(p.ID)));
                }
                // The available category keeps products whose IsAvailable is null or false. For
                // example, true is removed, while false and null stay.
                if (SelectedCategoryTag.Equals(CategoryTypes.Available))
                {
                    list.RemoveAll(p => p.IsAvailable.HasValue && p.IsAvailable.Value);
                }
        }
        /// <summary>
        /// Returns the edit view's result, or -1 when no product is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int LoadProductEditView(bool showEdit)
        {
            bool canWrite;
            if (!(_selProduct == Guid.Empty))
            {
                // Write is only permitted for editing the product 
                // and if it is a user-defined product.
                canWrite = (bool)_product.IsUserDefined && Configuration.IConstraintManager.IsRegistered;
                // The edit view opens read-only whenever writing is not permitted.
                int r = _resultForm.LoadProductEditView(_productTypeID, _product.ID, !canWrite, showEdit);
                if (r == 1)
                {
                    // The entity is reloaded because the edit may have changed it, including its
                    // company.
                    _product = _db.GetEntityFromID(_product.ID);
                    // The previous company is saved first, because the SelectedProductID setter
                    // overwrites _company with the product's company.
                    Guid g = SelectedCompanyID;
                    SelectedProductID = _product.ID;
                    FillProductTable();
                    // When the company changed, the favorite entry moves to the new company, the
                    // tree is rebuilt, and the new company is selected, which refills the table
                    // once more.
                    if (!g.Equals(_product._Company.ID))
                    {
                        _db.RemoveProductFromFavorites(g, SelectedProductID);
                        _db.AddProductToFavorites(_product._Company.ID, SelectedProductID);
                        FillCompanyList();
                        SelectedCompanyID = _product._Company.ID;
                        _viw.SelectCompany(SelectedCompanyID);
                        return r;
                    }
                    _viw.SelectProduct(SelectedProductID);
                }
                return r;
            }
            return -1;
        }

        /// <summary>
        /// Wired to the country drop-down command; only the company tree is rebuilt, and the
        /// product table is left as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCountryChanged()
        {
            FillCompanyList();
        }

        #endregion


    }
}
