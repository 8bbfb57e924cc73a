/*
 * Imports a database file into the product data and filters the import's progress messages before
 * showing them. A caller first injects the view, progress display, constraint manager, version
 * checker and features manager through the setters, and sets FileName and DefaultDir.
 * InitializeDialog prepares the file dialog on the view, and ImportFile runs the import with
 * OnUpdate as its update handler. OnUpdate drops a message if its product type's constraint item
 * rejects the company, or if a features-manager flag turns off that product type; otherwise it
 * passes the message on to the progress display.
 */
using System;
using System.Windows.Forms;
using QuareTix.Contracts.Infrastructure;
using QuareTix.Contracts;
using System.Runtime.CompilerServices;


namespace DbImport
{
  class ImportPresenter : QuareTix.DB.IDBImportPresenter
  {
    /// <summary>
    /// Fields are only filled by their setters and read back by getters without null checks, so
    /// ImportFile and OnUpdate need every collaborator they use to be set first.
    /// </summary>
    private QuareTix.DB.IDBImportView view;
    private QuareTix.DB.IDBUpdateProgress updateProgress;
    private QuareTix.DB.IDBViewLoader viewLoader;
    private IConstraintManager constraintManager;
    private QuareTix.DB.IDBVersionChecker versionChecker;
    private IFeaturesManager featuresManager;

