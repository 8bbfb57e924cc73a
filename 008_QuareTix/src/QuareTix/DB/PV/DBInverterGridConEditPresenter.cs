/*
 * Runs the database edit dialog for a grid-connected inverter product. It links a shared product
 * edit view, a basic-data view and an inverter-specific view to view models that
 * InverterGridConService loads for the selected product ID. The constructor only stores its
 * collaborators; Intialize must run afterwards to load the view models, fill the caption lists and
 * page tree, and attach the commands. Command handlers pass the shared inverter view model back to
 * the service to recompute MPP tracker and efficiency curve data. OK saves and commits the data,
 * but it is enabled only while validation reports no errors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuareTix.PVSOL.Services;
using QuareTix.Properties;
using QuareTix.ViewModels;

namespace QuareTix.DB.PV
{
    public class DBInverterGridConEditPresenter : DBProductEditPresenter
    {
        /// <summary>
        /// Same object as the service passed to the base constructor, kept here under its specific
        /// type for the inverter-only calls.
        /// </summary>
        private InverterGridConService _fieldInverterGridConService;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private InverterGridConService GetInverterGridConService()
        {
            InverterGridConService result = _fieldInverterGridConService;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetInverterGridConService(InverterGridConService value)
        {
            _fieldInverterGridConService = value;
        }

        /// <summary>
        /// Null until Intialize loads it, so the command handlers and OnTreeViewClick depend on
        /// Intialize having run.
        /// </summary>
        private DbInverterGridConViewModel _fieldDbInverterGridConViewModel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DbInverterGridConViewModel GetInverterViewModel()
        {
            DbInverterGridConViewModel result = _fieldDbInverterGridConViewModel;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetInverterViewModel(DbInverterGridConViewModel value)
        {
            _fieldDbInverterGridConViewModel = value;
        }

        private IDbEditView<DbInverterGridConViewModel> _fieldDbEditView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IDbEditView<DbInverterGridConViewModel> GetInverterEditView()
        {
            IDbEditView<DbInverterGridConViewModel> result = _fieldDbEditView;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetInverterEditView(IDbEditView<DbInverterGridConViewModel> value)
        {
            _fieldDbEditView = value;
        }

        /// <summary>
        /// Passes the service to the base as the general product service. iBasicDataEdit,
        /// selProductID and iDBViewLoader are base class fields that are only stored here;
        /// Intialize reads selProductID and iBasicDataEdit later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DBInverterGridConEditPresenter(IDbEditView<DBProductEditViewModel> iDBProductEditView, IDbEditView<DbInverterGridConViewModel> dbEditView, IDbEditView<DBBasicDataViewModel> iBasicDataEdit, InverterGridConService service, IDBViewLoader iDBViewLoader, Guid selProductID, bool readOnly)
            : base(iDBProductEditView, service, readOnly)
        {
            SetInverterEditView(dbEditView);
            SetInverterGridConService(service);
            this.iBasicDataEdit = iBasicDataEdit;
            this.selProductID = selProductID;
            this.iDBViewLoader = iDBViewLoader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOKClick()
        {
            // Both view models go to the service first, and SaveAllChangesInContext is called last
            // so both are committed together.
            GetInverterGridConService().SaveDbBasicDataViewModel(dbBasicDataViewModel);
            GetInverterGridConService().SaveViewModel(GetInverterViewModel());
            GetInverterGridConService().SaveAllChangesInContext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool OnOKClick_canexecute()
        {
            // Validation runs each time the command's enabled state is queried. The result is
            // stored on the product view model so the view can show it, and OK is enabled only
            // when the dictionary is empty.
            dbProductEditViewModel.ErrorDictionary = GetInverterGridConService().ValidateInverterGridConViewModel(GetInverterViewModel());
            bool result = dbProductEditViewModel.ErrorDictionary.Count == 0;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnTreeViewClick(object id, object objField)
        {
            // The boxed value must be an int, because unboxing any other type throws. Id -1 is the
            // root inverter node, which has no page of its own, so clicking it opens page 0 (the
            // basic data); ids 0 to 3 map directly to ActivePage.
            int field = (int)objField;
            if (field == -1)
            {
                field = 0;
            }
            GetInverterViewModel().ActivePage = field;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnTreeViewClick(object objField)
        {
            int field = (int)objField;
            if (field == -1)
            {
                field = 0;
            }
            GetInverterViewModel().ActivePage = field;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeNumberOfMppTracker_execute()
        {
            // Passes the whole inverter view model to the service, which works from its current
            // values.
            GetInverterGridConService().SetNumberOfMPPTRacker(GetInverterViewModel());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EqualizeAllMppTrackerValues_execute()
        {
            GetInverterGridConService().EqualizeAllMppTrackerValues(GetInverterViewModel());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReCalculateEfficiencyPointsSpline_execute()
        {
            GetInverterGridConService().SetCapactiyCurrentSplineValues(GetInverterViewModel());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Intialize()
        {
            // Base initialization runs first, and the inverter view model must be loaded before
            // the captions and commands below are attached to it.
            base.Intialize();
            SetInverterViewModel(GetInverterGridConService().GetInverterGridConViewModel(selProductID));
            // Captions are appended, in this order, to the lists the view model already holds.
            GetInverterViewModel().GridConnectionCpations.Add(string.Format(Resources.RS_Phasig, StringTable.StringTable.GetString2(5820)));
            GetInverterViewModel().GridConnectionCpations.Add(Resources.RS_SplitPhase);
            GetInverterViewModel().GridConnectionCpations.Add(string.Format(Resources.RS_Phasig, StringTable.StringTable.GetString2(5826)));
            GetInverterViewModel().ParallelModeCaptions.Add(Resources.RSl_ZusammenschaltenMPPnichtMoeglich);
            GetInverterViewModel().ParallelModeCaptions.Add(Resources.RS_ZusammenschaltenMPPisMoeglich);
            GetInverterViewModel().ParallelModeCaptions.Add(Resources.RSkeineOderAlleMPPzusmmengeschaltet);
            // Node ids match the ActivePage values used by OnTreeViewClick: the root is -1 and its
            // four children are pages 0 to 3.
            TreeViewItemViewModel treeViewItemViewModel = new TreeViewItemViewModel
            {
                Caption = Resources.RS_Wechselrichter,
                Id = -1
            };
            treeViewItemViewModel.Childs = new List<ITreeViewItemViewModel>();
            treeViewItemViewModel.Childs.Add(new TreeViewItemViewModel
            {
                Caption = Resources.RS_Basisdaten,
                Id = 0
            });
            treeViewItemViewModel.Childs.Add(new TreeViewItemViewModel
            {
                Caption = Resources.RS_Elektrische_Daten,
                Id = 1
            });
            treeViewItemViewModel.Childs.Add(new TreeViewItemViewModel
            {
                Caption = Resources.RS_MPP,
                Id = 2
            });
            treeViewItemViewModel.Childs.Add(new TreeViewItemViewModel
            {
                Caption = Resources.RS_Kennlinie,
                Id = 3
            });
            dbProductEditViewModel.ViewCaption = Resources.RS_Wechselrichter;
            dbProductEditViewModel.iTreeViewItemViewModel = treeViewItemViewModel;
            dbBasicDataViewModel = GetInverterGridConService().GetDBBasicDataViewModel(selProductID);
            // OR means the presenter's readOnly flag can make the data read-only but never lifts a
            // read-only state the view model already has. For example, view model false and
            // presenter true gives true.
            dbBasicDataViewModel.ReadOnly = dbBasicDataViewModel.ReadOnly || readOnly;
            iBasicDataEdit.ViewModel = dbBasicDataViewModel;
            // OK uses OnOKClick_canexecute as its enabled check, so validation controls whether
            // saving is possible.
            dbProductEditViewModel.OKCommand = new DelegateCommand(OnOKClick, OnOKClick_canexecute);
            dbProductEditViewModel.TreeViewSelectCommand = new DelegateCommand<object>(OnTreeViewClick);
            dbProductEditViewModel.ReadOnly = dbProductEditViewModel.ReadOnly || readOnly;
            iDBProductEditView.ViewModel = dbProductEditViewModel;
            dbBasicDataViewModel.NewCompanyCommand = new DelegateCommand(OnNewCompany, null);
            dbBasicDataViewModel.AddCertificationDelegate = AddCertification;
            dbBasicDataViewModel.RemoveCertificationDelegate = RemoveCertification;
            GetInverterViewModel().ChangeNumberOfMppTracker = new DelegateCommand(ChangeNumberOfMppTracker_execute, null);
            GetInverterViewModel().EqualizeAllMppTrackerValues = new DelegateCommand(EqualizeAllMppTrackerValues_execute, null);
            GetInverterViewModel().ReCalculateEfficiencyPointsSpline = new DelegateCommand(ReCalculateEfficiencyPointsSpline_execute);
            // Each view is initialized only after its view model is assigned; the inverter view
            // gets its view model just before its own Initialize.
            iDBProductEditView.Initialize();
            GetInverterEditView().ViewModel = GetInverterViewModel();
            GetInverterEditView().Initialize();
            iBasicDataEdit.Initialize();
        }
    }
}
