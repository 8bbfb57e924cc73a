using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using QuareTix.Contracts;
using QuareTix.Contracts.Infrastructure;
using QuareTix.Contracts.Model;
using QuareTix.DB;
using QuareTix.DB.PV;
using QuareTix.DB.PV3;
using QuareTix.Infrastructure;
using QuareTix.PVexpress.Forms;
using QuareTix.PVSOL.Configuration;
using QuareTix.PVSOL.Forms;
using QuareTix.PVSOL.Services;
using QuareTix.Source.Forms;
using QuareTix.Tests.MainProgram.Economy;
using QuareTix.ViewModels;

namespace QuareTix.Tests.MainProgram.Database
{
    /// <summary>
    /// The product browser as PVDBViewLoader sets it up: the type's repository on the program's context,
    /// the edition's constraints (constraints.xml) and FormProduct, shown so that the grid binds its rows.
    /// </summary>
    internal sealed class ProductBrowser : IDisposable
    {
        internal ProductBrowser(Type productType, IDBViewLoader loader, bool registered, Guid selected)
        {
            var repository = (IProductRepository)typeof(ProductRepositoryFactory).GetMethod("GetRepositoryForProductType")
                .MakeGenericMethod(productType).Invoke(null, null);
            repository.GetType().GetProperty("Context").SetValue(repository, IoCFactory.Resolve<PVDB3Context>());
            IConstraintManager constraints = new ConstraintSerializer().Load(ConfigInfo.GetConfigXml(ConfigInfo.ConstraintsPath));
            constraints.IsRegistered = registered;
            var configuration = new DBProductPresenterConfiguration
            {
                IConstraintManager = constraints,
                IdbViewLoader = loader,
                NotToDeleteProductList = new List<Guid>(),
                ProductTypeId = ProductTypeInfo.ProductTypeIDForType(productType),
                IProductRepository = repository,
                SelectedProduct = selected
            };
            // ProductSelectionPresenter is internal to the program.
            Presenter = (IProductPresenter)Activator.CreateInstance(
                typeof(PVDBViewLoader).Assembly.GetType("ProductSelection.ProductSelectionPresenter"), configuration);
            View = new FormProduct(Presenter, constraints);
            Presenter.IProductView = View;
            View.Shown += (s, e) => Presenter.Initialize();
            View.Show();
            Application.DoEvents();
        }

        internal IProductPresenter Presenter { get; }

        internal FormProduct View { get; }

        /// <summary>The product the browser hands back on OK (ProductSelectionPresenter.GetSelectedProduct).</summary>
        internal IProduct Selected => (IProduct)Presenter.GetType().GetMethod("GetSelectedProduct").Invoke(Presenter, null);

        /// <summary>The names in the product grid, in its order.</summary>
        internal List<string> Names =>
            ((DataTable)DialogAnswerer.Find<UltraGrid>(View, "m_ugProducts").DataSource).Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToList();

        public void Dispose()
        {
            View.Close();
            View.Dispose();
        }
    }

    /// <summary>
    /// The basic-data page: the program's UserControlDBGrundDaten binds its editors under hidden names
    /// (Strings.GetString2(165414), 165432, …), so this page only holds the view model the test edits.
    /// </summary>
    internal sealed class BasicDataPage : UserControl, IDbEditView<DBBasicDataViewModel>
    {
        public DBBasicDataViewModel ViewModel { get; set; }

        public void Initialize()
        {
        }
    }

    /// <summary>
    /// The product editor as PVDBViewLoader.LoadProductEditView opens it (FormProductEdit with the type's
    /// page and presenter); the test's edit goes to the view models and the editor's OK is pressed.
    /// </summary>
    internal sealed class EditingLoader : IDBViewLoader
    {
        private readonly Action<DBBasicDataViewModel, object> edit;

        internal EditingLoader(Action<DBBasicDataViewModel, object> edit)
        {
            this.edit = edit;
        }

        /// <summary>The editor of the last call, after its OK.</summary>
        internal FormProductEdit Editor { get; private set; }

        internal int Calls { get; private set; }

        /// <summary>How the editor of the last call was closed.</summary>
        internal DialogResult Result { get; private set; }

