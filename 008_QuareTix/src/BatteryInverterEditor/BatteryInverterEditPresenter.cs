/*
 * Edits one battery inverter product record. The constructor stores the views, the service, the
 * view loader and the product id. Intialize then loads the inverter and basic-data view models for
 * that id, builds a six-page navigation tree, wires the commands and initializes each view. Tree
 * selections switch the inverter model's active page, and the OK command saves both models before
 * committing the context. Intialize must run before the selection handlers or OK, because those
 * read the view model it loads.
 */
using System;
using System.Collections.Generic;
using QuareTix.DB;
using QuareTix.DB.PV;
using QuareTix.ViewModels;
using QuareTix.Properties;
using QuareTix.PVSOL.Services;

namespace BatteryInverterEditor
{
    /// <summary>
    /// Presenter Battieinv
    /// View -> IDBEditView<DBBatterieInvViewModel>
    /// </summary>
    internal class BatteryInverterEditPresenter : DBProductEditPresenter
    {
        #region Fields (3)

        /// <summary>
        /// Stays null until Intialize loads it, so the page handlers and OKExecute would throw
        /// before then.
        /// </summary>
        private DBBatterieInvViewModel m_BatteryInvViewModel;

        private IDbEditView<DBBatterieInvViewModel> m_BatteryInvEditView;

        /// <summary>
        /// The same service instance is also handed to the base class; this typed reference gives
        /// access to the battery-inverter-specific load and save calls.
        /// </summary>
        private BatterieInvService m_BatterieInvService;

        #endregion Fields

        #region Constructors (1)

        public BatteryInverterEditPresenter(IDbEditView<DBProductEditViewModel> iDBProductEditView,
                                  IDbEditView<DBBatterieInvViewModel> dbEditView,
                                  IDbEditView<DBBasicDataViewModel> iBasicDataEdit,
                                  BatterieInvService combiBlockService, IDBViewLoader iDBViewLoader,
                                  Guid selProductID,
                                  bool readOnly
            )
            : base(iDBProductEditView,
                   combiBlockService,
                   readOnly)
        {
            // Only stores the view here; it receives its view model later, in Intialize.
            SetBatteryInvEditView(dbEditView);
            m_BatterieInvService = combiBlockService;

            // Kept for Intialize, which loads both records by selProductID.
            this.iBasicDataEdit = iBasicDataEdit;
            this.selProductID = selProductID;
            this.iDBViewLoader = iDBViewLoader;
        }

        #endregion Constructors

        #region Properties (1)

        public DBBatterieInvViewModel GetBatteryInvViewModel()
        {
            return m_BatteryInvViewModel;
        }

        public void SetBatteryInvViewModel(DBBatterieInvViewModel value)
        {
            m_BatteryInvViewModel = value;
        }

        #endregion Properties

        #region Properties (1)

        protected IDbEditView<DBBatterieInvViewModel> GetBatteryInvEditView()
        {
            return m_BatteryInvEditView;
        }

        protected void SetBatteryInvEditView(IDbEditView<DBBatterieInvViewModel> value)
        {
            m_BatteryInvEditView = value;
        }

        #endregion Properties

        #region Methods (3)

        // Public Methods (3) 

