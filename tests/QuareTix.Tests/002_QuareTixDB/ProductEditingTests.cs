/*
 * Checks that product and company edits made through one database context reach the database file.
 * Each step saves through the shared context and then reads back through a separately opened
 * context on the same file. The assertions therefore see stored values, not the objects still held
 * in memory.
 */
using System.Linq;
using QuareTix.Common;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV;
using QuareTix.DB.PV3;
using Xunit;

namespace QuareTix.Tests.DB
{
    [Collection("IoCFactory")]
    public class ProductEditingTests
    {
        /// <summary>
        /// Opens a second context on the file at path and returns the module with the given ID, or
        /// null when none matches (SingleOrDefault; more than one match throws). The list handed to
        /// the repository names PV_CellType, which the first test reads from the returned module.
        /// </summary>
        private static Products_PVModule ModuleInNewContext(string path, System.Guid id)
        {
            var context = ProductDatabase.Open(path);
            return new ProductRepository(context, new System.Collections.Generic.List<string> { "PV_CellType" })
                .GetBySpec(new PvModuleSpecification { ProductId = id }).SingleOrDefault();
        }

        [Fact]
        public void A_module_with_its_company_is_added_changed_and_deleted_and_each_step_is_in_the_file()
        {
            using (var db = new ProductDatabase())
            {
                var companies = new CompanyService(new CompanyRepository(db.Context));
                var company = companies.NewCompany();
                company.Name = "Luxor Solar GmbH";
                // The module starts from the template, so fields the test never sets come from it:
                // the read-back expects 250.0 output power and a cell type it never assigns.
                var module = db.Context.NewProductFromTemplate<Products_PVModule>();
                module.Name = "LX-255P";
                module.IsUserDefined = true;
                module.Company = company;
                // This save has to happen before the first read-back, because the second context
                // only sees what is already in the file.
                db.Context.SaveChanges();

                var added = ModuleInNewContext(db.FilePath, module.ID);
                Assert.Equal("Luxor Solar GmbH", added.Company.Name);
                Assert.Equal(250.0, added.SpecifiedOutputPower);
                Assert.Equal("Multi-kristallin", added.PV_CellType.CellType);

                module.SpecifiedOutputPower = 255.0;
                company.Name = "Luxor Solar AG";
                // Only the company is passed to ChangeCompany, yet the read-back also expects the
                // module's new power. The test therefore relies on this call saving every pending
                // change of the shared context.
                companies.ChangeCompany(company);

                var changed = ModuleInNewContext(db.FilePath, module.ID);
                Assert.Equal(255.0, changed.SpecifiedOutputPower);
                Assert.Equal("Luxor Solar AG", changed.Company.Name);

                var repository = new ProductRepository(db.Context);
                // Both removals go through repositories on db.Context, and the test expects the
                // single Commit on the StoreContext to persist both of them.
                repository.Remove(module);
                new CompanyRepository(db.Context).Remove(company);
                repository.StoreContext.Commit();

                Assert.Null(ModuleInNewContext(db.FilePath, module.ID));
                Assert.False(ProductDatabase.Open(db.FilePath).HasCompany(company.ID));
                // Deleting the user-defined module must leave the default PV module in the file.
                Assert.True(ProductDatabase.Open(db.FilePath).HasProduct<Products_PVModule>(DBQuareTixDefaults.PvModule));
            }
        }

        [Fact]
        public void A_changed_module_gives_the_name_it_was_loaded_with_as_its_original_value()
        {
            using (var db = new ProductDatabase())
            {
                var module = db.Context.Products.OfType<Products_PVModule>().First(p => p.ID == DBQuareTixDefaults.PvModule);
                string loaded = module.Name;
                module.Name = "LX-255P";

                // GetOriginalValue is internal to QuareTix.DB.
                var getOriginalValue = typeof(QuareTix.DB.EntityObjectExtensions)
                    .GetMethod("GetOriginalValue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .MakeGenericMethod(typeof(string));

                // The method is static, so it is invoked with a null target, the entity and the
                // property name. It must return the name as loaded and not "LX-255P", since
                // nothing has been saved.
                Assert.Equal(loaded, getOriginalValue.Invoke(null, new object[] { module, "Name" }));
            }
        }

        [Fact]
        public void A_company_specification_finds_the_user_defined_companies()
        {
            using (var db = new ProductDatabase())
            {
                var companies = new CompanyService(new CompanyRepository(db.Context));
                var own = companies.NewCompany();
                own.Name = "Eigene Firma";
                db.Context.SaveChanges();

                // Only the company created here is expected for true, so the database copy must
                // start without user-defined companies; for false the count must equal every
                // company in CompanySet.
                Assert.Equal(new[] { own.ID }, companies.FindCompanyBySpecification(true).Select(c => c.ID));
                Assert.Equal(db.Context.CompanySet.Count(), companies.FindCompanyBySpecification(false).Count);
            }
        }
    }
}