    /// <summary>
    /// sets the import view.
    /// </summary>
    /// <param name="importView">import view</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetView(QuareTix.DB.IDBImportView importView)
    {
      view = importView;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public QuareTix.DB.IDBImportView GetView()
    {
      return view;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetUpdateProgress(QuareTix.DB.IDBUpdateProgress progress)
    {
      updateProgress = progress;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public QuareTix.DB.IDBUpdateProgress GetUpdateProgress()
    {
      return updateProgress;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetViewLoader(QuareTix.DB.IDBViewLoader loader)
    {
      viewLoader = loader;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public QuareTix.DB.IDBViewLoader GetViewLoader()
    {
      return viewLoader;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetConstraintManager(IConstraintManager manager)
    {
      constraintManager = manager;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IConstraintManager GetConstraintManager()
    {
      IConstraintManager result = constraintManager;
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetVersionChecker(QuareTix.DB.IDBVersionChecker checker)
    {
      versionChecker = checker;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public QuareTix.DB.IDBVersionChecker GetVersionChecker()
    {
      return versionChecker;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetFeaturesManager(IFeaturesManager manager)
    {
      featuresManager = manager;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IFeaturesManager GetFeaturesManager()
    {
      return featuresManager;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetNullFileFilter()
    {
      // Always returns null, like Filter below; the filter the dialog shows is set on the view in
      // InitializeDialog instead.
      return null;
    }

    /// <summary>
    /// dialog result - filename
    /// </summary>
    private string fileName;
    /// <summary>
    /// Passed unchanged to Import as the source file, so it must be set before ImportFile runs.
    /// </summary>
    public string FileName
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return fileName;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        fileName = value;
      }
    }

    /// <summary>
    /// dialog open filter 
    /// </summary>
    public string Filter
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return null; }
    }

    /// <summary>
    /// dialog initial dir
    /// </summary>
    private string defaultDir;
    public string DefaultDir
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return defaultDir;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        defaultDir = value;
      }
    }

    /// <summary>
    /// import the file, show progress view
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ImportFile()
    {
      // Binding the handler to OnUpdate sends each update message of the import through the
      // constraint and feature checks before it reaches the progress display.
      QuareTix.TelriLor.ALSAVEX_UpdateEventHandler handler = new QuareTix.TelriLor.ALSAVEX_UpdateEventHandler(OnUpdate);
      // The progress display is opened before Import starts, so OnUpdate has a target for the
      // messages it lets through.
      GetUpdateProgress()._ShowDialog();
      try
      {
        QuareTix.DB.PV3.EntitiesAdapter.Instance().Import(FileName, true, handler, GetVersionChecker());
      }
      catch (Exception ex)
      {
        // Any exception ends the progress display and shows only the exception text; the return
        // skips the success message.
        GetUpdateProgress().UpdateTerminated();
        GetView().ShowMessage(ex.Message);
        return;
      }
      // On success the progress display is ended the same way, then the success resource text is
      // shown.
      GetUpdateProgress().UpdateTerminated();
      GetView().ShowMessage(QuareTix.Properties.Resources.RS_DatenbankErfolgreichImportiert);
    }

    /// <summary>
    /// initializes the file open dialog
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void InitializeDialog()
    {
      GetView().Filter = QuareTix.Properties.Resources.RS_DatenbankenSdfSdfAccessDatenbankenMdbMdb;
      // DefaultDir is null if it was never set.
      GetView().InitialDirectory = DefaultDir;
    }


    // function called on each update message of the import
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnUpdate(object sender, QuareTix.TelriLor.ALSAVEX_UpdateEventArgs args)
    {
      IConstraintManagerItem item;
      bool allowed;
      // read constraint list and check if item have to be imported
      UpdateEventFilter filter = new UpdateEventFilter();
      filter.Args = args;
      // A null item means the product type has no constraints, so both company lists are skipped
      // and only the feature checks apply.
      item = GetConstraintManager().GetItem(filter.Args.ProductTypeID);
      if (item != null)
      {
        // An item passes if its manufacturer is on the allow list, or if the allow list is empty.
        // With an empty allow list, only the deny check below can reject a manufacturer.
        if (item.AllowedCompanyList.Exists(filter.IsAllowedCompany) || item.AllowedCompanyList.Count == 0)
          allowed = true;
        else
          allowed = false;
        if (!allowed)
        {
          // Before a rejected message is dropped, DoEvents lets the UI handle pending window
          // messages.
          Application.DoEvents();
          return;
        }
        // The deny list is checked after the allow list, so a company on both lists is dropped; an
        // empty allow list plus a deny entry for the company also drops it.
        if (item.ForbiddenCompanyList.Exists(filter.IsForbiddenCompany))
        {
          Application.DoEvents();
          return;
        }
      }
      Guid productTypeId = filter.Args.ProductTypeID;
      bool withTariff;
      // Only the two tariff types and the utility-company type depend on WithTariffUpdate, and all
      // other types pass. When it is false, the whole block below is skipped and the message is
      // dropped without DoEvents.
      if (productTypeId.Equals(DBProductTypeInfo.ProductionTariffID) || productTypeId.Equals(DBProductTypeInfo.DemandTariffID) || productTypeId.Equals(DBProductTypeInfo.UtilityCompanyID))
        withTariff = GetFeaturesManager().WithTariffUpdate;
      else
        withTariff = true;
      if (withTariff)
      {
        productTypeId = filter.Args.ProductTypeID;
        bool withBatteryInverter;
        if (productTypeId.Equals(DBProductTypeInfo.PVInvBidirectionalID))
          withBatteryInverter = GetFeaturesManager().WithBatterieInvUpdate;
        else
          withBatteryInverter = true;
        // Each of the checks below affects only its own product type; for example, a generator
        // message is dropped when WithGeneratorUpdate is false, while a battery message still
        // passes that check.
        if (!withBatteryInverter)
          return;
        productTypeId = filter.Args.ProductTypeID;
        bool withBattery;
        if (productTypeId.Equals(DBProductTypeInfo.PVBatterieID))
          withBattery = GetFeaturesManager().WithBatterieUpdate;
        else
          withBattery = true;
        if (!withBattery)
          return;
        productTypeId = filter.Args.ProductTypeID;
        bool withGenerator;
        if (productTypeId.Equals(DBProductTypeInfo.GeneratorID))
          withGenerator = GetFeaturesManager().WithGeneratorUpdate;
        else
          withGenerator = true;
        if (!withGenerator)
          return;
        // Only messages that pass every constraint and feature check reach the progress display.
        GetUpdateProgress().AddUpdateInfos(filter.Args.Messages);
      }
    }

    /// <summary>
    /// Holds the current Args so its methods can serve as predicates for the company lists' Exists
    /// calls; Args must be set before either is used. Both methods test equality with
    /// Args.CompanyID, and their roles differ only by the list they are applied to.
    /// </summary>
    private sealed class UpdateEventFilter
    {
      public QuareTix.TelriLor.ALSAVEX_UpdateEventArgs Args;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool IsAllowedCompany(Guid companyId)
      {
        bool result = companyId.Equals(Args.CompanyID);
        return result;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public bool IsForbiddenCompany(Guid companyId)
      {
        bool result = companyId.Equals(Args.CompanyID);
        return result;
      }
    }
  }
}