        /// <summary>
        /// Initialisierung der Benutzeroberfläche.
        /// </summary>
        public override void Intialize()
        {
            // The base initialization runs first, then the inverter-specific data is loaded on top
            // of it.
            base.Intialize();

            SetBatteryInvViewModel(m_BatterieInvService.GetBatterieInvViewModel(selProductID));

            // The record can only become more restricted. If the presenter was opened read-only,
            // the flag is forced to true. Otherwise the loaded record's own flag is kept, e.g.
            // readOnly false and record ReadOnly true stays true.
            GetBatteryInvViewModel().ReadOnly = readOnly || GetBatteryInvViewModel().ReadOnly;

            // The child Ids 0 to 5 are the page indices that OnTreeViewItemSelected writes to
            // ActivePage, so reordering or renumbering them changes which page opens. The root
            // uses -1.
            TreeViewItemViewModel vi1 = new TreeViewItemViewModel
            {
                Caption = Resources.RS_Batteriewechselrichter,
                Id = -1,
                Childs = new List<ITreeViewItemViewModel>
                {
                    new TreeViewItemViewModel
                    {
                        Caption = Resources.RS_Basisdaten,
                        Id = 0
                    },
                    new TreeViewItemViewModel
                    {
                        Caption = Resources.DBBatterieInvPresenter_Intialize_Ausgangsgrößen, 
                        Id = 1
                    },
                    new TreeViewItemViewModel
                    {
                        Caption = Resources.DBBatterieInvPresenter_Intialize_Eingangsgrößen,
                        Id = 2
                    },
                    new TreeViewItemViewModel
                    {
                        Caption = Resources.DBBatterieInvPresenter_Intialize_Batteriedaten,
                        Id = 3
                    },
                    new TreeViewItemViewModel
                    {
                        Caption = Resources.DBBatterieInvPresenter_Intialize_Wirkungsgrad_Leistungsaufnahme,
                        Id = 4
                    },
                    new TreeViewItemViewModel
                    {
                        Caption = Resources.RS_EinsatzImInselnetz,
                        Id = 5
                    },
                }
            };

            dbProductEditViewModel.ViewCaption = Resources.RS_Batteriewechselrichter;

            dbProductEditViewModel.OKCommand = new DelegateCommand(OKExecute, OkCanExecute);
            dbProductEditViewModel.TreeViewSelectCommand = new DelegateCommand<object>(OnTreeViewItemSelected);

            dbProductEditViewModel.ReadOnly = readOnly || GetBatteryInvViewModel().ReadOnly;
            dbProductEditViewModel.iTreeViewItemViewModel = vi1;

            // The view model is assigned before Initialize so the view binds to populated data.
            iDBProductEditView.ViewModel = dbProductEditViewModel;
            iDBProductEditView.Initialize();

            dbBasicDataViewModel = m_BatterieInvService.GetDBBasicDataViewModel(selProductID);
            // Lets the basic-data view add and remove certifications through this presenter.
            dbBasicDataViewModel.AddCertificationDelegate = new ActionDelegate(AddCertification);
            dbBasicDataViewModel.RemoveCertificationDelegate = new ActionDelegate(RemoveCertification);
            iBasicDataEdit.ViewModel = dbBasicDataViewModel;

            GetBatteryInvEditView().ViewModel = GetBatteryInvViewModel();
            GetBatteryInvEditView().Initialize();

            iBasicDataEdit.Initialize();
        }

        public void OnActivePageChanged(object sender, object node)
        {
            // The node must be a boxed int, or the cast throws InvalidCastException. Selecting the
            // root (-1) falls back to page 0, the basic data.
            int index = (int)node;

            if (index == -1)
            {
                index = 0;
            }

            GetBatteryInvViewModel().ActivePage = index;
        }

        /// <summary>
        /// Bound as TreeViewSelectCommand, with the same -1 to 0 mapping as OnActivePageChanged.
        /// </summary>
        public void OnTreeViewItemSelected(object obj)
        {
            int index = (int)obj;

            if (index == -1)
            {
                index = 0;
            }

            GetBatteryInvViewModel().ActivePage = index;
        }

        #endregion Methods

        protected void OpenCompanyEditView()
        {
            // Opens the editor for the company referenced by the loaded basic data.
            iDBViewLoader.LoadCompanyEditView(false, dbBasicDataViewModel.CompanyID);
        }

        private void OKExecute()
        {
            // Both view models are written first, and SaveAllChangesInContext then commits them
            // together.
            m_BatterieInvService.SaveDBBasicDataViewModel(dbBasicDataViewModel);
            m_BatterieInvService.SaveViewModel(GetBatteryInvViewModel());
            m_BatterieInvService.SaveAllChangesInContext();
        }

        private bool OkCanExecute()
        {
            // Returning true keeps OK enabled whatever the model state.
            return true;
        }
    }
}
