/*
 * Drives the company and tariff editors through their presenters, which work on the program's
 * database context from the ProgramSession fixture. CompanyList and ItemList are bare views: the
 * presenters write their state into them and the tests assert on it. The program's own tariff
 * dialogs open modally, and DialogAnswerer callbacks fill them in and press their buttons while
 * the command that opened them is still running. Each stored result is then read through a freshly
 * opened context (UserDatabase.Reopened), so what the test sees is what reached the database file,
 * not what the program's context still holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using QuareTix.Contracts.Model;
using QuareTix.Contracts.Services;
using QuareTix.DB;
using QuareTix.DB.PV;
using QuareTix.DB.PV3;
using QuareTix.Infrastructure;
using QuareTix.Source.Deklarationen;
using QuareTix.Tests.MainProgram.Economy;
using QuareTix.ViewModels;
using Xunit;

namespace QuareTix.Tests.MainProgram.Database
{
    /// <summary>
    /// Companies and tariffs through their presenters. The list dialogs read their rows under hidden column
    /// names (FormCompanyEdit: Strings.GetString2(222346), 222354; FormListableItem: 44938 … 44970), so the
    /// lists here are plain views; the tariff editors are the program's own dialogs.
    /// </summary>
    [Collection("008 database screens")]
    public class CompanyAndTariffTests
    {
        /// <summary>
        /// The constructor only takes the fixture so that the program is started before any test
        /// runs. The collection runs these tests one after another on the shared context.
        /// </summary>
        public CompanyAndTariffTests(ProgramSession session)
        {
        }

        /// <summary>
        /// The presenter sets these properties and calls these methods. The methods do nothing
        /// here, because the tests only inspect the properties.
        /// </summary>
        private sealed class CompanyList : IDBCompanyEditView
        {
            public string CaptionText { get; set; }

            public string CompanyName { get; set; }

            public string InternetAdress { get; set; }

            public bool IsReadOnly { get; set; }

            public DataSet SetAllCompanies { get; set; }

            public void SelectCompany(Guid companyID)
            {
            }

            public void UpdateBtnStatus()
            {
            }

            public void UpdateTreeView()
            {
            }
        }

        private sealed class ItemList : IDbEditView<ListableItemViewModel>
        {
            public ListableItemViewModel ViewModel { get; set; }

            public void Initialize()
            {
            }

            /// <summary>
            /// Reads the Name column of the view model's current table. A tariff that has been
            /// saved therefore only shows up here once the presenter has refreshed the list.
            /// </summary>
            public List<string> Names => ViewModel.ItemsTable.Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToList();
        }

        /// <summary>The tariff list of PVDBViewLoader.LoadDemandTariffView/LoadProductionTarifView, with the loader's editors.</summary>
        private static (DbListableItemPresenter<T> presenter, ItemList list) TariffList<T>(bool demand, Guid selected) where T : class, IDbItem
        {
            ITariffService tariffService = IoCFactory.Resolve<ITariffService>();
            // Country names are keyed by country ID. ToDictionary throws if two countries share an
            // ID.
            tariffService.TranslatedCountries = new CountriesPresenter().GetTranslatedCountries().ToDictionary(x => x.ID, x => x.Name);
            // This flag decides whether the service serves demand tariffs (true) or production
            // tariffs (false). It has to be set before the presenter is built on top of the
            // service.
            tariffService.IsDemandTarif = demand;
            var configuration = new DbListableItemPresenterConfiguration { NotDeleteableList = new List<Guid>() };
            var list = new ItemList();
            // The same service object is passed in as the item selection service. An empty
            // NotDeleteableList means that no ID is protected by the configuration itself.
            var presenter = new DbListableItemPresenter<T>(list, new PVDBViewLoader(), (QuareTix.Contracts.DBInterfaces.IDbItemSelctionService)tariffService, configuration, selected);
            // Initialize fills list.ViewModel and selects the given item. Callers rely on
            // ViewModel not being null after this call.
            presenter.Initialize();
            return (presenter, list);
        }

        private static Tariff StoredTariff(string name)
        {
            using (var db = UserDatabase.Reopened())
            {
                // Include loads the utility company eagerly, so created.UtilityCompany can still
                // be read after the context is disposed. SingleOrDefault returns null when the
                // name is gone, which the rename checks rely on, and it throws if two tariffs
                // share the name.
                return db.Tariffs.Include("UtilityCompany").SingleOrDefault(t => t.Name == name);
            }
        }

        [Fact]
        public void A_company_is_created_and_renamed_but_not_to_an_empty_or_taken_name()
        {
            var repository = ProductRepositoryFactory.GetRepositoryForProductType<Products_PVInvGridConn>();
            // Without this assignment the repository would not share the program's context, and
            // the reopened database would not show the new company.
            repository.Context = IoCFactory.Resolve<PVDB3Context>();
            var presenter = new DBCompanyEditPresenter(repository);
            var view = new CompanyList();
            // The view has to be attached before Initialize, because Initialize writes into it.
            presenter.IDBCompanyEditView = view;
            presenter.Initialize();

            // NewCompany creates the company under the default name RS_NeuesUnternehmen, makes it
            // the selected company and leaves it editable.
            presenter.NewCompany();
            Guid created = presenter.SelectedCompanyID;
            Assert.Equal(QuareTix.Properties.Resources.RS_NeuesUnternehmen, view.CompanyName);
            Assert.False(view.IsReadOnly);

            // CanSave refuses an empty name and a name already taken ("SolarWorld AG"), and
            // accepts a new one.
            Assert.False(presenter.CanSave(string.Empty));
            Assert.False(presenter.CanSave("SolarWorld AG"));
            Assert.True(presenter.CanSave("Luxor Solar GmbH"));
            // Setting the name is enough to store it. No separate save call follows, and the
            // reopened context below confirms that the name was written.
            presenter.CompanyName = "Luxor Solar GmbH";

            using (var db = UserDatabase.Reopened())
            {
                Company company = db.CompanySet.Single(c => c.ID == created);
                Assert.Equal("Luxor Solar GmbH", company.Name);
                Assert.True(company.IsUserDefined);
            }
            // The company table is named by the RS_Unternehmen resource, and column 0 holds the
            // names.
            Assert.Contains("Luxor Solar GmbH", presenter.AllCompanies.Tables[QuareTix.Properties.Resources.RS_Unternehmen].Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void A_new_company_in_the_favourites_view_is_the_one_renamed()
        {
            var repository = ProductRepositoryFactory.GetRepositoryForProductType<Products_PVInvGridConn>();
            repository.Context = IoCFactory.Resolve<PVDB3Context>();
            var presenter = new DBCompanyEditPresenter(repository);
            var view = new CompanyList();
            presenter.IDBCompanyEditView = view;
            presenter.Initialize();
            // The favourites filter is switched on after Initialize. The test checks that the
            // company created under the filter is the one that receives the new name.
            presenter.OnlyFavorites = true;

            presenter.NewCompany();
            Guid created = presenter.SelectedCompanyID;
            presenter.CompanyName = "Favoriten Solar GmbH";

            using (var db = UserDatabase.Reopened())
            {
                Assert.Equal("Favoriten Solar GmbH", db.CompanySet.Single(c => c.ID == created).Name);
            }
        }

        /// <summary>Choosing a country selects its first tariff; a read-only one is not offered for deleting.</summary>
        [Fact]
        public void A_read_only_tariff_selected_through_the_tree_cannot_be_deleted()
        {
            var (presenter, list) = TariffList<DbDemandTarifEditViewModel>(true, QuareTix.Common.DBQuareTixDefaults.DemandTariff);
            // Copying the selected item into the category selection and then running the tree
            // command mimics a click in the tree, which selects the first tariff of that entry.
            list.ViewModel.CategorySelectedListableItem = list.ViewModel.SelectedListableItem;
            list.ViewModel.OnSelectTreeViewItem.Execute(null);

            ITariffService tariffService = IoCFactory.Resolve<ITariffService>();
            tariffService.TranslatedCountries = new CountriesPresenter().GetTranslatedCountries().ToDictionary(x => x.ID, x => x.Name);
            tariffService.IsDemandTarif = true;
            var service = (QuareTix.Contracts.DBInterfaces.IDbItemSelctionService)tariffService;
            // The service is set up again for demand tariffs in the same way as in TariffList, so
            // that it can look up the view model of the selected tariff.
            Assert.True(service.GetViewModelById(list.ViewModel.SelectedItem).IsReadOnly);
            Assert.False(list.ViewModel.DeleteItemEnabled);
        }

        /// <summary>A new demand tariff, with a utility company added in FormDbListEdit on the way, then changed.</summary>
        [Fact]
        public void A_demand_tariff_is_created_with_a_new_utility_company_and_changed()
        {
            var (presenter, list) = TariffList<DbDemandTarifEditViewModel>(true, QuareTix.Common.DBQuareTixDefaults.DemandTariff);
            bool entered = false;
            using (new DialogAnswerer(form =>
            {
                // The utility-company list editor gets one new row with the given name and is
                // closed. The tariff dialog then takes the new company.
                if (form is QuareTix.PVSOL.Forms.FormDbListEdit listEdit)
                {
                    listEdit.AddItem();
                    DialogAnswerer.Find<DataGridView>(listEdit, "itemsGrid").EditingControl.Text = "Stadtwerke Teststadt";
                    listEdit.Close();
                    return true;
                }
                // The entered flag makes sure the tariff dialog is filled only once. Without it, a
                // later tick could type into the dialog again and click its buttons a second time.
                if (!(form is QuareTix.PVSOL.Forms.FormDemandTariff tariff) || entered) return false;
                entered = true;
                DialogAnswerer.Find<UltraTextEditor>(tariff, "tbName").Text = "Test-Bezugstarif";
                DialogAnswerer.Find<ComboBox>(tariff, "cbCountry").SelectedIndex = 0;
                DialogAnswerer.Find<UltraNumericEditor>(tariff, "udEnergyRate").Value = 0.31;
                DialogAnswerer.Find<CheckBox>(tariff, "chbAvailable").Checked = true;
                // Clicked after this tick: the list editor it opens is answered by a later tick.
                tariff.BeginInvoke((Action)(() =>
                {
                    // The utility company has to be edited before Apply, so that the tariff is
                    // stored with the new company.
                    DialogAnswerer.Find<Button>(tariff, "btEditUtilityCompany").PerformClick();
                    DialogAnswerer.Find<Button>(tariff, "btApply").PerformClick();
                }));
                return true;
            }))
            {
                // NewItem only returns once the tariff dialog has closed. By then all the answers
                // above have been given.
                list.ViewModel.NewItem.Execute(null);
            }

            Tariff created = StoredTariff("Test-Bezugstarif");
            Assert.NotNull(created);
            Assert.Equal("Stadtwerke Teststadt", created.UtilityCompany.Name);
            Assert.Contains("Test-Bezugstarif", list.Names);

            list.ViewModel.SelectedItem = created.ID;
            // The flag is reset so that the second answerer fills the edit dialog exactly once.
            entered = false;
            using (new DialogAnswerer(form =>
            {
                if (!(form is QuareTix.PVSOL.Forms.FormDemandTariff tariff) || entered) return false;
                entered = true;
                DialogAnswerer.Find<UltraTextEditor>(tariff, "tbName").Text = "Test-Bezugstarif 2";
                DialogAnswerer.Find<Button>(tariff, "btApply").PerformClick();
                return true;
            }))
            {
                list.ViewModel.EditItem.Execute(null);
            }
            Assert.NotNull(StoredTariff("Test-Bezugstarif 2"));
            // A rename changes the stored tariff in place: the old name no longer exists.
            Assert.Null(StoredTariff("Test-Bezugstarif"));
        }

        /// <summary>A new production tariff needs a row of values (else the dialog stays open); then changed.</summary>
        [Fact]
        public void A_production_tariff_is_created_and_changed()
        {
            var (presenter, list) = TariffList<ProductionTariffViewModel>(false, QuareTix.Common.DBQuareTixDefaults.ProductionTariff);
            int tries = 0;
            using (new DialogAnswerer(form =>
            {
                // This answerer fills the dialog on every call. That matters because the dialog
                // refuses the first Apply and stays open.
                if (!(form is QuareTix.PVSOL.Forms.FormProductionTariff tariff)) return false;
                DialogAnswerer.Find<UltraTextEditor>(tariff, "ultraTextEditorName").Text = "Test-Einspeisetarif";
                DialogAnswerer.Find<UltraTextEditor>(tariff, "ultraTextEditorInstallationType").Text = "Dach";
                DialogAnswerer.Find<ComboBox>(tariff, "comboBoxcCountryName").SelectedIndex = 0;
                DialogAnswerer.Find<CheckBox>(tariff, "checkBoxIsAvailable").Checked = true;
                // First without any tariff row (refused), then with one.
                if (tries++ > 0) DialogAnswerer.Find<Button>(tariff, "btnAddRowFeedIn").PerformClick();
                // On the first call this press is refused because there is no tariff row. On the
                // second call a row has just been added, so the dialog accepts and closes.
                DialogAnswerer.Find<Button>(tariff, "ultraButton2").PerformClick();
                return true;
            }))
            {
                list.ViewModel.NewItem.Execute(null);
            }

            // Exactly two calls: one refused attempt and one accepted attempt.
            Assert.Equal(2, tries);
            Tariff created = StoredTariff("Test-Einspeisetarif");
            Assert.NotNull(created);
            Assert.Equal("Dach", created.InstallationType);
            Assert.Contains("Test-Einspeisetarif", list.Names);

            list.ViewModel.SelectedItem = created.ID;
            using (new DialogAnswerer(form =>
            {
                if (!(form is QuareTix.PVSOL.Forms.FormProductionTariff tariff)) return false;
                DialogAnswerer.Find<UltraTextEditor>(tariff, "ultraTextEditorInstallationType").Text = "Freifläche";
                DialogAnswerer.Find<Button>(tariff, "ultraButton2").PerformClick();
                return true;
            }))
            {
                list.ViewModel.EditItem.Execute(null);
            }
            // Only the installation type was changed, so the tariff is still found under its name.
            Assert.Equal("Freifläche", StoredTariff("Test-Einspeisetarif").InstallationType);
        }
    }
}
