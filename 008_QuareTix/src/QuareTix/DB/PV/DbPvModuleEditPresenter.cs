/*
 * Runs the editor for one PV module product record. Intialize must run first: it loads the module
 * and basic-data view models for the selected product ID through the service and builds a six-page
 * navigation tree. It then wires the calculation, save and navigation commands into the view
 * models and initializes the three views. Each Calculate method passes the loaded module view
 * model to the matching service routine. The OK command saves basic data and module data and then
 * commits, and it is enabled only while module validation reports no errors.
 */
using System;
using System.Collections.Generic;
using QuareTix.PVSOL.Services;
using QuareTix.ViewModels;

namespace QuareTix.DB.PV
{
  public class DbPvModuleEditPresenter : DBProductEditPresenter
  {
    public IDbEditView<DbPvModuleViewModel> dbEditView { get; set; }
    public DbPvModuleViewModel dbPvModuleViewModel { get; set; }
    public PvModuleService service { get; set; }

    /// <summary>
    /// The product view and the service go to the base class; the remaining arguments are stored in
    /// inherited members and used later by Intialize.
    /// </summary>
    public DbPvModuleEditPresenter(IDbEditView<DBProductEditViewModel> iDBProductEditView, 
                                   IDbEditView<DbPvModuleViewModel> dbEditView, 
                                   IDbEditView<DBBasicDataViewModel> iBasicDataEdit, 
                                   PvModuleService service, 
                                   IDBViewLoader iDBViewLoader, 
                                   Guid selProductID, 
                                   bool readOnly)
      : base(iDBProductEditView, service, readOnly)
    {
      this.dbEditView = dbEditView;
      this.service = service;
      this.iBasicDataEdit = iBasicDataEdit;
      this.selProductID = selProductID;
      this.iDBViewLoader = iDBViewLoader;
    }

    /// <summary>
    /// Like the other calculation methods, this dereferences nothing itself but hands
    /// dbPvModuleViewModel to the service, which is null until Intialize has run.
    /// </summary>
    public void CalculateBruttoArea()
    {
      service.CalculateBruttoArea(dbPvModuleViewModel);
    }


    public void CalculateEfficency()
    {
      service.CalculateEfficency(dbPvModuleViewModel);
    }

    public void CalculateStandardPartLoadOperation()
    {
      var unused = new Dictionary<string, string>();
      // Runs the part-load operation first and then the part-load values, in that order, on the
      // same view model.
      service.CalculatePartLoadOperation(dbPvModuleViewModel, unused);
      service.CalculatePartLoadValues(dbPvModuleViewModel);
    }

    public void CalculateUodT()
    {
      service.CalculateUodT(dbPvModuleViewModel);
    }

    public void CalculatedIscdT()
    {
      service.CalculatedIscdT(dbPvModuleViewModel);
    }

    public void CalculatePartLoadValues()
    {
      service.CalculatePartLoadValues(dbPvModuleViewModel);
    }


    /// <summary>
    /// Can-execute check for the part-load command: returns true only when the validation call
    /// leaves the dictionary empty.
    /// </summary>
    public bool CanCalculateStandardPartLoadOperation()
    {
      var unused = new Dictionary<string, string>();
      service.ValidatePartLoadValues(dbPvModuleViewModel, unused);
      return unused.Count == 0;
    }


