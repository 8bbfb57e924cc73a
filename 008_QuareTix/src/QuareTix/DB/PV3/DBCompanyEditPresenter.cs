/*
 * Drives a company editing dialog by keeping a DataSet with a favourites table and an
 * all-companies table. Both tables are rebuilt from the product repository whenever the filters,
 * the favourites or the company data change. Setting SelectedCompanyID loads the matching company
 * into _company, which the rename, delete and copy actions and the Can checks then act on. The
 * constructor fills the tables before any view exists. The view must therefore be assigned before
 * Initialize or any filter or selection change, since these call it directly.
 */
namespace QuareTix.DB.PV3 {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Data;
    using QuareTix.Common;
    using QuareTix.PVSOL.Configuration;
    using QuareTix.Contracts.Model;

    public class DBCompanyEditPresenter : IDBCompanyEditPresenter
    {
        private readonly IProductRepository _iProductRepository;

        public DBCompanyEditPresenter(IProductRepository iProductRepository)
        {
            _iProductRepository = iProductRepository;
            InitDataSets();
        }

        private IDBCompanyEditView _iDBCompanyEditView;

        /// <summary>
        /// Loaded by the SelectedCompanyID setter, and not cleared when the selection becomes
        /// empty.
        /// </summary>
        private Company _company;

        #region IDBCompanyEditPresenter Members

        public IDBCompanyEditView IDBCompanyEditView
        {
            set
            {
                _iDBCompanyEditView = value;
            }
        }

        public String CaptionText
        {
            get { return QuareTix.Properties.Resources.RS_Unternehmen; }
        }

        private Boolean _readOnly;
        public Boolean ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        private DataSet _dataSetAllCompanies;
        public DataSet AllCompanies
        {
            get { return _dataSetAllCompanies; }
        }

        private Boolean _onlyFavoriten;
        public Boolean OnlyFavorites
        {
            get
            {
                return _onlyFavoriten;
            }
            set
            {
                // Changing either filter rebuilds both tables from the repository's filtered list
                // and then refreshes the buttons.
                _onlyFavoriten = value;
                ReFillSetAllCompanies();

                _iDBCompanyEditView.UpdateBtnStatus();
            }
        }

        private Boolean _onlyUserDefinied;
        public Boolean OnlyUserDefinied
        {
            get
            {
                return _onlyUserDefinied;
            }
            set
            {
                _onlyUserDefinied = value;
                ReFillSetAllCompanies();

                _iDBCompanyEditView.UpdateBtnStatus();
            }
        }

        public Boolean CanAddCompanyToFavorites
        {
            get
            {
                // Requires a selection the repository does not yet list as a favourite.
                // CanRemoveCompanyFromFavorites requires the opposite favourite status.
                var result = _selectedCompanyID != default(Guid)
                    && !_iProductRepository.IsCompanyInFavorites(_selectedCompanyID);
                return result;
            }
        }

        private Guid _selectedCompanyID;
        public Guid SelectedCompanyID
        {
            get
            {
                return _selectedCompanyID;
            }
            set
            {
                _selectedCompanyID = value;

                // An empty ID shows the no-selection text, and _company keeps its previous value.
                if (_selectedCompanyID.Equals(Guid.Empty))
                {
                    _iDBCompanyEditView.CompanyName = Properties.Resources.RS_KeineAuswahl;
                    _iDBCompanyEditView.UpdateBtnStatus();
                }
                else
                {
                    // The lookup uses the same filters as the tables. If the ID is not in that
                    // list, _company falls back to the first listed company while
                    // _selectedCompanyID keeps the requested ID. First throws when the list is
                    // empty.
                    List<ICompany> companies = _iProductRepository.GetAllCompaniesInSystem(OnlyFavorites, OnlyUserDefinied);

                    if (companies.Exists(b => b.ID == _selectedCompanyID))
                        _company = companies.FirstOrDefault(b => b.ID == _selectedCompanyID).GetObject() as Company;
                    else
                        _company = companies.First().GetObject() as Company;

                    if (_iDBCompanyEditView != null)
                    {
                        _iDBCompanyEditView.IsReadOnly = Convert.ToBoolean(!_company.IsUserDefined);
                        _iDBCompanyEditView.CompanyName = _company.Name;
                        _iDBCompanyEditView.UpdateBtnStatus();
                    }
                }
            }
        }

        public Boolean CanRemoveCompanyFromFavorites
        {
            get
            {
                var result =
                    _selectedCompanyID != default(Guid)
                    && _iProductRepository.IsCompanyInFavorites(_selectedCompanyID)
                    ;
                return result;
            }
        }