        public int LoadProductEditView(Guid ProductTypeId, Guid productID, bool readOnly, bool isNewProduct)
        {
            Calls++;
            var basic = new BasicDataPage();
            Editor = new FormProductEdit();
            Func<object> productViewModel;
            DBProductEditPresenter presenter;
            if (ProductTypeId == DBProductTypeInfo.PV_ModuleID)
            {
                var page = new UserControlPVModuleEdit();
                Editor.AddProductUserControl(page);
                presenter = new DbPvModuleEditPresenter(Editor, page, basic, new PvModuleService(), this, productID, readOnly);
                productViewModel = () => page.ViewModel;
            }
            else if (ProductTypeId == DBProductTypeInfo.InvGridConID)
            {
                var page = new UserControlInverterGridConEdit();
                page.AddAllgemeineDatenUC(basic);
                Editor.AddProductUserControl(page);
                presenter = new DBInverterGridConEditPresenter(Editor, page, basic, new InverterGridConService(), this, productID, readOnly);
                productViewModel = () => page.ViewModel;
            }
            else if (ProductTypeId == DBProductTypeInfo.PVBatterieID)
            {
                var page = new UserControlBatterieEdit();
                page.AddAllgemeineDatenUC(basic);
                Editor.AddProductUserControl(page);
                presenter = new DBBatterieEditPresenter(Editor, page, basic, new BatterieService(), this, productID, readOnly);
                productViewModel = () => page.ViewModel;
            }
            else if (ProductTypeId == DBProductTypeInfo.PVInvBidirectionalID)
            {
                var page = new UserControlBatterieInv();
                page.AddAllgemeineDatenUC(basic);
                Editor.AddProductUserControl(page);
                // BatteryInverterEditPresenter is internal to the program.
                presenter = (DBProductEditPresenter)Activator.CreateInstance(
                    typeof(PVDBViewLoader).Assembly.GetType("BatteryInverterEditor.BatteryInverterEditPresenter"),
                    Editor, page, basic, new BatterieInvService(), this, productID, readOnly);
                productViewModel = () => page.ViewModel;
            }
            else
            {
                var page = new UserControlGeneratorEdit();
                page.AddAllgemeineDatenUC(basic);
                Editor.AddProductUserControl(page);
                presenter = new DBGeneratorEditPresenter(Editor, page, basic, new GeneratorService(), this, productID, readOnly);
                productViewModel = () => page.ViewModel;
            }
            presenter.Intialize();
            // Shown modally; once open, the edit is made and OK pressed. An editor still open after
            // that (its check refused the input and said why) is left with Cancel.
            bool okPressed = false;
            Exception failure = null;
            using (new DialogAnswerer(form =>
            {
                if (form != Editor || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")) return false;
                if (!okPressed)
                {
                    okPressed = true;
                    try
                    {
                        edit(basic.ViewModel, productViewModel());
                        DialogAnswerer.Find<Button>(Editor, "okButton").PerformClick();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                        Editor.Close();
                    }
                }
                else
                {
                    DialogAnswerer.Find<Button>(Editor, "cancelButton").PerformClick();
                }
                return true;
            }))
            {
                Result = Editor.ShowDialog();
            }
            if (failure != null) throw new InvalidOperationException("the editor's OK failed", failure);
            return (int)Result;
        }

        public void ExportDB() => throw new NotSupportedException();

        public void ImportDB() => throw new NotSupportedException();

        public Guid LoadCompanyEditView(bool readOnly, Guid SelectedCompanyID) => throw new NotSupportedException();

        public List<IProduct> LoadInvGridView(bool readOnly, List<Guid> selectedProductIDs, ref bool ok, Func<IProduct, bool> enhancedConstraints) => throw new NotSupportedException();

        public IProduct LoadPVModuleView(bool readOnly, Guid selectedProductID, ref bool ok, bool withProductSelection) => throw new NotSupportedException();

        public int EditDemandTarif(DbDemandTarifEditViewModel demandTariffViewModel) => throw new NotSupportedException();

        public int EditDbItem(object viewModel) => throw new NotSupportedException();

        public void EditListsElements(DbListEditViewModel dbListEditViewModel) => throw new NotSupportedException();
    }

    /// <summary>The message boxes a job shows (Mono's MessageBoxForm), answered with OK.</summary>
    internal sealed class MessageBoxWatcher : IDisposable
    {
        private readonly DialogAnswerer answerer;

        internal MessageBoxWatcher()
        {
            answerer = new DialogAnswerer(form =>
            {
                if (DialogAnswerer.MessageText(form) == null) return false;
                Texts.Add(DialogAnswerer.MessageText(form));
                form.DialogResult = DialogResult.OK;
                return true;
            });
        }

        internal List<string> Texts { get; } = new List<string>();

        public void Dispose() => answerer.Dispose();
    }

    /// <summary>The program's start (ProgramSession); the screens share its context, so one after the other.</summary>
    [Xunit.CollectionDefinition("008 database screens")]
    public class DatabaseScreensCollection : Xunit.ICollectionFixture<ProgramSession>
    {
    }

    internal static class UserDatabase
    {
        /// <summary>A context of its own on the program's database file, as after a restart.</summary>
        internal static PVDB3Context Reopened() => new PVDB3Context(EntitiesAdapter.GetConnectionStringSdf(ConfigInfo.DbUserPath));
    }
}
