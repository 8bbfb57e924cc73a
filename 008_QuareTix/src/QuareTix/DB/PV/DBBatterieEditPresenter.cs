/*
 * Sets up the battery product edit dialog. Intialize first runs the base setup, then loads the
 * battery model and the basic-data model for selProductID from BatterieService. It wires their
 * commands, builds the navigation tree, and hands the models to three views before initializing
 * each view. The read-only state is OR-ed from the stored model and the constructor flag, so
 * either one locks editing. dbBatterieViewModel stays null until Intialize runs, so tree clicks
 * and OK depend on that call having happened first.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using QuareTix.Common;
using QuareTix.PVSOL;
using QuareTix.ViewModels;
using QuareTix.Serialization;
using QuareTix.PVSOL.ExportLib;
using QuareTix.PVSOL.Services;
using QuareTix.CPR_WebService;
using QuareTix.DB;

namespace QuareTix.DB.PV
{
    public class DBBatterieEditPresenter : DBProductEditPresenter
    {
        protected IDbEditView<DBBatterieViewModel> dbEditView { get; set; }
        private BatterieService batterieService;
        /// <summary>
        /// Null until Intialize loads it; OnTreeViewClick and OnOkClicked dereference it.
        /// </summary>
        private DBBatterieViewModel dbBatterieViewModel;

        /// <summary>
        /// Only stores dependencies and does no loading. iBasicDataEdit, selProductID and
        /// iDBViewLoader go into inherited members, which Intialize and the inherited handlers
        /// read.
        /// </summary>
        public DBBatterieEditPresenter(IDbEditView<DBProductEditViewModel> iDBProductEditView,
                                       IDbEditView<DBBatterieViewModel> dbEditView,
                                       IDbEditView<DBBasicDataViewModel> iBasicDataEdit,
                                       BatterieService batterieService,
                                       IDBViewLoader iDBViewLoader, Guid selProductID, bool readOnly)
            : base(iDBProductEditView, batterieService, readOnly)
        {
            this.dbEditView = dbEditView;
            this.batterieService = batterieService;
            this.iBasicDataEdit = iBasicDataEdit;
            this.selProductID = selProductID;
            this.iDBViewLoader = iDBViewLoader;
        }

        public override void Intialize()
        {
            base.Intialize();

            dbBatterieViewModel = batterieService.GetBatterieViewModel(selProductID);
            // The lambdas read the field when they run, so the service recomputes from whatever
            // values the model holds at that moment.
            dbBatterieViewModel.ReCalculateCapactiyCurrentSpline = new DelegateCommand(() => batterieService.SetCapactiyCurrentSplineValues(dbBatterieViewModel));
            dbBatterieViewModel.ReCalculateRatedVoltage = new DelegateCommand(() => batterieService.RecalculateRatedVolatage(dbBatterieViewModel));
            // Combined flag: a stored value of false with readOnly true gives true.
            dbBatterieViewModel.ReadOnly = (dbBatterieViewModel.ReadOnly || readOnly);

            // TreeView
            TreeViewItemViewModel tvItemBatterie = new TreeViewItemViewModel()
            {
                Caption = Properties.Resources.RS_Batterie,
                Id = -1,
            };
            // OnTreeViewClick casts these Ids to int and uses them as ActivePage, so Ids 0 to 4
            // pick the pages. The root Id -1 falls back to page 0.
            tvItemBatterie.Childs = new List<ITreeViewItemViewModel>();
            tvItemBatterie.Childs.Add(new TreeViewItemViewModel() { Caption = Properties.Resources.RS_Basisdaten, Id = 0 });
            tvItemBatterie.Childs.Add(new TreeViewItemViewModel() { Caption = Properties.Resources.RS_Typ, Id = 1 });
            tvItemBatterie.Childs.Add(new TreeViewItemViewModel() { Caption = Properties.Resources.RS_ElektrischeDaten, Id = 2 });
            tvItemBatterie.Childs.Add(new TreeViewItemViewModel() { Caption = Properties.Resources.RS_Kapazitaetskennlinie, Id =3 });
            tvItemBatterie.Childs.Add(new TreeViewItemViewModel() { Caption = Properties.Resources.RS_MechanischeGroessen, Id = 4 });

            dbProductEditViewModel.ViewCaption = Properties.Resources.RS_Batterie;
            // The can-execute check runs validation and stores the result in ErrorDictionary, so
            // the view can show the errors. OK is enabled only when the dictionary is empty.
            dbProductEditViewModel.OKCommand = new DelegateCommand(OnOkClicked, () =>
            {
                dbProductEditViewModel.ErrorDictionary = batterieService.ValidateBatterieViewModel(dbBatterieViewModel);
                return dbProductEditViewModel.ErrorDictionary.Count == 0;
            });
            dbProductEditViewModel.TreeViewSelectCommand = new DelegateCommand<object>(OnTreeViewClick);
            // The edit dialog inherits the battery model's already combined read-only state.
            dbProductEditViewModel.ReadOnly = dbBatterieViewModel.ReadOnly;
            dbProductEditViewModel.iTreeViewItemViewModel = tvItemBatterie;
            dbProductEditViewModel.ReadOnly = (dbProductEditViewModel.ReadOnly || readOnly);
            iDBProductEditView.ViewModel = dbProductEditViewModel;

            // Initialized only after its view model and commands are assigned.
            iDBProductEditView.Initialize();

            dbBasicDataViewModel = batterieService.GetDBBasicDataViewModel(selProductID);

            // The handlers come from the base presenter.
            dbBasicDataViewModel.NewCompanyCommand = new DelegateCommand(OnNewCompany, null);
            dbBasicDataViewModel.AddCertificationDelegate = new ActionDelegate(AddCertification);
            dbBasicDataViewModel.RemoveCertificationDelegate = new ActionDelegate(RemoveCertification);

            iBasicDataEdit.ViewModel = dbBasicDataViewModel;
            dbEditView.ViewModel = dbBatterieViewModel;

            // Each view is initialized only after its ViewModel is set.
            dbEditView.Initialize();
            iBasicDataEdit.Initialize();
        }

        public void OnTreeViewClick(Object objField)
        {
            // objField must be a boxed int; any other type throws InvalidCastException.
            int index = (int)objField;
            if (index == -1)
                index = 0;
            dbBatterieViewModel.ActivePage = index;
        }

        /// <summary>
        /// Validation is not repeated here because the OK command's can-execute check does it. Both
        /// models go through the same service before one SaveAllChangesInContext call.
        /// </summary>
        private void OnOkClicked()
        {
            batterieService.SaveDBBasicDataViewModel(dbBasicDataViewModel);
            batterieService.SaveViewModel(dbBatterieViewModel);
            batterieService.SaveAllChangesInContext();

        }
    }
}
