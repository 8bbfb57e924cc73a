/*
 * Tests merging a second product database file into the working one through
 * EntitiesAdapter.Import, and loading an inverter from project XML. Each test builds a
 * ProductDatabase, which copies the shipped file and points the IoC container and EntitiesAdapter
 * at the copy. The second file is another copy, changed through its own context and then imported.
 * Results are read through a fresh context, so entities cached in the shared context cannot hide
 * what was written. The collection attribute keeps these tests serial, because they share the
 * static IoC factory and adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV;
using QuareTix.DB.PV3;
using Xunit;

namespace QuareTix.Tests.DB
{
    [Collection("IoCFactory")]
    public class ImportTests
    {
        /// <summary>A second database file whose catalogue has a new module and a changed battery.</summary>
        private static (string path, Guid module, Guid battery) SecondFile(ProductDatabase db)
        {
            // The copy goes into the same temporary folder, so ProductDatabase.Dispose removes it
            // as well.
            string path = db.CopyOfShippedFile("second.sdf");
            using (var second = ProductDatabase.Open(path))
            {
                var company = second.NewCompany(Guid.NewGuid());
                company.Name = "Luxor Solar GmbH";
                var module = second.NewProductFromTemplate<Products_PVModule>();
                module.Name = "LX-255P";
                module.Company = company;
                module.IsUserDefined = false;
                module.UpdatedAt = DateTime.Now;
                var battery = second.Products.OfType<Products_PVBattery>().First(b => b.Name == "OPzS solar.power 1500");
                battery.Name = "OPzS solar.power 1500 (2014)";
                battery.UpdatedAt = DateTime.Now;
                second.SaveChanges();
                // Returning the IDs lets callers look up the new module and the renamed battery in
                // the merged file.
                return (path, module.ID, battery.ID);
            }
        }

        [Fact]
        public void The_new_products_of_a_second_database_file_are_merged_in()
        {
            using (var db = new ProductDatabase())
            {
                var (path, module, battery) = SecondFile(db);
                var reported = new List<string>();

                // The callback records each reported entry as its messages joined by slashes, in
                // the form category/company/product that the assertion below matches.
                bool imported = EntitiesAdapter.Instance().Import(path, true, (sender, e) => reported.Add(string.Join("/", e.Messages)),
                    new DbVersionChecker { Version = 3.5 });

                Assert.True(imported);
                Assert.Contains("PV modules/Luxor Solar GmbH/LX-255P", reported);
                var merged = ProductDatabase.Open(db.FilePath);
                Assert.Equal("Luxor Solar GmbH", merged.Products.OfType<Products_PVModule>().Include("Company").Single(p => p.ID == module).Company.Name);
                Assert.Equal("OPzS solar.power 1500 (2014)", merged.Products.OfType<Products_PVBattery>().Single(p => p.ID == battery).Name);
                // After the merge, the updated battery must still own its five capacity points.
                Assert.Equal(5, merged.BatterieCapacityCurrentPoints.Count(p => p.ProductID == battery));
                // The second file is the shipped catalogue plus one module, and the working file
                // starts as the shipped catalogue. Equal counts therefore mean the module was
                // added once and the changed battery was updated, not duplicated.
                Assert.Equal(ProductDatabase.Open(path).Products.Count(), merged.Products.Count());
            }
        }

        [Fact]
        public void A_new_state_of_a_second_database_file_is_merged_in_with_its_dates()
        {
            using (var db = new ProductDatabase())
            {
                string path = db.CopyOfShippedFile("second.sdf");
                Guid id = Guid.NewGuid();
                var createdAt = new DateTime(2012, 3, 1);
                var updatedAt = new DateTime(2014, 6, 30);
                using (var second = ProductDatabase.Open(path))
                {
                    // The state is given explicit creation and update dates, and the test checks
                    // that the import keeps them instead of stamping new ones.
                    second.States.AddObject(State.CreateState(id, second.CountrySet.First().ID, "Brandenburg", createdAt, updatedAt));
                    second.SaveChanges();
                }

                // A null message handler is passed, so the import must succeed without a callback.
                Assert.True(EntitiesAdapter.Instance().Import(path, true, null, new DbVersionChecker { Version = 3.5 }));

                var merged = ProductDatabase.Open(db.FilePath).States.Single(s => s.ID == id);
                Assert.Equal(createdAt, merged.CreatedAt);
                Assert.Equal(updatedAt, merged.UpdatedAt);
            }
        }

        [Fact]
        public void An_inverter_in_a_saved_project_is_loaded_with_its_efficiency_points()
        {
            // The inverter as Save writes it into a project (Products_PVInvGridConnToXML): each entity
            // by DataContractSerializer under its class name. Writing it here stops on the hidden
            // relationship names of InvEfficiencyPoint and InvMPP, so the elements are given as written.
            XNamespace model = "http://schemas.datacontract.org/2004/07/QuareTix.Contracts.Model";
            var saved = new XElement("PV-Inverter",
                new XElement(model + "Products_PVInvGridConn"),
                new XElement(model + "InvEfficiencyPoint", new XElement(model + "EtaX", 0.1), new XElement(model + "EtaY", 0.92)),
                new XElement(model + "InvEfficiencyPoint", new XElement(model + "EtaX", 1.0), new XElement(model + "EtaY", 0.97)));

            // Load reads a project's inverter through this call.
            Products_PVInvGridConn loaded = new DBEntitySerializer3().Products_PVInvGridConnFromXML_3_1(saved);

            // The two efficiency points come back with their EtaY values; sorting makes the
            // comparison independent of collection order.
            Assert.Equal(new double?[] { 0.92, 0.97 }, loaded.InvEfficiencyPoints.Select(p => p.EtaY).OrderBy(e => e));
        }

        [Fact]
        public void A_database_file_of_another_version_is_not_imported()
        {
            using (var db = new ProductDatabase())
            {
                var (path, module, _) = SecondFile(db);
                using (var second = ProductDatabase.Open(path))
                {
                    // Changing only the minor version is enough for a checker set to 3.5 to refuse
                    // the file.
                    second.DBVersion.Single().MinorVersion = 1;
                    second.SaveChanges();
                }

                var error = Assert.Throws<Exception>(() => EntitiesAdapter.Instance().Import(path, true, null, new DbVersionChecker { Version = 3.5 }));

                Assert.Equal("Wrong database version", error.Message);
                // The refusal happens before anything is merged, so the module from the second
                // file is absent from the working database.
                Assert.False(ProductDatabase.Open(db.FilePath).HasProduct<Products_PVModule>(module));
            }
        }
    }
}