    public override void Intialize()
    {
      base.Intialize();
      // Loaded before anything else in this method because the read-only flag and the command
      // properties below are set on this object.
      dbPvModuleViewModel = service.GetPvModuleViewModelForId(selProductID);
      // The root node has Id -1 and its children have Ids 0 to 5, which OnTreeViewClick uses
      // directly as page indices.
      TreeViewItemViewModel dbPvModuleViewModel1 = new TreeViewItemViewModel()
      {
        Caption = Properties.Resources.RS_PVModul, 
        Id = -1
      };
      dbPvModuleViewModel1.Childs = new List<ITreeViewItemViewModel>();
      TreeViewItemViewModel dbPvModuleViewModel2 = dbPvModuleViewModel1;
      dbPvModuleViewModel2.Childs.Add(new TreeViewItemViewModel()
      {
        Caption = Properties.Resources.RS_Basisdaten, 
        Id = 0
      });
      dbPvModuleViewModel2.Childs.Add(new TreeViewItemViewModel()
      {
        Caption = Properties.Resources.RS_Elektrische_Daten, 
        Id = 1
      });
      dbPvModuleViewModel2.Childs.Add(new TreeViewItemViewModel()
      {
        Caption = Properties.Resources.RS_MechanischeGroessen, 
        Id = 2
      });
      dbPvModuleViewModel2.Childs.Add(new TreeViewItemViewModel()
      {
        Caption = Properties.Resources.RS_Kennwerte_bei_STC, 
        Id = 3
      });
      dbPvModuleViewModel2.Childs.Add(new TreeViewItemViewModel()
      {
        Caption = Properties.Resources.RS_Teillastkennwerte, 
        Id = 4
      });
      dbPvModuleViewModel2.Childs.Add(new TreeViewItemViewModel()
      {
        Caption = Properties.Resources.RS_Weiteres, 
        Id = 5
      });
      dbProductEditViewModel.ViewCaption = Properties.Resources.RS_PVModul;
      dbProductEditViewModel.iTreeViewItemViewModel = dbPvModuleViewModel2;
      dbBasicDataViewModel = service.GetDBBasicDataViewModel(selProductID);
      // A record is read-only if it is locked itself or the presenter was opened read-only; the
      // module page then copies the result so both pages lock together.
      dbBasicDataViewModel.ReadOnly = dbBasicDataViewModel.ReadOnly || readOnly;
      dbPvModuleViewModel.ReadOnly = dbBasicDataViewModel.ReadOnly;
      iBasicDataEdit.ViewModel = dbBasicDataViewModel;
      // The OK action saves basic data, then the module, then commits the context. Its can-execute
      // runs module validation on every query and stores the errors on the product view model for
      // display.
      dbProductEditViewModel.OKCommand = new DelegateCommand(() =>
      {
        service.SaveDbBasicDataViewModel(dbBasicDataViewModel);
        service.SaveViewModel(dbPvModuleViewModel);
        service.SaveAllChangesInContext();
      }, () =>
      {
        dbProductEditViewModel.ErrorDictionary = service.ValidatePvModuleViewModel(dbPvModuleViewModel);
        return dbProductEditViewModel.ErrorDictionary.Count == 0;
      });
      dbProductEditViewModel.TreeViewSelectCommand = new DelegateCommand<object>(OnTreeViewClick);
      dbProductEditViewModel.ReadOnly = dbProductEditViewModel.ReadOnly || readOnly;
      iDBProductEditView.ViewModel = dbProductEditViewModel;
      dbBasicDataViewModel.NewCompanyCommand = new DelegateCommand(OnNewCompany, null);
      dbBasicDataViewModel.AddCertificationDelegate = AddCertification;
      dbBasicDataViewModel.RemoveCertificationDelegate = RemoveCertification;
      // Only the part-load command has a can-execute check; the other calculation commands pass
      // null and are always enabled.
      dbPvModuleViewModel.CalculateStandardPartLoadOperationCommand = new DelegateCommand(CalculateStandardPartLoadOperation, CanCalculateStandardPartLoadOperation);
      dbPvModuleViewModel.CalculateBruttoAreaCommand = new DelegateCommand(CalculateBruttoArea, null);
      dbPvModuleViewModel.CalculateEfficiencyCommand = new DelegateCommand(CalculateEfficency, null);
      dbPvModuleViewModel.CalculatedIscdTCommand = new DelegateCommand(CalculatedIscdT, null);
      dbPvModuleViewModel.CalculateUodTCommand = new DelegateCommand(CalculateUodT, null);
      dbPvModuleViewModel.CalculatePartLoadValues = new DelegateCommand(CalculatePartLoadValues, null);
      // Each view is initialized after its ViewModel has been assigned.
      iDBProductEditView.Initialize();
      dbEditView.ViewModel = dbPvModuleViewModel;
      dbEditView.Initialize();
      iBasicDataEdit.Initialize();
    }

    public void OnTreeViewClick(object objField)
    {
      // The tree passes the clicked node's Id as a boxed int; any other type throws
      // InvalidCastException. The root (-1) opens page 0, the basic-data page.
      int page = (int)objField;
      if (page == -1)
      {
        page = 0;
      }
      dbPvModuleViewModel.ActivePage = page;
    }

  }
}
