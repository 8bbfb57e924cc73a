/*
 * Opens the modal WinForms dialogs through which the user picks, views and edits records of the PV
 * product database: modules, grid-connected inverters, bidirectional battery inverters, batteries,
 * generators, demand and production tariffs, and companies. It also starts database import,
 * export, conversion and the program/database update. Each selection method follows the same path.
 * It seeds and reads the remembered filter flags and visible columns in IniObj.Instance, builds a
 * repository on the IoC-resolved PVDB3Context, and fills a presenter configuration.
 * LoadDataAndDisplayView then shows the dialog and reports OK through ok, and the chosen entity is
 * registered with Save and often converted into a calculation object. The "Info" variants rebuild
 * a stored item from the project data in Save.DbElements and show it read-only. The static
 * AutoMapper configuration is reset before each mapping, because methods here replace it with
 * different maps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using AutoMapper;
using BatteryInverterEditor;
using DbImport;
using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.Contracts.DBInterfaces;
using QuareTix.Contracts.Infrastructure;
using QuareTix.Contracts.Model;
using QuareTix.Contracts.Services;
using QuareTix.DB.PV;
using QuareTix.DB.PV3;
using QuareTix.Deklarationen.Controllers;
using QuareTix.Deklarationen.Entities;
using QuareTix.Infrastructure;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVSOL.Services;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVSOL.Forms;
using QuareTix.Source.Deklarationen;
using QuareTix.Source.Forms;
using QuareTix.TelriLor;
using QuareTix.ViewModels;
using ExportViews;
using ProductSelection;
using Res = QuareTix.Properties.Resources;

namespace QuareTix.DB.PV {
    /// <summary>
    /// Has no instance fields. Everything it remembers between dialogs lives in IniObj.Instance,
    /// Save, ModelClass.Instance and the static FeaturesManager, so any two instances work on the
    /// same settings.
    /// </summary>
    public class PVDBViewLoader : IDBViewLoader, IDisposable {

        /// <summary>
        /// Key inside each per-table flag dictionary of IniObj.Instance.TransientFeatureDict for
        /// the "with not available" choice; InitDictionary(string) seeds it as false.
        /// </summary>
        private const string lblNotAvail = "QuareTix.PVSOLBasic.DB.WithNotAvailable";

        /// <summary>
        /// Flag key used only by the product-selection dialogs; the tariff list path
        /// (UpdateDsDictionary and the two-argument InitDictionary) neither reads nor writes it.
        /// </summary>
        private const string lblCRC = "QuareTix.PVSOLBasic.DB.CRC";

        /// <summary>
        /// Holds the same text as the key that LoadDemandTariffView uses for its remembered list
        /// settings.
        /// </summary>
        private const string lblEffizBand = "DemandTariff";

        /// <summary>
        /// Holds the same text as the key that LoadProductionTarifView uses for its remembered list
        /// settings.
        /// </summary>
        private const string lblEinspeiseTarif = "productionTariff";

        /// <summary>
        /// Flag key for the "only user-defined" choice, shared by the product dialogs and the
        /// tariff list dialogs.
        /// </summary>
        private const string lblOnlyUserDef = "QuareTix.PVSOLBasic.DB.OnlyUserDefined";

        /// <summary>
        /// Static and assigned from outside this class; ImportDB and UpdateProgramAndDB pass on
        /// whatever is stored here when they run, including null if nothing was assigned yet.
        /// </summary>
        public static IFeaturesManager FeaturesManager {
            get;
            set;
        }

        /// <summary>
        /// Builds a new constraint manager on every call, with nothing cached. It loads the
        /// constraint XML named by ConfigInfo.ConstraintsPath and then sets the registration state,
        /// so every dialog gets its own instance with the current registration flag.
        /// </summary>
        public static IConstraintManager GetConstraintManager() {
            IConstraintManager constraintManager;

            ConstraintSerializer constrSerializer = new ConstraintSerializer();
            constraintManager = constrSerializer.Load(ConfigInfo.GetConfigXml(ConfigInfo.ConstraintsPath));
            // The registration flag comes from a fresh KsModel for the PV domain; the value loaded
            // from XML is overwritten.
            constraintManager.IsRegistered = GetKsModel().IsRegistered;

            return constraintManager;
        }

        #region "IDBViewLoader Implementierung"

        /// <summary>
        /// Shows the production tariff edit form modally for the given view model and returns the
        /// DialogResult as an int (OK gives 1, Cancel gives 2). Read-only mode comes from the view
        /// model's own IsReadOnly, which LoadProductionTariffEditViewInfo sets to true.
        /// </summary>
        public int EditProductionTarif(QuareTix.ViewModels.ProductionTariffViewModel productionTariffViewModel) {
            FormProductionTariff productionTariffView = new FormProductionTariff();

            // The help delegate opens the help topic for editing a production tariff whenever the
            // form asks for help.
            productionTariffView.OnShowHelp = InitConfigControllerHelp(HelpIDs.EinspeiseTarifBearbeiten);

            CountriesPresenter cPresenter = new CountriesPresenter();
            // The presenter receives the translated country list, which a CountriesPresenter
            // builds anew for each dialog.
            ProductionTariffPresenter productionTariffPresenter = new ProductionTariffPresenter(productionTariffView, productionTariffViewModel, productionTariffViewModel.IsReadOnly, cPresenter.GetTranslatedCountries());
            // Initialization runs before ShowDialog so that the form already shows the tariff
            // values when it opens.
            productionTariffPresenter.Intialize();

            int dlgResult = (int)productionTariffView.ShowDialog();

            return dlgResult;
        }

        /// <summary>
        /// Reads the first row of the DBVersion table from the IoC-resolved context and copies its
        /// version fields into a fresh view model, so the table is expected to hold at least one
        /// row.
        /// </summary>
        public DbVersionViewModel GetDatabaseVerionInfo() {
            PVDB3Context pvdb3 = IoCFactory.Resolve<PVDB3Context>();
            DBVersion dbVersion = pvdb3.DBVersion.FirstOrDefault();

            DbVersionViewModel dBVersionViewModel = new DbVersionViewModel();
            // Only MinorVersion, Version and UpdatedAt are copied; the view model's other members
            // keep their defaults.
            dBVersionViewModel.MinorVersion = dbVersion.MinorVersion;
            dBVersionViewModel.Version = dbVersion.Version;
            dBVersionViewModel.UpdatedAt = dbVersion.UpdatedAt;

            return dBVersionViewModel;
        }

        /// <summary>
        /// Builds the battery edit dialog and returns its DialogResult as an int. The general-data
        /// control is nested inside the battery control, which is placed in the generic product
        /// edit form. The presenter receives the service, this loader for callbacks, the product ID
        /// and the read-only flag. The BatterieService is disposed when the dialog has closed.
        /// </summary>
        public int LoadBatterieEditView(bool readOnly, Guid selectedProductID) {
            int result = 0;

            using (BatterieService batterieService = new BatterieService()) {

                //UserControl generell Info
                UserControlDBGrundDaten userControlDBGrundDaten = new UserControlDBGrundDaten();

                //Produkttypen UserControl
                UserControlBatterieEdit userControlBatterieEdit = new UserControlBatterieEdit();
                // The general-data control has to be added to the battery control before that
                // control is put into the form, so that the form hosts the complete set of
                // controls.
                userControlBatterieEdit.AddAllgemeineDatenUC(userControlDBGrundDaten);

                //product edit Form
                FormProductEdit productEditForm = new FormProductEdit();
                // The help button opens the battery characteristics topic.
                productEditForm.OnShowHelp = InitConfigControllerHelp(HelpIDs.BatterieKennwerte);
                productEditForm.AddProductUserControl(userControlBatterieEdit);

                //Presenter
                DBBatterieEditPresenter dbBatterieEditPresenter = new DBBatterieEditPresenter(productEditForm
                                                                                           , userControlBatterieEdit
                                                                                           , userControlDBGrundDaten
                                                                                           , batterieService
                                                                                           , this
                                                                                           , selectedProductID
                                                                                           , readOnly);
                // The presenter must be initialized before ShowDialog, because ShowDialog blocks
                // until the user closes the form.
                dbBatterieEditPresenter.Intialize();

                // the form is opened as modal dialog
                result = (int)productEditForm.ShowDialog();
            }
            // Returns the value taken from ShowDialog inside the using block; the service has
            // already been disposed at this point.
            return result;
        }

        /// <summary>
        /// Shows a battery as it is stored in the project rather than in the database. The XML
        /// element saved under pvCalcBattery.ID is parsed into a battery entity and handed to the
        /// service. The dialog is always read-only, and its result is discarded.
        /// </summary>
        public void LoadBatterieEditViewInfo(BatterieDb2Calc pvCalcBattery) {
            //Service
            using (BatterieService batterieService = new BatterieService()) {
                // Save.DbElements must hold an entry for this ID, which is the case once the
                // battery was selected through LoadBatterieView with OK, since that path registers
                // it with Save.
                XElement iXElement = Save.DbElements[pvCalcBattery.ID];
                DBEntitySerializer3 modelXML = new DBEntitySerializer3();
                Products_PVBattery productsBattery = modelXML.Products_PVBatterieFromXML(iXElement);
                // With the project copy set on the service, the presenter can show data that may
                // differ from the current database record.
                batterieService.PvBatterieFromProjectFile = productsBattery;

                //UserControl generell Info
                UserControlDBGrundDaten userControlDBGrundDaten = new UserControlDBGrundDaten();
                //Produkttypen UserControl
                UserControlBatterieEdit userControlBatterieEdit = new UserControlBatterieEdit();
                userControlBatterieEdit.AddAllgemeineDatenUC(userControlDBGrundDaten);

                //product edit Form
                FormProductEdit productEditForm = new FormProductEdit();
                productEditForm.OnShowHelp = InitConfigControllerHelp(HelpIDs.BatterieKennwerte);
                productEditForm.AddProductUserControl(userControlBatterieEdit);

                //Presenter
                DBBatterieEditPresenter dbBatterieEditPresenter = new DBBatterieEditPresenter(productEditForm
                                                                                           , userControlBatterieEdit
                                                                                           , userControlDBGrundDaten
                                                                                           , batterieService
                                                                                           , this
                                                                                           , pvCalcBattery.ID
                                                                                           , true);   // readOnly = TRUE
                // The last constructor argument fixes read-only mode, so the user can view but not
                // change the project copy.
                dbBatterieEditPresenter.Intialize();

                // the form is opened as modal dialog
                productEditForm.ShowDialog();
            }
        }

        /// <summary>
        /// Battery inverter counterpart of LoadBatterieEditView. It builds the same control nesting
        /// with UserControlBatterieInv and a BatteryInverterEditPresenter, passes the caller's
        /// read-only flag, and returns the DialogResult as an int.
        /// </summary>
        public int LoadBatterieInvEditView(bool readOnly, System.Guid selectedProductID) {
            //Service
            BatterieInvService batterieInvService = new BatterieInvService();

            //UserControl generell Info
            UserControlDBGrundDaten userControlDBGrundDaten = new UserControlDBGrundDaten();

            //Produkttypen UserControl
            UserControlBatterieInv userControlBatterieInv = new UserControlBatterieInv();
            userControlBatterieInv.AddAllgemeineDatenUC(userControlDBGrundDaten);

            //product edit Form
            FormProductEdit productEditForm = new FormProductEdit();
            // The help button opens the topic for the battery inverter.
            productEditForm.OnShowHelp = InitConfigControllerHelp(HelpIDs.WRBatterieInv);
            productEditForm.AddProductUserControl(userControlBatterieInv);

            //Presenter
            BatteryInverterEditPresenter dbBatterieInvPresenter = new BatteryInverterEditPresenter(productEditForm
                                                                                       , userControlBatterieInv
                                                                                       , userControlDBGrundDaten
                                                                                       , batterieInvService
                                                                                       , this
                                                                                       , selectedProductID
                                                                                       , readOnly);
            // Initialize before the modal dialog opens, as in the other edit views.
            dbBatterieInvPresenter.Intialize();

            // the form is opened as modal dialog
            int result = (int)productEditForm.ShowDialog();
            return result;
        }

        /// <param name="inv2Calc">BatterieInvDb2Calc</param>
        public int LoadBatterieInvEditViewInfo(QuareTix.ViewModels.BatterieInvDb2Calc inv2Calc) {
            //Service
            BatterieInvService batterieInvService = new BatterieInvService();

            // Reads the bidirectional inverter stored in the project under inv2Calc.ID.
            // Save.DbElements must contain that ID.
            XElement iXElement = Save.DbElements[inv2Calc.ID];
            DBEntitySerializer3 modelXML = new DBEntitySerializer3();

            Products_PVInvBidirectional products_PVInvBidirectional = modelXML.Products_PVInvBidirectionalFromXML(iXElement);
            // The service shows this project copy; the presenter below receives the ID parsed from
            // the XML rather than inv2Calc.ID.
            batterieInvService.PvInvBidirectionaFromProjectFile = products_PVInvBidirectional;

            //UserControl generell Info
            UserControlDBGrundDaten userControlDBGrundDaten = new UserControlDBGrundDaten();

            //Produkttypen UserControl
            UserControlBatterieInv userControlBatterieInv = new UserControlBatterieInv();
            userControlBatterieInv.AddAllgemeineDatenUC(userControlDBGrundDaten);

            //product edit Form
            FormProductEdit productEditForm = new FormProductEdit();
            productEditForm.OnShowHelp = InitConfigControllerHelp(HelpIDs.WRBatterieInv);
            productEditForm.AddProductUserControl(userControlBatterieInv);

            //Presenter
            BatteryInverterEditPresenter dbBatterieInvPresenter = new BatteryInverterEditPresenter(productEditForm
                                                                                       , userControlBatterieInv
                                                                                       , userControlDBGrundDaten
                                                                                       , batterieInvService
                                                                                       , this
                                                                                       , products_PVInvBidirectional.ID
                                                                                       , true);  // readOnly = TRUE
            // The dialog is read-only, but unlike the battery and generator info views its result
            // is returned to the caller.
            dbBatterieInvPresenter.Intialize();

            // the form is opened as modal dialog
            int result = (int)productEditForm.ShowDialog();
            return result;
        }

        /// <summary>
        /// Lets the user choose one battery from the database. If the dialog ends with OK and
        /// readOnly is false, the battery is registered with Save and converted into calculation
        /// objects by BatterieService. In every other case the method returns an empty list. ok is
        /// set by LoadDataAndDisplayView.
        /// </summary>
        public List<BatterieDb2Calc> LoadBatterieView(bool readOnly, List<Guid> selectedProductIDs, ref bool ok, Func<IProduct, bool> enhancedConstraints) {
            List<Products_PVBattery> userPVBatteryList = new List<Products_PVBattery>();

            // The type name serves as the key for the remembered settings, here
            // "Products_PVBattery".
            string key = typeof(Products_PVBattery).Name;

            // Must run before InitPresenterConfiguration and UpdateDictionary, because it creates
            // the IniObj entries those methods read and write.
            InitDictionary(key);

            //Repository
            ProductRepository3<Products_PVBattery> productRepository = ProductRepositoryFactory.GetRepositoryForProductType<Products_PVBattery>();
            productRepository.Context = IoCFactory.Resolve<PVDB3Context>();
            // The optional extra filter is handed to the repository; when it is not null the
            // dialog is also shown in product-selection mode.
            productRepository.EnhancedConstraints = enhancedConstraints;

            //Presenter

            DBProductPresenterConfiguration productViewConfiguration = new DBProductPresenterConfiguration();

            // Restores the flags and visible columns the user left in the last battery dialog.
            InitPresenterConfiguration(key, productViewConfiguration);

            productViewConfiguration.IConstraintManager = GetConstraintManager();

            productViewConfiguration.IdbViewLoader = this;

            // Batteries used by any cluster of the current project cannot be deleted in the
            // dialog. A battery shared by two clusters is simply listed twice.
            productViewConfiguration.NotToDeleteProductList = new List<Guid>();
            foreach (ClusterModel cluster in ModelClass.Instance.Clusterkonfiguration.Clusters) {
                productViewConfiguration.NotToDeleteProductList.Add(cluster.Batterie.Parameter.ID);
            }
            // With an empty ID list the configuration keeps its default selection.
            if (selectedProductIDs.Count > 0) {
                productViewConfiguration.SelectedProduct = selectedProductIDs.First();
            }
            productViewConfiguration.ProductTypeId = DBProductTypeInfo.PVBatterieID;
            productViewConfiguration.IProductRepository = productRepository;

            if (selectedProductIDs.Count > 0) {
                productViewConfiguration.SelectedProduct = selectedProductIDs.First();
            }

            // The presenter takes everything it needs from the configuration;
            // LoadDataAndDisplayView then shows the dialog and sets ok.
            ProductSelectionPresenter dbPresenter = new ProductSelectionPresenter(productViewConfiguration);

            //Date laden, setzt ok
            LoadDataAndDisplayView(dbPresenter, ref ok, enhancedConstraints != null);

            // The list always holds exactly one entry: the presenter's current selection.
            List<IProduct> iproducts = new List<IProduct>();
            iproducts.Add(dbPresenter.GetSelectedProduct());
            // The settings are saved whether the dialog ended with OK or not, so filter and column
            // choices survive a Cancel.
            UpdateDictionary(key, productViewConfiguration);

            foreach (IProduct iproduct in iproducts) {
                // The as cast yields null for any entry that is not a Products_PVBattery.
                userPVBatteryList.Add(iproduct as Products_PVBattery);
            }

            // Each chosen battery is stored under its ID for the project file before the
            // calculation objects are built from it.
            if (ok && !readOnly) {
                foreach (Products_PVBattery battery in userPVBatteryList) {
                    Save.AddDbEntryToSaveXmlList(battery.ID, battery);
                }

                BatterieService batterieService = new BatterieService();
                return batterieService.TransferBatteriesForCalculation(userPVBatteryList).ToList();
            } else {
                return new List<BatterieDb2Calc>();
            }
        }

        /// <summary>
        /// Opens the battery dialog in multi-selection mode, with batList as the initial selection.
        /// OK returns the configuration's SelectionList. Cancel refills batList with its original
        /// content, saves the dialog settings and returns batList.
        /// </summary>
        public List<Guid> LoadBatterieWithSelectionList(List<Guid> batList, Func<IProduct, bool> enhancedConstraints) {
            string key = typeof(Products_PVBattery).Name;

            InitDictionary(key);

            bool ok = false;
            // A separate copy of the caller's IDs, so that the cancel path can restore batList
            // whatever the dialog did to the list it received as SelectionList.
            List<Guid> originalList = new List<Guid>();
            originalList.AddRange(batList);

            //Repository
            ProductRepository3<Products_PVBattery> productRepository = ProductRepositoryFactory.GetRepositoryForProductType<Products_PVBattery>();
            productRepository.Context = IoCFactory.Resolve<PVDB3Context>();
            productRepository.EnhancedConstraints = enhancedConstraints;

            //Presenter

            DBProductPresenterConfiguration productViewConfiguration = new DBProductPresenterConfiguration();

            InitPresenterConfiguration(key, productViewConfiguration);

            productViewConfiguration.IConstraintManager = GetConstraintManager();

            productViewConfiguration.IConstraintManager.IsRegistered = GetKsModel().IsRegistered;

            productViewConfiguration.IProductRepository = productRepository;
            productViewConfiguration.IConstraintManager = GetConstraintManager();

            productViewConfiguration.IdbViewLoader = this;

            productViewConfiguration.ProductTypeId = DBProductTypeInfo.PVBatterieID;

            // An empty list selects Guid.Empty; otherwise the first ID is preselected.
            productViewConfiguration.SelectedProduct = batList.Count == 0 ? Guid.Empty : batList.First();

            // ShowSelection, together with ShowProductSelectionAsNode below, switches the dialog
            // into the mode where a list of products is maintained.
            productViewConfiguration.ShowSelection = true;

            productViewConfiguration.SelectionList = batList;

            ProductSelectionPresenter dbPresenter = new ProductSelectionPresenter(productViewConfiguration);

            dbPresenter.ShowProductSelectionAsNode = true;

            //Date laden, setzt ok

            LoadDataAndDisplayView(dbPresenter, ref ok, enhancedConstraints != null);

            // On this method, settings are written back to IniObj only on the cancel branch below.
            if (ok) {
                return productViewConfiguration.SelectionList;
            } else {
                // Clear followed by AddRange keeps the caller's list object and replaces only its
                // content; for example, an original [A, B] comes back as [A, B].
                batList.Clear();
                batList.AddRange(originalList);
                UpdateDictionary(key, productViewConfiguration);

                return batList;
            }
        }

        /// <summary>
        /// Shows a demand tariff from the project read-only. The model is mapped into the edit view
        /// model, and EditDemandTarif opens the form. If the mapping yields null, no dialog is
        /// shown.
        /// </summary>
        public void LoadDemandTarifViewInfo(DemandTariffModel demandTariffModel) {
            // Reset replaces the static AutoMapper configuration, so only this one map exists
            // afterwards. The reset is needed because other methods here install different maps.
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DemandTariffModel, DbDemandTarifEditViewModel>());
            DbDemandTarifEditViewModel viewModel = Mapper.Map<DemandTariffModel, DbDemandTarifEditViewModel>(demandTariffModel);

            if (viewModel == null) {
                return;
            }

            // Forced on, so the tariff can only be viewed, whatever the mapped value was.
            viewModel.IsReadOnly = true;

            EditDemandTarif(viewModel);
        }

        /// <summary>
        /// Shows the list of demand tariffs. On OK it saves the list settings, registers the chosen
        /// tariff with Save and returns it mapped to a DemandTariffModel. On Cancel it returns
        /// null.
        /// </summary>
        public DemandTariffModel LoadDemandTariffView(bool readOnly, Guid selectedTariffid, bool withProductSelection) {
            // The wait cursor stays until the form changes the cursor; nothing in this method sets
            // it back.
            Cursor.Current = Cursors.WaitCursor;

            DbListableItemPresenterConfiguration configuration = new DbListableItemPresenterConfiguration();

            configuration.FormCaption = Res.RS_Bezugstarife;

            string key = "DemandTariff";

            // Seeds the IniObj entries for this key, which the two-argument overload on the next
            // line then reads into the list configuration.
            InitDictionary(key);

            InitDictionary(key, configuration);

            // Tariffs used by the current project are passed as not deletable.
            configuration.NotDeleteableList = ModelClass.Instance.UsedTariffs();

            FormListableItem view = new FormListableItem();
            view.OnShowHelp = InitConfigControllerHelp(HelpIDs.ProductDlg);

            ITariffService tariffService = IoCFactory.Resolve<ITariffService>();
            // ToDictionary throws if two translated countries share an ID; otherwise it maps each
            // country ID to its translated name for the service.
            tariffService.TranslatedCountries = new CountriesPresenter().GetTranslatedCountries().ToDictionary(x => x.ID, x => x.Name);
                
            // true limits the shared tariff service to demand tariffs; LoadProductionTarifView
            // sets it to false.
            tariffService.IsDemandTarif = true;
            // The tariff service is used through its selection interface as well; the as cast
            // gives null if the resolved service does not implement it.
            IDbItemSelctionService selectionService = tariffService as IDbItemSelctionService;
            DbListableItemPresenter<DbDemandTarifEditViewModel> presenter = new DbListableItemPresenter<DbDemandTarifEditViewModel>(view, this, selectionService, configuration, selectedTariffid);
            presenter.Initialize();
            view.WithProductSelection = withProductSelection;

            // Only OK leads to saving settings and returning a tariff.
            if (view.ShowDialog() == DialogResult.OK) {
                // aktuelle Konfigurationsparameter werden in der Config-Datei gespeichert
                UpdateDsDictionary(key, configuration);

                // update and add
                var tariff = tariffService.GetTariffById(presenter.SelectedItemId);
                // A tariff is registered for the project file only if the service finds one for
                // the selected ID; the view model is still fetched and mapped in either case.
                if (tariff != null) {
                    Save.AddDbTariffToSaveXmlList(presenter.SelectedItemId,tariff);
                }

                DbDemandTarifEditViewModel viewModel = selectionService.GetViewModelById(presenter.SelectedItemId) as DbDemandTarifEditViewModel;
                // The map direction is reversed here, so the configuration is reset again before
                // Map is called.
                Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DbDemandTarifEditViewModel, DemandTariffModel>());
                return Mapper.Map<DbDemandTarifEditViewModel, DemandTariffModel>(viewModel);
            } else {
                return null;
            }
        }

        /// <summary>
        /// Generator version of the edit dialog: the same control nesting and presenter pattern,
        /// with GeneratorService disposed after the dialog closes. Returns the DialogResult as an
        /// int.
        /// </summary>
        public int LoadGeneratorEditView(bool readOnly, Guid selectedProductID) {
            //Service
            using (GeneratorService generatorService = new GeneratorService()) {
                //UserControl generell Info
                UserControlDBGrundDaten userControlDBGrundDaten = new UserControlDBGrundDaten();

                //Produkttypen UserControl
                UserControlGeneratorEdit userControlGeneratorEdit = new UserControlGeneratorEdit();
                userControlGeneratorEdit.AddAllgemeineDatenUC(userControlDBGrundDaten);

                //product edit Form
                FormProductEdit productEditForm = new FormProductEdit();
                productEditForm.OnShowHelp = InitConfigControllerHelp(HelpIDs.ZusatzgenKennwerte);
                productEditForm.AddProductUserControl(userControlGeneratorEdit);

                //Presenter
                DBGeneratorEditPresenter dbGeneratorEditPresenter = new DBGeneratorEditPresenter(productEditForm
                                                                                                       , userControlGeneratorEdit
                                                                                                       , userControlDBGrundDaten
                                                                                                       , generatorService
                                                                                                       , this
                                                                                                       , selectedProductID
                                                                                                       , readOnly);
                dbGeneratorEditPresenter.Intialize();

                // the form is opened as modal dialog
                return (int)productEditForm.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the generator stored in the project under generatorDb2.ID, parsed from its saved
        /// XML, always read-only; the dialog result is discarded.
        /// </summary>
        public void LoadGeneratorEditViewInfo(GeneratorDb2Calc generatorDb2) {
            using (GeneratorService generatorService = new GeneratorService()) {
                // Save.DbElements must contain this ID, as it does once the generator was chosen
                // through LoadGeneratorView with OK.
                XElement iXElement = Save.DbElements[generatorDb2.ID];
                DBEntitySerializer3 modelXML = new DBEntitySerializer3();
                generatorService.GeneratorFromProjectFile = modelXML.Products_GeneratorFromXML(iXElement);

                //UserControl generell Info
                UserControlDBGrundDaten userControlDBGrundDaten = new UserControlDBGrundDaten();

                //Produkttypen UserControl
                UserControlGeneratorEdit userControlGeneratorEdit = new UserControlGeneratorEdit();
                userControlGeneratorEdit.AddAllgemeineDatenUC(userControlDBGrundDaten);

                //product edit Form
                FormProductEdit productEditForm = new FormProductEdit();
                productEditForm.OnShowHelp = InitConfigControllerHelp(HelpIDs.ZusatzgenKennwerte);
                productEditForm.AddProductUserControl(userControlGeneratorEdit);

                //Presenter
                DBGeneratorEditPresenter dbGeneratorEditPresenter = new DBGeneratorEditPresenter(productEditForm
                                                                                                       , userControlGeneratorEdit
                                                                                                       , userControlDBGrundDaten
                                                                                                       , generatorService
                                                                                                       , this
                                                                                                       , generatorDb2.ID
                                                                                                       , true);       // readOnly = TRUE
                dbGeneratorEditPresenter.Intialize();

                // the form is opened as modal dialog
                productEditForm.ShowDialog();
            }
        }

        /// <summary>
        /// Lets the user choose one generator. On OK it loads the generator's related data, fetches
        /// the calculation object from GeneratorService, registers the entity with Save and returns
        /// a one-element list. On Cancel it returns an empty list.
        /// </summary>
        public List<GeneratorDb2Calc> LoadGeneratorView(bool readOnly, List<Guid> selectedProductIDs, ref bool ok, Func<IProduct, bool> enhancedConstraints) {
            // initialize variable
            using (GeneratorService generatorService = new GeneratorService()) {
                List<GeneratorDb2Calc> generatorForCalculation = new List<GeneratorDb2Calc>();

                string key = typeof(Products_Generator).Name;

                InitDictionary(key);

                //Repository
                ProductRepository3<Products_Generator> productRepository = ProductRepositoryFactory.GetRepositoryForProductType<Products_Generator>();
                productRepository.Context = IoCFactory.Resolve<PVDB3Context>();
                productRepository.EnhancedConstraints = enhancedConstraints;

                //Presenter

                DBProductPresenterConfiguration productViewConfiguration = new DBProductPresenterConfiguration();

                InitPresenterConfiguration(key, productViewConfiguration);

                productViewConfiguration.IConstraintManager = GetConstraintManager();

                productViewConfiguration.IdbViewLoader = this;

                List<Guid> notToDeleteProductList = new List<Guid>();
                // Only the generator currently used by the project is protected from deletion.
                notToDeleteProductList.Add(ModelClass.Instance.ZusatzgeneratorData.Parameter.ID);

                productViewConfiguration.NotToDeleteProductList = notToDeleteProductList;

                productViewConfiguration.ProductTypeId = DBProductTypeInfo.GeneratorID;

                productViewConfiguration.IProductRepository = productRepository;

                if (selectedProductIDs.Count > 0) {
                    productViewConfiguration.SelectedProduct = selectedProductIDs.First();
                }

                ProductSelectionPresenter dbPresenter = new ProductSelectionPresenter(productViewConfiguration);

                //Date laden, setzt ok

                LoadDataAndDisplayView(dbPresenter, ref ok, enhancedConstraints != null);

                List<IProduct> iproducts = new List<IProduct>();

                iproducts.Add(dbPresenter.GetSelectedProduct());

                // The dialog settings are saved before ok is checked, so they are also kept after
                // Cancel.
                UpdateDictionary(key, productViewConfiguration);

                if (!ok) {
                    return new List<GeneratorDb2Calc>();
                }

                // Installs the single map needed for the loop below, replacing any earlier static
                // configuration.
                Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Products_Generator, GeneratorDb2Calc>());

                foreach (IProduct iproduct in iproducts) {
                    Products_Generator generator = iproduct as Products_Generator;
                    // Loads the fuel reference, the fuel consumptions and the certificates before
                    // mapping and saving, so that those related records are present on the entity.
                    generator.FuelsReference.Load();
                    generator.GeneratorFuelConsumptions.Load();
                    generator.ProductCertificates.Load();
                    GeneratorDb2Calc generatorForCalc = Mapper.Map<Products_Generator, GeneratorDb2Calc>(generator);

                    // The mapped object is replaced by the service's calculation object for the
                    // same ID; the mapping only supplies that ID.
                    generatorForCalc = generatorService.GetGeneratorForCalculation(generatorForCalc.ID);

                    generatorForCalculation.Add(generatorForCalc);

                    // Registers the entity under its ID for the project file, which lets
                    // LoadGeneratorEditViewInfo find it later.
                    Save.AddDbEntryToSaveXmlList(iproduct.ID, iproduct);
                }
                return generatorForCalculation;
            }
        }

        /// <summary>
        /// Multi-selection dialog for grid inverters that works directly on gridConsList and
        /// returns nothing. After Cancel the list gets its original content back and the dialog
        /// settings are saved; after OK the list is left as the dialog left it.
        /// </summary>
        public void LoadGridConsWithSelectionList(List<Guid> gridConsList, Func<IProduct, bool> enhancedConstraints) {
            string key = typeof(Products_PVInvGridConn).Name;

            InitDictionary(key);

            bool ok = false;

            List<Guid> originalList = new List<Guid>();
            // The copy is what the cancel branch puts back into gridConsList.
            originalList.AddRange(gridConsList);

            //Repository
            ProductRepository3<Products_PVInvGridConn> productRepository = ProductRepositoryFactory.GetRepositoryForProductType<Products_PVInvGridConn>();
            productRepository.Context = IoCFactory.Resolve<PVDB3Context>();
            productRepository.EnhancedConstraints = enhancedConstraints;

            //Presenter

            DBProductPresenterConfiguration productViewConfiguration = new DBProductPresenterConfiguration();

            InitPresenterConfiguration(key, productViewConfiguration);

            productViewConfiguration.IConstraintManager = GetConstraintManager();
            productViewConfiguration.IConstraintManager.IsRegistered = GetKsModel().IsRegistered;

            productViewConfiguration.IProductRepository = productRepository;
            productViewConfiguration.IConstraintManager = GetConstraintManager();

            productViewConfiguration.IdbViewLoader = this;

            productViewConfiguration.ProductTypeId = DBProductTypeInfo.InvGridConID;

            // An empty list preselects Guid.Empty; otherwise the first ID is preselected.
            productViewConfiguration.SelectedProduct = gridConsList.Count == 0 ? Guid.Empty : gridConsList.First();

            productViewConfiguration.ShowSelection = true;

            productViewConfiguration.SelectionList = gridConsList;

            ProductSelectionPresenter dbPresenter = new ProductSelectionPresenter(productViewConfiguration);

            dbPresenter.ShowProductSelectionAsNode = true;
            // The preselection is also set on the presenter directly, in addition to the
            // configuration.
            dbPresenter.SelectedProductID = productViewConfiguration.SelectedProduct;

            //Date laden, setzt ok

            LoadDataAndDisplayView(dbPresenter, ref ok, enhancedConstraints != null);

            // Settings are saved only on this branch for this dialog.
            if (!ok) {
                UpdateDictionary(key, productViewConfiguration);

                gridConsList.Clear();
                gridConsList.AddRange(originalList);
            }
        }

        /// <summary>
        /// Runs the battery inverter selection through LoadInvBatterieView2. On OK it maps each
        /// chosen entity into a calculation object, rebuilds the efficiency curve from the entity's
        /// points and registers the entity with Save. On Cancel it returns an empty list.
        /// </summary>
        public List<BatterieInvDb2Calc> LoadInvBatterieView(bool readOnly, List<Guid> selectedProductIDs, ref bool ok, Func<IProduct, bool> enhancedConstraints) {
            List<BatterieInvDb2Calc> batterieInvDB2Calc = new List<BatterieInvDb2Calc>();

            List<IProduct> iproducts = LoadInvBatterieView2(readOnly, selectedProductIDs, ref ok, enhancedConstraints);

            if (ok) {
                // The static map is replaced with the one used by the loop below.
                Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Products_PVInvBidirectional, BatterieInvDb2Calc>());
                foreach (IProduct iproduct in iproducts) {
                    Products_PVInvBidirectional invBidirectional = iproduct as Products_PVInvBidirectional;
                    BatterieInvDb2Calc batterieInv = Mapper.Map<Products_PVInvBidirectional, BatterieInvDb2Calc>(invBidirectional);

                    batterieInvDB2Calc.Add(batterieInv);

                    // The mapped curve is cleared and rebuilt from the entity's efficiency points.
                    // Each point becomes a pair (EtaX, EtaY) converted to double; for example,
                    // EtaX 0.5 and EtaY 0.95 give Value1 0.5 and Value2 0.95.
                    batterieInv.EfficiencyCalc1.Clear();
                    foreach (InvBiDirectEfficiencyPoints point in invBidirectional.InvBiDirectEfficiencyPoints) {
                        batterieInv.EfficiencyCalc1.Add(new TupelViewModel<double, double> {
                            Value1 = (double)point.EtaX,
                            Value2 = (double)point.EtaY
                        });
                    }

                    // Registers the entity under its ID so that LoadBatterieInvEditViewInfo can
                    // find it in the project data.
                    Save.AddDbEntryToSaveXmlList(iproduct.ID, iproduct as Products_PVInvBidirectional);
                }
            }
            return batterieInvDB2Calc;
        }

        /// <summary>
        /// Shows the bidirectional inverter selection and returns a one-element list holding the
        /// presenter's selection, whether or not the dialog ended with OK; ok tells the caller
        /// which case it was.
        /// </summary>
        public List<IProduct> LoadInvBatterieView2(bool readOnly, List<Guid> selectedProductIDs, ref bool ok, Func<IProduct, bool> enhancedConstraints) {
            string key = typeof(Products_PVInvBidirectional).Name;

            InitDictionary(key);

            //Repository
            ProductRepository3<Products_PVInvBidirectional> productRepository = ProductRepositoryFactory.GetRepositoryForProductType<Products_PVInvBidirectional>();
            productRepository.Context = IoCFactory.Resolve<PVDB3Context>();
            productRepository.EnhancedConstraints = enhancedConstraints;

            //Presenter

            DBProductPresenterConfiguration productViewConfiguration = new DBProductPresenterConfiguration();

            InitPresenterConfiguration(key, productViewConfiguration);

            productViewConfiguration.IConstraintManager = GetConstraintManager();

            InitPresenterConfiguration(key, productViewConfiguration);

            productViewConfiguration.IdbViewLoader = this;

            // Inverters used by any cluster of the project cannot be deleted in the dialog.
            productViewConfiguration.NotToDeleteProductList = new List<Guid>();
            foreach (ClusterModel cluster in ModelClass.Instance.Clusterkonfiguration.Clusters) {
                productViewConfiguration.NotToDeleteProductList.Add(cluster.BattWechselrichter.Parameter.ID);
            }

            productViewConfiguration.ProductTypeId = DBProductTypeInfo.PVInvBidirectionalID;

            productViewConfiguration.IProductRepository = productRepository;

            if (selectedProductIDs.Count > 0) {
                productViewConfiguration.SelectedProduct = selectedProductIDs.First();
            }

            ProductSelectionPresenter dbPresenter = new ProductSelectionPresenter(productViewConfiguration);
            //Date laden, setzt ok

            LoadDataAndDisplayView(dbPresenter, ref ok, enhancedConstraints != null);

            List<IProduct> iproducts = new List<IProduct>();

            iproducts.Add(dbPresenter.GetSelectedProduct());

            // Settings are saved regardless of the dialog result.
            UpdateDictionary(key, productViewConfiguration);

            return iproducts;
        }

        /// <summary>
        /// Grid-connected inverter edit dialog: the same control nesting and presenter pattern as
        /// the other edit views. The service is disposed after the dialog closes and the
        /// DialogResult is returned as an int.
        /// </summary>
        public int LoadInvGridEditView(bool readOnly, System.Guid selectedProductID) {
            //Service
            using (var invGridConService = new InverterGridConService()) {

                //UserControl generell Info
                UserControlDBGrundDaten userControlDBGrundDaten = new UserControlDBGrundDaten();

                //Produkttypen UserControl
                UserControlInverterGridConEdit userControlInverterGridConEdit = new UserControlInverterGridConEdit();
                userControlInverterGridConEdit.AddAllgemeineDatenUC(userControlDBGrundDaten);

                //product edit Form
                FormProductEdit productEditForm = new FormProductEdit();
                productEditForm.OnShowHelp = InitConfigControllerHelp(HelpIDs.WRkennwerte);
                productEditForm.AddProductUserControl(userControlInverterGridConEdit);

                //Presenter
                DBInverterGridConEditPresenter dbInvGridConEditPresenter = new DBInverterGridConEditPresenter(productEditForm
                                                                                                              , userControlInverterGridConEdit
                                                                                                              , userControlDBGrundDaten
                                                                                                              , invGridConService
                                                                                                              , this
                                                                                                              , selectedProductID
                                                                                                              , readOnly);
                dbInvGridConEditPresenter.Intialize();

                // the form is opened as modal dialog
                return (int)productEditForm.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the given grid inverter entity read-only. Unlike the battery and generator info
        /// views, it takes the entity directly instead of parsing saved XML, and it returns the
        /// DialogResult as an int.
        /// </summary>
        public int LoadInvGridEditViewInfo(Products_PVInvGridConn invGridConn) {
            //Service
            using (InverterGridConService invGridConService = new InverterGridConService()) {
                // The project copy set on the service is what the presenter displays.
                invGridConService.InvGridConnFromProjectFile = invGridConn;

                //UserControl generell Info
                UserControlDBGrundDaten userControlDBGrundDaten = new UserControlDBGrundDaten();

                //Produkttypen UserControl
                UserControlInverterGridConEdit userControlInverterGridConEdit = new UserControlInverterGridConEdit();
                userControlInverterGridConEdit.AddAllgemeineDatenUC(userControlDBGrundDaten);

                //product edit Form
                FormProductEdit productEditForm = new FormProductEdit();
                productEditForm.OnShowHelp = InitConfigControllerHelp(HelpIDs.WRkennwerte);
                productEditForm.AddProductUserControl(userControlInverterGridConEdit);

                //Presenter
                DBInverterGridConEditPresenter dbInvGridConEditPresenter = new DBInverterGridConEditPresenter(productEditForm
                                                                                                              , userControlInverterGridConEdit
                                                                                                              , userControlDBGrundDaten
                                                                                                              , invGridConService
                                                                                                              , this
                                                                                                              , invGridConn.ID
                                                                                                              , true);
                dbInvGridConEditPresenter.Intialize();

                // the form is opened as modal dialog
                return (int)productEditForm.ShowDialog();
            }
        }

        /// <summary>
        /// PV module edit dialog. The general data goes in as a tab through AddGrundDatenTab, while
        /// the other product types embed it through AddAllgemeineDatenUC. Returns the DialogResult
        /// as an int.
        /// </summary>
        public int LoadPVModuleEditView(bool readOnly, System.Guid selectedProductID) {
            //Service
            using (PvModuleService pvModuleService = new PvModuleService()) {

                //UserControl generell Info
                UserControlDBGrundDaten userControlDBGrundDaten = new UserControlDBGrundDaten();

                //Produkttypen UserControl
                UserControlPVModuleEdit userControlPVModuleEdit = new UserControlPVModuleEdit();
                userControlPVModuleEdit.AddGrundDatenTab(userControlDBGrundDaten);

                //product edit Form
                FormProductEdit productEditForm = new FormProductEdit();
                productEditForm.OnShowHelp = InitConfigControllerHelp(HelpIDs.Modulkennwerte);
                productEditForm.AddProductUserControl(userControlPVModuleEdit);

                //Presenter
                DbPvModuleEditPresenter dbPvModuleEditPresenter = new DbPvModuleEditPresenter(productEditForm
                                                                                              , userControlPVModuleEdit
                                                                                              , userControlDBGrundDaten
                                                                                              , pvModuleService
                                                                                              , this
                                                                                              , selectedProductID
                                                                                              , readOnly);
                dbPvModuleEditPresenter.Intialize();

                // the form is opened as modal dialog
                return (int)productEditForm.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the given PV module entity read-only; the dialog result is discarded.
        /// </summary>
        public void LoadPVModuleEditViewInfo(Products_PVModule pvModule) {
            using (PvModuleService pvModuleService = new PvModuleService()) {
                pvModuleService.PVModuleFromProjectFile = pvModule;

                //UserControl generell Info
                UserControlDBGrundDaten userControlDBGrundDaten = new UserControlDBGrundDaten();

                //Produkttypen UserControl
                UserControlPVModuleEdit userControlPVModuleEdit = new UserControlPVModuleEdit();
                userControlPVModuleEdit.AddGrundDatenTab(userControlDBGrundDaten);

                //product edit Form
                FormProductEdit productEditForm = new FormProductEdit();
                productEditForm.OnShowHelp = InitConfigControllerHelp(HelpIDs.Modulkennwerte);
                productEditForm.AddProductUserControl(userControlPVModuleEdit);

                //Presenter
                DbPvModuleEditPresenter dbPvModuleEditPresenter = new DbPvModuleEditPresenter(productEditForm
                                                                                              , userControlPVModuleEdit
                                                                                              , userControlDBGrundDaten
                                                                                              , pvModuleService
                                                                                              , this
                                                                                              , pvModule.ID
                                                                                              , true); // readOnly = TRUE

                dbPvModuleEditPresenter.Intialize();

                // the form is opened as modal dialog
                productEditForm.ShowDialog();
            }
        }

        /// <summary>
        /// Production tariff counterpart of LoadDemandTariffView. It uses the key
        /// "productionTariff" and sets IsDemandTarif to false. On OK it returns the chosen tariff
        /// mapped to a ProductionTariffModel; on Cancel it returns null.
        /// </summary>
        public ProductionTariffModel LoadProductionTarifView(bool readOnly, System.Guid selectedTariffID, bool withProductSelection) {
            Cursor.Current = Cursors.WaitCursor;

            FormListableItem view = new FormListableItem();
            view.OnShowHelp = InitConfigControllerHelp(HelpIDs.ProductDlg);

            DbListableItemPresenterConfiguration configuration = new DbListableItemPresenterConfiguration();

            // The form caption comes from the resource string for production tariffs.
            configuration.FormCaption = Res.RS_Einspeisetarife;

            string key = "productionTariff";

            InitDictionary(key);

            InitDictionary(key, configuration);

            // Tariffs used by the current project are passed as not deletable.
            configuration.NotDeleteableList = ModelClass.Instance.UsedTariffs();

            ITariffService tariffService = IoCFactory.Resolve<ITariffService>();
            tariffService.TranslatedCountries  = new CountriesPresenter().GetTranslatedCountries().ToDictionary(x => x.ID, x => x.Name);
                
            // false limits the shared tariff service to production tariffs.
            tariffService.IsDemandTarif = false;
            IDbItemSelctionService selectionService = tariffService as IDbItemSelctionService;
            DbListableItemPresenter<ProductionTariffViewModel> presenter = new DbListableItemPresenter<ProductionTariffViewModel>(view, this, selectionService, configuration, selectedTariffID);
            presenter.Initialize();
            view.WithProductSelection = withProductSelection;

            if (view.ShowDialog() == DialogResult.OK) {
                // aktuelle Konfigurationsparameter werden in der Config-Datei gespeichert
                UpdateDsDictionary(key, configuration);

                // update and add
                var tariff = tariffService.GetTariffById(presenter.SelectedItemId);
                // Registers the chosen tariff for the project file only if the service finds it.
                if (tariff != null) {
                    Save.AddDbTariffToSaveXmlList(presenter.SelectedItemId,tariff);
                }

                ProductionTariffViewModel viewModel = selectionService.GetViewModelById(presenter.SelectedItemId) as ProductionTariffViewModel;
                // Resets the static configuration and installs the view-model-to-model map used by
                // the return statement.
                Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<ProductionTariffViewModel, ProductionTariffModel>());
                return Mapper.Map<ProductionTariffViewModel, ProductionTariffModel>(viewModel);
            } else {
                return null;
            }
        }

        /// <summary>
        /// Shows a production tariff from the project read-only. The model is mapped into a view
        /// model, IsReadOnly is forced on and EditProductionTarif opens the form. A null mapping
        /// result shows nothing.
        /// </summary>
        public void LoadProductionTariffEditViewInfo(ProductionTariffModel productionTariffModel) {
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<ProductionTariffModel, ProductionTariffViewModel>());
            ProductionTariffViewModel viewModel = Mapper.Map<ProductionTariffModel, ProductionTariffViewModel>(productionTariffModel);

            if (viewModel == null) {
                return;
            }

            viewModel.IsReadOnly = true;

            EditProductionTarif(viewModel);
        }


        /// <summary>
        /// Checks which model for the TariffEdit is needed and edit the Model
        /// </summary>
        /// <param name="viewModel">Production or Tariff Model</param>
        /// <returns>Dialog Result from Editing</returns>

        public int EditDbItem(object viewModel) {
            // Any object that is neither tariff view model returns 1 without showing a dialog; 1
            // is the same number a DialogResult.OK gives.
            int result = 1;

            if (viewModel is DbDemandTarifEditViewModel) {
                result = EditDemandTarif((DbDemandTarifEditViewModel)viewModel);
            } else if (viewModel is ProductionTariffViewModel) {
                result = EditProductionTarif((ProductionTariffViewModel)viewModel);
            } else {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Shows the demand tariff form modally and returns its DialogResult as an int. The
        /// presenter is built with the view model, the view, this loader, the view model's
        /// read-only flag and the translated countries, and it is not called again here.
        /// </summary>
        public int EditDemandTarif(DbDemandTarifEditViewModel demandTariffViewModel) {
            FormDemandTariff demandTariffView = new FormDemandTariff();

            demandTariffView.OnShowHelp = InitConfigControllerHelp(HelpIDs.BezugsTarifBearbeiten);

            CountriesPresenter cPresenter = new CountriesPresenter();

            DbDemandTariffEditPresenter demandTariffPresenter = new DbDemandTariffEditPresenter(demandTariffViewModel, demandTariffView, this, demandTariffViewModel.IsReadOnly, cPresenter.GetTranslatedCountries());

            int dlgResult = (int)demandTariffView.ShowDialog();

            return dlgResult;
        }
        /// <summary>
        /// Shows the list edit form modally for the given view model. The presenter is initialized
        /// first so the form opens filled. global:: selects the DBListEditPresenter type in the
        /// global namespace.
        /// </summary>
        public void EditListsElements(DbListEditViewModel dbListEditViewModel) {
            FormDbListEdit view = new FormDbListEdit();
            global::DBListEditPresenter dbLFEditPresenter = new global::DBListEditPresenter(view, dbListEditViewModel);
            dbLFEditPresenter.Initialize();
            view.ShowDialog();
        }

        /// <summary>
        /// The export presenter and view refer to each other: the view gets the presenter through
        /// its constructor, and the presenter gets the view through a property before the dialog is
        /// shown.
        /// </summary>
        public void ExportDB() {
            DBExportPresenter dbExportPresenter = new DBExportPresenter();
            DbExportView dbExportView = new DbExportView(dbExportPresenter);
            dbExportPresenter.IDBExportView = dbExportView;
            dbExportView.ShowDialog();
        }

        /// <summary>
        /// Configures the import presenter with the features manager, a version checker set to the
        /// program's database version, this loader, a new constraint manager, the user directory
        /// and a progress form. InitializeDialog runs only after SetView, so the presenter already
        /// has its view when it prepares the dialog.
        /// </summary>
        public void ImportDB() {
            QuareTix.Common.FormUpdateProgress progressView = InitializeEditingView();

            DbVersionChecker checker = new DbVersionChecker();

            checker.Version = ProgramInfo.DbVersion;

            ImportPresenter dbImportPresenter = new ImportPresenter();

            dbImportPresenter.SetFeaturesManager(FeaturesManager);
            dbImportPresenter.SetVersionChecker(checker);
            dbImportPresenter.SetViewLoader(this);
            dbImportPresenter.SetConstraintManager(GetConstraintManager());
            dbImportPresenter.DefaultDir = ConfigInfo.UserDir;
            dbImportPresenter.SetUpdateProgress(progressView);

            DBImportView dbImportView = new DBImportView(dbImportPresenter);

            dbImportPresenter.SetView(dbImportView);

            dbImportPresenter.InitializeDialog();

            dbImportView.ShowDialog();
        }

        public void ConvertDb31To35() {
            // Once the ini records that earlier database files were imported, the conversion is
            // skipped.
            if (IniObj.Instance.FormerDbFilesImported) {
                return;
            }
            List<string> messageList = new List<string>();
            messageList.Add(Res.RS_Produktbeschreibung);
            messageList.Add("Kompass");

            // Hands both user database paths to the conversion presenter, with null as the third
            // argument, and runs ConvertDataSets synchronously.
            DbConvert31To35Presenter conversion = new DbConvert31To35Presenter(ConfigInfo.DbUserPath, ConfigInfo.DbUserPath31, null);
            conversion.ConvertDataSets();
        }

        /// <summary>
        /// Checks the update server for a newer program or database (at start only when the ini
        /// asks for the daily check) and carries out the update the user accepts; messages are
        /// shown in a message box.
        /// </summary>
        public void UpdateProgramAndDB(bool isStartUp) {
            // Messages raised by the update presenter are joined with line breaks and shown in one
            // message box whose caption is the program's name, version and release.
            UpdatePresenter updatePresenter = new UpdatePresenter((s, e) => MessageBox.Show(string.Join("\n", e.Messages), ProgramInfo.ProgrammNameVersionRelease),
                                                                  EntitiesAdapter.Instance(), GetConstraintManager(), FeaturesManager, isStartUp);
            updatePresenter.ProgramName = ProgramInfo.ProductName;
            updatePresenter.DBVersion = ProgramInfo.DbVersion;
            // TempDir gets a directory separator appended, so the presenter receives the temporary
            // directory with a trailing separator.
            updatePresenter.TempDir = ConfigInfo.TempDir + System.IO.Path.DirectorySeparatorChar;
            // Each call creates its own progress form through InitializeEditingView.
            updatePresenter.iDBUpdateProgress = InitializeEditingView();
            updatePresenter.UpdateReleaseAndDB();
        }

        /// <summary>
        /// Opens the company edit dialog with the given company preselected. OK returns the
        /// presenter's selected company ID; any other result returns the ID that was passed in. The
        /// presenter accesses the companies through a grid-inverter repository on the IoC-resolved
        /// context.
        /// </summary>
        public Guid LoadCompanyEditView(bool readOnly, Guid SelectedCompanyID) {
            Guid actualCompanyID = SelectedCompanyID;
            ProductRepository3<Products_PVInvGridConn> productRepository = ProductRepositoryFactory.GetRepositoryForProductType<Products_PVInvGridConn>();
            productRepository.Context = IoCFactory.Resolve<PVDB3Context>();

            DBCompanyEditPresenter dbCompanyEditPresenter = new DBCompanyEditPresenter(productRepository);
            FormCompanyEdit companyEditView = new FormCompanyEdit(dbCompanyEditPresenter);

            dbCompanyEditPresenter.IDBCompanyEditView = companyEditView;

            dbCompanyEditPresenter.Initialize();

            // The preselection is set after Initialize.
            dbCompanyEditPresenter.SelectedCompanyID = actualCompanyID;

            if (companyEditView.ShowDialog() == DialogResult.OK) {
                actualCompanyID = dbCompanyEditPresenter.SelectedCompanyID;
            }
            return actualCompanyID;
        }

        /// <summary>
        /// Grid inverter selection. selectedProductIDs must hold at least one ID, since First is
        /// called on it. On OK the efficiency points and MPP data are loaded if they are not loaded
        /// yet, and the product is registered with Save. The one-element list with the selection is
        /// returned either way.
        /// </summary>
        public List<IProduct> LoadInvGridView(bool readOnly, List<Guid> selectedProductIDs, ref bool ok, Func<IProduct, bool> enhancedConstraints) {
            string key = typeof(Products_PVInvGridConn).Name;

            InitDictionary(key);

            //Repository
            ProductRepository3<Products_PVInvGridConn> productRepository = ProductRepositoryFactory.GetRepositoryForProductType<Products_PVInvGridConn>();
            productRepository.Context = IoCFactory.Resolve<PVDB3Context>();
            productRepository.EnhancedConstraints = enhancedConstraints;

            //Presenter

            DBProductPresenterConfiguration productViewConfiguration = new DBProductPresenterConfiguration();

            productViewConfiguration.IConstraintManager = GetConstraintManager();

            InitPresenterConfiguration(key, productViewConfiguration);

            productViewConfiguration.IdbViewLoader = this;

            // The IDs of inverters the project uses are passed as the not-to-delete list.
            productViewConfiguration.NotToDeleteProductList = ModelClass.Instance.InverterData.UsedInverterIDs;

            productViewConfiguration.SelectedProduct = selectedProductIDs.First();

            productViewConfiguration.ProductTypeId = DBProductTypeInfo.InvGridConID;
            productViewConfiguration.IProductRepository = productRepository;

            ProductSelectionPresenter dbPresenter = new ProductSelectionPresenter(productViewConfiguration);

            //Date laden, setzt ok

            LoadDataAndDisplayView(dbPresenter, ref ok, enhancedConstraints != null);

            List<IProduct> iproducts = new List<IProduct>();

            iproducts.Add(dbPresenter.GetSelectedProduct());

            // Settings are saved regardless of the dialog result.
            UpdateDictionary(key, productViewConfiguration);

            if (ok) {
                // The related collections are loaded before the product is registered with Save,
                // so that they are available when the product is stored for the project.
                if (!(dbPresenter.GetSelectedProduct() as Products_PVInvGridConn).InvEfficiencyPoints.IsLoaded) {
                    (dbPresenter.GetSelectedProduct() as Products_PVInvGridConn).InvEfficiencyPoints.Load();
                }
                if (!(dbPresenter.GetSelectedProduct() as Products_PVInvGridConn).InvMPP.IsLoaded) {
                    (dbPresenter.GetSelectedProduct() as Products_PVInvGridConn).InvMPP.Load();
                }
                Save.AddDbEntryToSaveXmlList(dbPresenter.GetSelectedProduct().ID, dbPresenter.GetSelectedProduct());
            }

            return iproducts;
        }

        /// <summary>
        /// PV module selection. withProductSelection is passed to the dialog as given rather than
        /// derived from a filter, and no extra constraints are set on the repository. The selected
        /// entity is returned even after Cancel, and only an OK registers it with Save.
        /// </summary>
        public IProduct LoadPVModuleView(bool readOnly, Guid selectedProductID, ref bool ok, bool withProductSelection) {
            PVDB3Context context = IoCFactory.Resolve<PVDB3Context>();

            string key = typeof(Products_PVModule).Name;

            InitDictionary(key);
            //lade alle Module, deren ID's in der ClusterListe noch verwendet werden.

            List<Guid> notToDeleteProductList = new List<Guid>();
            // Every module ID the project uses is copied into the list of modules that cannot be
            // deleted.
            foreach (var modulId in ModelClass.Instance.PVModule.ModulIDliste) {
                notToDeleteProductList.Add((modulId));
            }
            //Repository
            ProductRepository3<Products_PVModule> productRepository = ProductRepositoryFactory.GetRepositoryForProductType<Products_PVModule>();
            productRepository.Context = context;

            //Presenter

            DBProductPresenterConfiguration productViewConfiguration = new DBProductPresenterConfiguration();

            InitPresenterConfiguration(key, productViewConfiguration);

            productViewConfiguration.IConstraintManager = GetConstraintManager();

            productViewConfiguration.IProductRepository = productRepository;

            productViewConfiguration.IdbViewLoader = this;

            productViewConfiguration.NotToDeleteProductList = notToDeleteProductList;

            productViewConfiguration.ProductTypeId = DBProductTypeInfo.PV_ModuleID;

            productViewConfiguration.SelectedProduct = selectedProductID;

            ProductSelectionPresenter dbPresenter = new ProductSelectionPresenter(productViewConfiguration);
            // The preselection goes both into the configuration and directly onto the presenter.
            dbPresenter.SelectedProductID = selectedProductID;

            //Date laden, setzt ok

            LoadDataAndDisplayView(dbPresenter, ref ok, withProductSelection);

            // Settings are saved regardless of the dialog result.
            UpdateDictionary(key, productViewConfiguration);

            if (ok) {
                Save.AddDbEntryToSaveXmlList(dbPresenter.GetSelectedProduct().ID, dbPresenter.GetSelectedProduct());
            }

            return dbPresenter.GetSelectedProduct();
        }

        /// <summary>
        /// Sends an edit request to the edit view for the product type ID and returns that dialog's
        /// result. An unknown type returns 0, the same number as DialogResult.None, without showing
        /// anything.
        /// </summary>
        public int LoadProductEditView(Guid ProductTypeId, Guid productID, bool readOnly, bool isNewProduct) {
            if (ProductTypeId.Equals(DBProductTypeInfo.PV_ModuleID)) {
                return LoadPVModuleEditView(readOnly, productID);
            }
            if (ProductTypeId.Equals(DBProductTypeInfo.InvGridConID)) {
                return LoadInvGridEditView(readOnly, productID);
            }
            if (ProductTypeId.Equals(DBProductTypeInfo.PVInvBidirectionalID)) {
                return LoadBatterieInvEditView(readOnly, productID);
            }
            if (ProductTypeId.Equals(DBProductTypeInfo.PVBatterieID)) {
                return LoadBatterieEditView(readOnly, productID);
            }
            if (ProductTypeId.Equals(DBProductTypeInfo.GeneratorID)) {
                return LoadGeneratorEditView(readOnly, productID);
            }
            return 0;
        }

        /// <summary>
        /// The class has no fields, so there is nothing to release.
        /// </summary>
        public void Dispose() {
        }

        #endregion

        #region "internal methods"


        /// <summary>
        /// Builds a new KsModel for the PV domain on every call; GetConstraintManager reads the
        /// registration state from it.
        /// </summary>
        private static QuareTix.Common.KsModel GetKsModel() {
            QuareTix.Common.KsModel ksModel = new QuareTix.Common.KsModel(ProgramInfo.DomainPv);
            return ksModel;
        }

        /// <summary>
        /// Creates a new progress form for the import and update presenters, with five step labels,
        /// the number 4 and the PV colour scheme for the striped table and the selection.
        /// </summary>
        private QuareTix.Common.FormUpdateProgress InitializeEditingView() {
            List<string> messageList = new List<string>();
            messageList.Add(Res.RS_Produkttyp);
            messageList.Add(Res.RS_Unternehmen);
            messageList.Add(Res.RS_Produktbeschreibung);
            messageList.Add("Anhn-Punkte");
            messageList.Add("Nicht-Lin");

            QuareTix.Common.FormUpdateProgress progressView = new QuareTix.Common.FormUpdateProgress(messageList
                                                                    , 4
                                                                    , ColorsPV.StripedTableAndBackgroundStatusPanel
                                                                    , ColorsPV.Selection);

            return progressView;
        }

        /// <summary>
        /// Returns a help delegate that ignores its argument and, on each call, creates a new
        /// ConfigController to open the topic captured in helpId.
        /// </summary>
        private Alsavex_ShowHelp InitConfigControllerHelp(String helpId) {
            Alsavex_ShowHelp showHelp = (z => new ConfigController().ShowHelp(helpId));
            return showHelp;
        }

        /// <summary>
        /// Shared display step of every product selection. It shows a FormProduct for the presenter
        /// modally and sets ok to true only when the dialog returns OK. The presenter's Initialize
        /// runs in the form's Shown handler, so the data loads after the window is visible.
        /// </summary>
        private void LoadDataAndDisplayView(IProductPresenter iProductPresenter, ref bool ok, bool withProductSelection) {
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            Boolean result;

            // The form receives its own constraint manager and is disposed by the using block once
            // the dialog has closed.
            using (FormProduct view = new FormProduct(iProductPresenter, GetConstraintManager())) {
                EventHandler onShownHandler = delegate (Object x, EventArgs y) {
                    // The try/finally puts the default cursor back even if Initialize throws.
                    try {
                        Cursor.Current = Cursors.WaitCursor;
                        Stopwatch stopWatch1 = new Stopwatch();
                        stopWatch1.Start();
                        iProductPresenter.Initialize();
                        stopWatch1.Stop();
                        long initTime = stopWatch1.ElapsedMilliseconds;
                    } finally {
                        Cursor.Current = Cursors.Default;
                    }
                };

                view.Shown += onShownHandler;
                view.OnShowHelp = InitConfigControllerHelp(HelpIDs.ProductDlg);
                // The presenter must know its view before ShowDialog, because Initialize in the
                // Shown handler fills that view.
                iProductPresenter.IProductView = view;
                stopWatch.Stop();
                long dbTime = stopWatch.ElapsedMilliseconds;

                view.WithProductSelection = withProductSelection;
                // Every result other than OK, including closing the window, counts as not OK.
                if (view.ShowDialog() == DialogResult.OK) {
                    result = true;
                } else {
                    result = false;
                }
            }

            // ok is written only after the form is disposed; if showing the dialog throws, ok
            // keeps the caller's value.
            ok = result;
        }

        #region "GUI-specific dictionary functions"

        /// <summary>
        /// Writes the tariff list settings back to IniObj: visible columns, "only user-defined" and
        /// "with not available". The CRC flag is not touched. InitDictionary(key) must have created
        /// the entries first.
        /// </summary>
        private void UpdateDsDictionary(string key, DbListableItemPresenterConfiguration configura) {
            IniObj.Instance.ChoosedDbCharacteristic[key] = configura.VisibleColumns;
            IniObj.Instance.TransientFeatureDict[key][PVDBViewLoader.lblOnlyUserDef] = configura.OnlyUserDefinedDataSets;
            IniObj.Instance.TransientFeatureDict[key][PVDBViewLoader.lblNotAvail] = configura.WithNotAvailableDataSets;
        }

        /// <summary>
        /// Writes the product dialog settings back to IniObj under the table key: the CRC, "only
        /// user-defined" and "with not available" flags, and the visible columns. Those entries
        /// must already exist, which InitDictionary(key) ensures.
        /// </summary>
        private void UpdateDictionary(string key, DBProductPresenterConfiguration configura) {
            IniObj.Instance.TransientFeatureDict[key][PVDBViewLoader.lblCRC] = configura.CrcSelected;
            IniObj.Instance.TransientFeatureDict[key][PVDBViewLoader.lblOnlyUserDef] = configura.UserDefinedSelected;
            IniObj.Instance.TransientFeatureDict[key][PVDBViewLoader.lblNotAvail] = configura.WithNotAvailableSelected;
            IniObj.Instance.ChoosedDbCharacteristic[key] = configura.VisibleColumnList;
        }



        /// <summary>
        /// Reads the tariff list settings for key into the configuration; this is the counterpart
        /// of UpdateDsDictionary and needs InitDictionary(key) to have run first.
        /// </summary>
        private void InitDictionary(string key, DbListableItemPresenterConfiguration configura) {
            configura.VisibleColumns = IniObj.Instance.ChoosedDbCharacteristic[key];
            configura.OnlyUserDefinedDataSets = IniObj.Instance.TransientFeatureDict[key][PVDBViewLoader.lblOnlyUserDef];
            configura.WithNotAvailableDataSets = IniObj.Instance.TransientFeatureDict[key][PVDBViewLoader.lblNotAvail];
        }

        /// <summary>
        /// Initializes the set of condivguration that has to be rememberd.
        /// If the database table type is not already present within the dictionary, creates a new one.
        /// </summary>
        /// <param name="key"></param>
        private void InitDictionary(string key) {
            // The new dictionary is created on every call but stored only for a key that has no
            // entry yet. For example, the first battery dialog adds "Products_PVBattery" with all
            // three flags set to false.
            Dictionary<string, bool> tempDict = new Dictionary<string, bool>();
            if (!IniObj.Instance.TransientFeatureDict.ContainsKey(key)) {
                tempDict.Add(PVDBViewLoader.lblOnlyUserDef, false);
                tempDict.Add(PVDBViewLoader.lblNotAvail, false);
                tempDict.Add(PVDBViewLoader.lblCRC, false);
                IniObj.Instance.TransientFeatureDict.Add(key, tempDict);
            }

            // Existing entries are left as they are, so the choices saved by an earlier dialog are
            // kept; a new key starts with an empty column list.
            if (!IniObj.Instance.ChoosedDbCharacteristic.ContainsKey(key)) {
                IniObj.Instance.ChoosedDbCharacteristic.Add(key, new List<Guid>());
            }
        }

        /// <summary>
        /// Copies the three remembered flags and the visible column list for key into the product
        /// configuration; it is the reading counterpart of UpdateDictionary and needs
        /// InitDictionary(key) first.
        /// </summary>
        private void InitPresenterConfiguration(string key, DBPresenterConfiguration productViewConfiguration) {
            productViewConfiguration.CrcSelected = IniObj.Instance.TransientFeatureDict[key][PVDBViewLoader.lblCRC];
            productViewConfiguration.VisibleColumnList = IniObj.Instance.ChoosedDbCharacteristic[key];
            productViewConfiguration.UserDefinedSelected = IniObj.Instance.TransientFeatureDict[key][PVDBViewLoader.lblOnlyUserDef];
            productViewConfiguration.WithNotAvailableSelected = IniObj.Instance.TransientFeatureDict[key][PVDBViewLoader.lblNotAvail];
        }



        #endregion
        #endregion
    }
}
