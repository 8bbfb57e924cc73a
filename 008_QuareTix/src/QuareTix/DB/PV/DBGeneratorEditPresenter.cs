/*
 * Sets up the edit dialog for an additional generator, following the same load, wire and
 * initialize sequence as the battery dialog but with three pages: basic data, outputs and inputs.
 * The basic-data model, the generator model and the dialog all combine their stored read-only
 * state with the constructor flag. OK is enabled only when validating the generator model leaves
 * ErrorDictionary empty. Pressing OK then saves basic data and the generator through the service
 * and commits once. Intialize must run before any tree click or save, because dbGeneratorViewModel
 * is null until then.
 */
using System;
using System.Collections.Generic;
using QuareTix.Common;
using QuareTix.PVSOL;
using QuareTix.ViewModels;
using QuareTix.Serialization;
using QuareTix.PVSOL.ExportLib;
using System.Windows;
using QuareTix.PVSOL.Services;
using QuareTix.CPR_WebService;
using QuareTix.DB;

namespace QuareTix.DB.PV
{
    public class DBGeneratorEditPresenter : DBProductEditPresenter
    {
        /// <summary>
        /// Null until Intialize assigns it.
        /// </summary>
        public DBGeneratorViewModel dbGeneratorViewModel { get; set; }
        protected IDbEditView<DBGeneratorViewModel> dbEditView { get; set; }
        private GeneratorService generatorService;

        /// <summary>
        /// Stores dependencies only; loading happens in Intialize.
        /// </summary>
        public DBGeneratorEditPresenter(IDbEditView<DBProductEditViewModel> iDBProductEditView,
            IDbEditView<DBGeneratorViewModel> dbEditView,
            IDbEditView<DBBasicDataViewModel> iBasicDataEdit,
            GeneratorService generatorService,
            IDBViewLoader iDBViewLoader, Guid selProductID, bool readOnly)
            : base(iDBProductEditView, generatorService, readOnly)
        {
            this.dbEditView = dbEditView;
            this.generatorService = generatorService;
            this.iBasicDataEdit = iBasicDataEdit;
            this.selProductID = selProductID;
            this.iDBViewLoader = iDBViewLoader;
        }

        public override void Intialize()
        {
            base.Intialize();

            dbGeneratorViewModel = generatorService.GetGeneratorViewModel(selProductID);

            // TreeView
            TreeViewItemViewModel tvItemGenerator = new TreeViewItemViewModel()
            {
                Caption = Properties.Resources.RS_Zusatzgenerator,
                Id = -1,
            };
            // Ids 0 to 2 become ActivePage in OnTreeViewClick, and the root Id -1 maps to page 0.
            tvItemGenerator.Childs = new List<ITreeViewItemViewModel>();
            tvItemGenerator.Childs.Add(new TreeViewItemViewModel() { Caption = Properties.Resources.RS_Basisdaten, Id = 0 });
            tvItemGenerator.Childs.Add(new TreeViewItemViewModel() { Caption = Properties.Resources.DBBatterieInvPresenter_Intialize_Ausgangsgrößen, Id = 1 });
            tvItemGenerator.Childs.Add(new TreeViewItemViewModel() { Caption = Properties.Resources.DBBatterieInvPresenter_Intialize_Eingangsgrößen, Id = 2 });


            dbProductEditViewModel.ViewCaption = Properties.Resources.RS_Zusatzgenerator;
            dbProductEditViewModel.iTreeViewItemViewModel = tvItemGenerator;

            dbBasicDataViewModel = generatorService.GetDBBasicDataViewModel(selProductID);
            // Read-only if the stored record is flagged or the dialog was opened read-only.
            dbBasicDataViewModel.ReadOnly = (dbBasicDataViewModel.ReadOnly || readOnly);

            iBasicDataEdit.ViewModel = dbBasicDataViewModel;

            // Validation runs inside can-execute, and its errors are kept on the dialog model for
            // display.
            dbProductEditViewModel.OKCommand = new DelegateCommand(OnOkClicked, () =>
            {
                dbProductEditViewModel.ErrorDictionary = generatorService.ValidateGeneratorViewModel(dbGeneratorViewModel);
                return dbProductEditViewModel.ErrorDictionary.Count == 0;
            });
            dbProductEditViewModel.TreeViewSelectCommand = new DelegateCommand<object>(OnTreeViewClick);
            dbProductEditViewModel.ReadOnly = (dbProductEditViewModel.ReadOnly || readOnly);
            dbGeneratorViewModel.ReadOnly = (dbGeneratorViewModel.ReadOnly || readOnly);
            iDBProductEditView.ViewModel = dbProductEditViewModel;

            dbBasicDataViewModel.NewCompanyCommand = new DelegateCommand(OnNewCompany, null);
            dbBasicDataViewModel.AddCertificationDelegate = new ActionDelegate(AddCertification);
            dbBasicDataViewModel.RemoveCertificationDelegate = new ActionDelegate(RemoveCertification);

            // The lambda reads the field when it runs, so the spline is rebuilt from the model's
            // current values.
            dbGeneratorViewModel.RecalculateGeneratorFuelConsumptionsSpline = new DelegateCommand(() => generatorService.SetGeneratorFuelConsumptionsSplineValues(dbGeneratorViewModel));

            // The dialog view is initialized after its model and commands are in place. The
            // generator view and the basic-data view follow; the basic-data view got its model
            // earlier.
            iDBProductEditView.Initialize();
            dbEditView.ViewModel = dbGeneratorViewModel;
            dbEditView.Initialize();
            iBasicDataEdit.Initialize();
        }

        /// <summary>
        /// This overload ignores id and behaves like the one-argument version, which is the one
        /// bound to TreeViewSelectCommand.
        /// </summary>
        public void OnTreeViewClick(object id, Object objField)
        {
            int index = (int)objField;
            if (index == -1)
                index = 0;
            dbGeneratorViewModel.ActivePage = index;
        }

        public void OnTreeViewClick(Object objField)
        {
            // A non-int objField throws InvalidCastException.
            int index = (int)objField;
            if (index == -1)
                index = 0;
            dbGeneratorViewModel.ActivePage = index;
        }

        /// <summary>
        /// Saves basic data, then the generator, and commits all context changes in one final call.
        /// </summary>
        private void OnOkClicked()
        {
            generatorService.SaveDBBasicDataViewModel(dbBasicDataViewModel);
            generatorService.SaveViewModel(dbGeneratorViewModel);
            generatorService.SaveAllChangesInContext();
        }
    }
}