        public String CompanyName
        {
            set
            {
                // Renaming writes straight through. It sets the timestamp, saves all pending
                // repository changes and rebuilds the tables so the new name shows in both.
                _company.Name = value;
                _company.UpdatedAt = DateTime.Now;
                _iProductRepository.SaveAllChanges();

                ReFillSetAllCompanies();
            }
        }

        public String InternetAdress
        {
            set
            {
            }
        }

        public Boolean CanDeleteProduct
        {
            get
            {
                // Deletion needs a selected, user-defined company with no products. For example, a
                // user-defined company with 2 products gives false, and one with 0 gives true.
                var result = _selectedCompanyID != default(Guid)
                    && _company != null
                    && Convert.ToBoolean(_company.IsUserDefined)
                    && _company.Products.Count == 0;

                return result;
            }
        }

        public Boolean CanEditCompany
        {
            get
            {
                var result = _selectedCompanyID != default(Guid)
                    && _company != null
                    && Convert.ToBoolean(_company.IsUserDefined);

                return result;
            }
        }

        public Boolean CanCopyProduct
        {
            get
            {
                var result = _selectedCompanyID != default(Guid)
                    && _company != null;
                return result;
            }
        }

        public Boolean CanOk
        {
            get
            {
                var result = _selectedCompanyID != Guid.Empty;
                return result;
            }
        }

        public void Initialize()
        {
            // The inner assignment runs the SelectedCompanyID setter with the default company,
            // which loads _company and updates the view. The same value is then stored in the
            // field again.
            _selectedCompanyID = SelectedCompanyID = DBQuareTixDefaults.Company;

            _iDBCompanyEditView.SetAllCompanies = _dataSetAllCompanies;
            _iDBCompanyEditView.SelectCompany(_selectedCompanyID);
            _iDBCompanyEditView.UpdateBtnStatus();

            _iDBCompanyEditView.IsReadOnly = Convert.ToBoolean(!_company.IsUserDefined);
        }

        public void AddCompanyToFavorites()
        {
            // The favourite change happens only when a company is selected, but the tables and
            // buttons are refreshed in either case.
            if (SelectedCompanyID != default(Guid))
                _iProductRepository.AddCompanyToFavorites(_selectedCompanyID);

            ReFillSetAllCompanies();

            _iDBCompanyEditView.UpdateBtnStatus();
        }

        public void RemoveCompanyFromFavorites()
        {
            if (SelectedCompanyID != default(Guid))
                _iProductRepository.RemoveCompanyFromFavorites(SelectedCompanyID);

            ReFillSetAllCompanies();
            _iDBCompanyEditView.UpdateBtnStatus();
        }

        public void NewCompany()
        {
            ICompany productNew = _iProductRepository.NewCompany();

            _iProductRepository.AddCompanyToFavorites(productNew.ID);

            // Set after adding to favourites so _company holds the new entry when the tables are
            // rebuilt.
            SelectedCompanyID = productNew.ID;

            ReFillSetAllCompanies();

            _iDBCompanyEditView.CompanyName = productNew.Name;
            _iDBCompanyEditView.SelectCompany(productNew.ID);
            _iDBCompanyEditView.UpdateBtnStatus();
        }

        public void DeleteCompany()
        {
            if (_company != null)
                _iProductRepository.DeleteCompanyAndCommit(_company);

            // The empty selection makes the view show the no-selection text, and the rebuilt
            // tables no longer hold the deleted company.
            SelectedCompanyID = default(Guid);

            ReFillSetAllCompanies();

            _iDBCompanyEditView.UpdateBtnStatus();
        }

        public void CopyCompany()
        {
            if (_company == null)
                return;

            ICompany productNew = _iProductRepository.CopyCompany(_company);

            _iProductRepository.AddCompanyToFavorites(productNew.ID);

            // The setter replaces _company with the entry found for the copy's ID, so the name and
            // ID passed to the view below come from that entry.
            SelectedCompanyID = productNew.ID;

            ReFillSetAllCompanies();

            _iDBCompanyEditView.CompanyName = _company.Name;
            _iDBCompanyEditView.SelectCompany(_company.ID);
            _iDBCompanyEditView.UpdateBtnStatus();
        }

        #endregion

