/*
 * Sets up the data for editing a product and moves certificates between an "available" list and a
 * "selected" list on a basic-data view model. The constructor keeps the product view, the product
 * service and a read-only flag, and creates an empty product view model. The basic-data view model
 * and the view loader are not set by the constructor, so they must be assigned before the handlers
 * or OnNewCompany run. The two certificate handlers keep each certificate id in only one of the
 * two lists. OnNewCompany opens the company editor, reloads the company list from the service and
 * picks which company to select.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.DB;
using QuareTix.ViewModels;
using QuareTix.PVSOL.Services;

namespace QuareTix.DB.PV
{
    /// <summary>
    /// Basic DBProductEditPresenter class
    /// </summary>
    public class DBProductEditPresenter
    {
        private ProductService productServiceValue;
        protected ProductService productService {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return productServiceValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                productServiceValue = value;
            }
        }
        /// <summary>
        /// Neither this view nor the basic-data view model below is assigned in the constructor; a
        /// subclass or other caller must set them.
        /// </summary>
        private IDbEditView<DBBasicDataViewModel> basicDataEditValue;
        protected IDbEditView<DBBasicDataViewModel> iBasicDataEdit {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return basicDataEditValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                basicDataEditValue = value;
            }
        }
        /// <summary>
        /// Holds the certificate and company collections that every handler below reads and
        /// changes, so it must be non-null before any of them is called.
        /// </summary>
        private DBBasicDataViewModel basicDataViewModelValue;
        protected DBBasicDataViewModel dbBasicDataViewModel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return basicDataViewModelValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                basicDataViewModelValue = value;
            }
        }
        private IDbEditView<DBProductEditViewModel> productEditViewValue;
        protected IDbEditView<DBProductEditViewModel> iDBProductEditView {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return productEditViewValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                productEditViewValue = value;
            }
        }
        /// <summary>
        /// OnNewCompany calls this loader, so it must be set before that method runs.
        /// </summary>
        private IDBViewLoader viewLoaderValue;
        protected IDBViewLoader iDBViewLoader {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return viewLoaderValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                viewLoaderValue = value;
            }
        }
        private Guid selProductIDValue;
        protected Guid selProductID {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return selProductIDValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                selProductIDValue = value;
            }
        }
        private DBProductEditViewModel productEditViewModelValue;
        protected DBProductEditViewModel dbProductEditViewModel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return productEditViewModelValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                productEditViewModelValue = value;
            }
        }
        private bool readOnlyValue;
        protected bool readOnly {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return readOnlyValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                readOnlyValue = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DBProductEditPresenter(IDbEditView<DBProductEditViewModel> iDBProductEditView, ProductService productService, bool readOnly)
        {
            this.iDBProductEditView = iDBProductEditView;
            // A fresh, empty product view model is created for each presenter instead of being
            // passed in.
            dbProductEditViewModel = new DBProductEditViewModel();
            this.readOnly = readOnly;
            this.productService = productService;
        }
        #region Events
        /// <summary>
        /// Handle Add of certification
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddCertification(object sender, object args)
        {
            string value;
            // The event argument must give a GUID string when ToString() is called; any other text
            // makes the Guid constructor throw a FormatException.
            var id = new Guid(args.ToString());

            // Selecting an id that is already selected does nothing, which keeps the later Add
            // from receiving a duplicate key.
            if (dbBasicDataViewModel.SelectedCertificates.ContainsKey(id)) return;

            // If the id is not in the available list, FirstOrDefault returns a default pair, so
            // its Value is null and the certificate is selected with a null name.
            value = (from K in dbBasicDataViewModel.AvailableCertificates where K.Key.Equals(id) select K).FirstOrDefault().Value;
            // Adding to the selected list and removing from the available list moves the entry, so
            // an id never stays in both lists.
            dbBasicDataViewModel.SelectedCertificates.Add(id, value);
            dbBasicDataViewModel.AvailableCertificates.Remove(id);
        }
        /// <summary>
        /// Handle Remove of certification
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveCertification(object sender, object args)
        {
            KeyValuePair<Guid, string> tmp;
            var id = new Guid(args.ToString());

            // Removing an id that is not selected does nothing, so a stray event cannot put an
            // unknown id into the available list.
            if (!dbBasicDataViewModel.SelectedCertificates.ContainsKey(id)) return;

            // The ContainsKey check has already passed, so this lookup finds the real pair and its
            // name goes back to the available list unchanged.
            tmp = (from kvp in dbBasicDataViewModel.SelectedCertificates where kvp.Key.Equals(id) select kvp).FirstOrDefault();
            dbBasicDataViewModel.AvailableCertificates.Add(tmp.Key, tmp.Value);
            dbBasicDataViewModel.SelectedCertificates.Remove(id);
        }
        #endregion

        /// <summary>
        /// Initialize Presenter
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Intialize()
        {
           
        }

        #region Protected Methods
        /// <summary>
        /// Handle new company selected
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnNewCompany()
        {
            // Opens the company editor with the current company id; the id it returns is the
            // company to select afterwards.
            Guid id = iDBViewLoader.LoadCompanyEditView(false, dbBasicDataViewModel.CompanyID);

            // The company list is fetched again so that a company created or renamed in the editor
            // shows up.
            var availableCompanies = productService.GetAvailableCompanies();

            // The existing collection is cleared and refilled instead of being replaced, so
            // anything that holds a reference to AvailableCompanies sees the new entries.
            dbBasicDataViewModel.AvailableCompanies.Clear();
            availableCompanies.ToList().ForEach(k => dbBasicDataViewModel.AvailableCompanies.Add(k));

            // If the returned id is not in the list, FirstOrDefault gives a default pair whose Key
            // is Guid.Empty; if the loader returned Guid.Empty, the same thing happens.
            var selectedCompany = availableCompanies.FirstOrDefault(kvp => kvp.Key.Equals(id));
            Guid selectId = selectedCompany.Key;
            // For example, a returned id X that is in the list is kept, but Guid.Empty falls back
            // to the first company. First() throws InvalidOperationException when the service
            // returns no companies.
            if (selectId.Equals(Guid.Empty))
            {
                selectedCompany = availableCompanies.First();
                id = selectedCompany.Key;
            }
                  
            // The chosen id is written back last, after AvailableCompanies already contains that
            // company.
            dbBasicDataViewModel.CompanyID = id;
        }
        #endregion
    }
}
