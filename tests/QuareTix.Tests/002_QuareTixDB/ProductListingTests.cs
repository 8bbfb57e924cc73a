/*
 * Reads the product catalogue of a fresh copy of the shipped database through the repositories,
 * all built on the ProductDatabase's shared context. The tests cover three things: listing each
 * product kind with its related entities, filtering with a ProductSpecification by type, search ID
 * or favourites, and paging by a sort key.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using QuareTix.Contracts.Infrastructure;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV;
using QuareTix.DB.PV3;
using Xunit;

namespace QuareTix.Tests.DB
{
    [Collection("IoCFactory")]
    public class ProductListingTests
    {
        [Fact]
        public void Products_of_each_kind_are_listed_with_their_company_and_details()
        {
            using (var db = new ProductDatabase())
            {
                var modules = new ProductRepository(db.Context).GetAll<Products_PVModule>().ToList();
                var inverters = new InverterGridConRepository(db.Context).GetAll<Products_PVInvGridConn>().ToList();
                var batteryInverters = new BatterieInvRepository(db.Context).GetAll().ToList();
                var batteries = new BatterieRepository(db.Context).GetAll<Products_PVBattery>().ToList();
                var generators = new GeneratorRepository(db.Context).GetAll<Products_Generator>().ToList();

                // Each check reaches into related entities such as company, cell type, MPP entries
                // and efficiency or capacity points. A product listed without these would fail
                // here.
                Assert.Contains(modules, m => m.Name == "Sunmodule SW 250 poly" && m.Company.Name == "SolarWorld AG" && m.PV_CellType.CellType == "Multi-kristallin");
                Assert.Contains(inverters, i => i.Name == "Sunny Tripower 10000TL" && i.InvMPP.Count == 2 && i.InvEfficiencyPoints.Count == 6);
                Assert.Contains(batteryInverters, i => i.Name == "Sunny Island 4.4M" && i.InvBiDirectEfficiencyPoints.Count > 0);
                Assert.Contains(batteries, b => b.Company.Name.StartsWith("HOPPECKE") && b.BatteryTypes.Name == "Blei-Säure" && b.BatterieCapacityCurrentPoints.Count == 5);
                Assert.Contains(generators, g => g.Name == "Panda 8000i PMS" && g.Fuels.Name == "Diesel" && g.GeneratorFuelConsumptions.Count == 4);
                // Requiring more than one product of each kind rules out a listing that returns
                // only a single match.
                Assert.All(new[] { modules.Count, inverters.Count, batteryInverters.Count, batteries.Count, generators.Count }, n => Assert.True(n > 1));
            }
        }

        [Fact]
        public void A_product_specification_keeps_the_products_of_its_type_and_search_id()
        {
            using (var db = new ProductDatabase())
            {
                var repository = new ProductRepository(db.Context);
                var sunnyBoy = db.Context.Products.OfType<Products_PVInvGridConn>().Single(p => p.Name == "Sunny Boy 3000TL-21");

                // Three queries are run: by type only, by type and ID, and by an ID with a type
                // that does not match. The last must give nothing, because both conditions apply
                // together.
                var inverters = repository.GetBySpec(new ProductSpecification { ProductTypeID = DBProductTypeInfo.InvGridConID }).ToList();
                var found = repository.GetBySpec(new ProductSpecification { ProductTypeID = DBProductTypeInfo.InvGridConID, SearchID = sunnyBoy.ID }).ToList();
                var wrongType = repository.GetBySpec(new ProductSpecification { ProductTypeID = DBProductTypeInfo.PV_ModuleID, SearchID = sunnyBoy.ID });

                // The type-only query must return exactly the inverters in the context, with no
                // other product type mixed in.
                Assert.Equal(db.Context.Products.OfType<Products_PVInvGridConn>().Count(), inverters.Count);
                Assert.All(inverters, p => Assert.IsType<Products_PVInvGridConn>(p));
                Assert.Equal(new[] { sunnyBoy.ID }, found.Select(p => p.ID));
                Assert.Empty(wrongType);
            }
        }

        [Fact]
        public void Only_favourites_keeps_the_favourite_modules_of_the_company()
        {
            using (var db = new ProductDatabase())
            {
                var module = db.Context.Products.OfType<Products_PVModule>().Include("Company").Single(p => p.Name == "Sunmodule SW 250 poly");
                var favorites = new Favorites();
                // Favorites.FromXML receives one company holding one product, this module.
                // OnlyFavorites with that company's ID should therefore leave just that module.
                favorites.FromXML(new XElement("AllFavorites", new XElement("Company", new XAttribute("GuidId", module.Company.ID),
                    new XElement("Product", new XAttribute("Guid", module.ID)))));

                var found = new ProductRepository(db.Context).GetBySpec(new ProductSpecification
                {
                    ProductTypeID = DBProductTypeInfo.PV_ModuleID,
                    Favorites = favorites,
                    OnlyFavorites = true,
                    CompGuid = module.Company.ID
                });

                Assert.Equal(new[] { module.ID }, found.Select(p => p.ID));
            }
        }

        [Fact]
        public void Pages_of_products_follow_the_sort_order()
        {
            using (var db = new ProductDatabase())
            {
                var repository = new ProductRepository(db.Context);
                // The expected order is by name, ordinal and ignoring case. The names are sorted
                // in memory after ToList, so the database's collation does not decide what is
                // expected.
                var all = db.Context.Products.OfType<Products_PVModule>().Select(p => p.Name).ToList().OrderBy(n => n, StringComparer.OrdinalIgnoreCase);

                // Page indexes start at 0, and true gives ascending order here. With a page size
                // of 4, pages 0 and 1 together must equal the whole sorted list, which holds only
                // while the catalogue has more than four and at most eight modules.
                var first = repository.GetPagedElements<Products_PVModule, string>(0, 4, p => p.Name, true).Select(p => p.Name).ToList();
                var second = repository.GetPagedElements<Products_PVModule, string>(1, 4, p => p.Name, true).Select(p => p.Name).ToList();

                Assert.Equal(4, first.Count);
                Assert.Equal(all, first.Concat(second));
            }
        }
    }
}