        #region private methods
        private void InitDataSets()
        {
            // Builds two tables with identical columns: favourites at index 0 and all companies at
            // index 1. Their resource-string names are the keys ReFillSetAllCompanies uses to find
            // them. Adding a second table with the same name would throw, so the two strings must
            // differ. The Clear calls act on a fresh DataSet.
            _dataSetAllCompanies = new DataSet();
            DataTable dtFav = new DataTable(Properties.Resources.RS_Favoriten);
            DataTable dtAll = new DataTable(Properties.Resources.RS_Unternehmen);

            _dataSetAllCompanies.Clear();
            _dataSetAllCompanies.Tables.Clear();

            _dataSetAllCompanies.Tables.Add(dtFav);
            dtFav.Columns.Add(VariableNames.NAME, typeof(String));
            dtFav.Columns.Add(VariableNames.ID, typeof(Guid));
            dtFav.Columns.Add(VariableNames.PROTECTED, typeof(Boolean));
            dtFav.Columns.Add(VariableNames.TREENODEADAPTER, typeof(TreeNodeAdapter));

            dtAll.Columns.Add(VariableNames.NAME, typeof(String));
            dtAll.Columns.Add(VariableNames.ID, typeof(Guid));
            dtAll.Columns.Add(VariableNames.PROTECTED, typeof(Boolean));
            dtAll.Columns.Add(VariableNames.TREENODEADAPTER, typeof(TreeNodeAdapter));

            _dataSetAllCompanies.Tables.Add(dtAll);

            this.ReFillSetAllCompanies();
        }


        private List<TreeNodeAdapter> treeNodeAdapterList;
        private List<TreeNodeAdapter> TreeNodeAdapterList
        {
            get
            {
                // Built once on first use and then cached, so every row of a table refers to the
                // same adapter instance.
                if (treeNodeAdapterList == null)
                {
                    treeNodeAdapterList = new List<TreeNodeAdapter>();

                    Guid _id = CategoryTypes.Favorites;
                    String _caption = Properties.Resources.RS_Favoriten;
                    Bitmap _picture = Images.favoriten;
                    TreeNodeAdapter _tree = new TreeNodeAdapter() { Category = _id, Caption = _caption, Picture = _picture };
                    treeNodeAdapterList.Add(_tree);

                    _id = CategoryTypes.AllCategories;
                    _caption = Properties.Resources.RS_Unternehmen;
                    _picture = Images.unternehmen;
                    _tree = new TreeNodeAdapter() { Category = _id, Caption = _caption, Picture = _picture };
                    treeNodeAdapterList.Add(_tree);
                }

                return treeNodeAdapterList;
            }
        }


        private void ReFillSetAllCompanies()
        {
            // Every company gets a row in the all-companies table with protected set to false.
            // Favourites also get a row in the favourites table with protected set to true. For
            // example, three companies with one favourite give 1 favourite row and 3 company rows.
            _dataSetAllCompanies.Tables[Properties.Resources.RS_Unternehmen].Clear();
            _dataSetAllCompanies.Tables[Properties.Resources.RS_Favoriten].Clear();

            List<ICompany> companies = _iProductRepository.GetAllCompaniesInSystem(OnlyFavorites, OnlyUserDefinied);

            foreach (var item in companies)
            {
                if (_iProductRepository.IsCompanyInFavorites(item.ID))
                    _dataSetAllCompanies.Tables[Properties.Resources.RS_Favoriten].Rows.Add(
                        item.Name,
                        item.ID,
                        true, // IsProtected
                        TreeNodeAdapterList.First(tna => tna.Category == CategoryTypes.Favorites)
                        );

                _dataSetAllCompanies.Tables[Properties.Resources.RS_Unternehmen].Rows.Add(
                    item.Name,
                    item.ID,
                    false,
                TreeNodeAdapterList.First(tna => tna.Category == CategoryTypes.AllCategories)
                    );
            }
        }


        public TreeNodeAdapter GetTreeNodeAdpterFromCaption(string caption)
        {
            // Matches the caption exactly against the two cached adapters. First throws
            // InvalidOperationException when no caption matches.
            var result =
                TreeNodeAdapterList.First(item => item.Caption.Equals(caption));

            return result;
        }
        #endregion

        #region helper methods
        public Boolean CanSave(String companyName)
        {
            // A name is accepted only when it is not empty and no company in the unfiltered list
            // has an equal name. For example, with one company named Nord, the count for Nord is
            // 1, so the result is false.
            if (companyName.IsEmpty())
                return false;

            var count =
                _iProductRepository
                .GetAllCompaniesInSystem(false, false)
                .Where(c => c.Name.Equals(companyName))
                .Count();

            return (count == 0);
        }
        #endregion
    }
}
