/*
 * Saves tariffs to a copy of the shipped database and reads them back through a second context on
 * the same file. It also checks that the IoC container hands out repositories on the context
 * ProductDatabase set up. A production tariff is built by hand with one concept and two range
 * values, while a demand tariff comes from NewDemandTarif with its concepts already in place.
 */
using System;
using System.Linq;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV.Specification;
using QuareTix.DB.PV.Tarifs;
using QuareTix.Infrastructure;
using QuareTix.Interfaces.Repositories;
using Xunit;

namespace QuareTix.Tests.DB
{
    [Collection("IoCFactory")]
    public class TariffTests
    {
        /// <summary>
        /// The country ID both saving tests assign; the production tariff's read-back expects the
        /// country's name to be Germany.
        /// </summary>
        private static readonly Guid Germany = new Guid("A1ADB1F0-202A-4D09-B76B-8378D87F0005");

        [Fact]
        public void A_production_tariff_with_its_range_values_is_saved_and_read_back()
        {
            using (var db = new ProductDatabase())
            {
                var id = Guid.NewGuid();
                var tariff = db.Context.NewProductionTarif(id);
                tariff.Name = "Freiflächenanlage 2013";
                tariff.CountryID = Germany;
                var feedIn = TariffConcept.CreateTariffConcept(Guid.NewGuid(), id, 0);
                // Range values are added keyed at 0 and 1000. The read-back sorts by Key before
                // comparing, so the stored order does not matter.
                foreach (var (key, value) in new[] { (0.0, 0.1107), (1000.0, 0.1054) })
                    feedIn.TariffRangeValues.Add(new TariffRangeValue { ID = Guid.NewGuid(), Key = key, Range = 0.0, Value = value });
                tariff.TariffConcepts.Add(feedIn);
                var repository = new TarifRepository(db.Context);
                // A commit through the repository's StoreContext writes the tariff, its concept
                // and its range values. Reading them from a separate context then shows they
                // reached the file.
                repository.StoreContext.Commit();

                var readBack = new TarifRepository(ProductDatabase.Open(db.FilePath))
                    .GetBySpec(new TarifSpecification<Tariff> { ID = id }).Single();
                var ranges = readBack.TariffConcepts.Single().TariffRangeValues.OrderBy(r => r.Key).ToList();
                Assert.Equal("Freiflächenanlage 2013", readBack.Name);
                // A hand-built production tariff is expected to read back as not a demand tariff.
                Assert.Equal(false, readBack.IsDemandTariff);
                Assert.Equal("Germany", readBack.Country.Name);
                Assert.Equal(new double?[] { 0.0, 1000.0 }, ranges.Select(r => r.Key));
                Assert.Equal(new double?[] { 0.1107, 0.1054 }, ranges.Select(r => r.Value));
            }
        }

        [Fact]
        public void A_new_demand_tariff_has_one_price_for_each_concept()
        {
            using (var db = new ProductDatabase())
            {
                var id = Guid.NewGuid();
                var tariff = db.Context.NewDemandTarif(id);
                tariff.CountryID = Germany;
                // The assertions below expect NewDemandTarif to create concepts 0, 1 and 2, each
                // with a single range value. Only the price of concept 2 is set here.
                tariff.TariffConcepts.Single(c => c.Concept == 2).TariffRangeValues.Single().Value = 0.2765;
                db.Context.Commit();

                // The include path loads the concepts and their range values from the fresh
                // context in the same query.
                var readBack = ProductDatabase.Open(db.FilePath).Tariffs.Include("TariffConcepts.TariffRangeValues").Single(t => t.ID == id);
                Assert.Equal(true, readBack.IsDemandTariff);
                Assert.Equal(new[] { 0, 1, 2 }, readBack.TariffConcepts.Select(c => c.Concept).OrderBy(c => c));
                Assert.All(readBack.TariffConcepts, c => Assert.Single(c.TariffRangeValues));
                Assert.Equal(0.2765, readBack.TariffConcepts.Single(c => c.Concept == 2).TariffRangeValues.Single().Value);
            }
        }

        [Fact]
        public void The_container_hands_out_the_tariff_repositories_on_the_shared_context()
        {
            using (var db = new ProductDatabase())
            {
                var berlin = IoCFactory.Resolve<IRepository<State>>().GetFilteredElements(s => s.Name == "Berlin").Single();
                var tariffs = IoCFactory.Resolve<IRepositoryEx<Tariff>>().GetAll<Tariff>();

                // Reference equality with the State from the other repository holds only if both
                // container-made repositories work on one context; the last assertion checks that
                // this context is the ProductDatabase's.
                Assert.Contains(tariffs, t => t.State == berlin);
                Assert.Same(db.Context, IoCFactory.Resolve<IRepository<UtilityCompany>>().StoreContext);
            }
        }
    }
}
