/*
 * Each test copies the product database, finds a product's ID by name and gets its service, either
 * resolved through IoCFactory or constructed directly. It loads the editor view model and checks
 * that validation finds nothing. It then breaks one value, expects exactly one error key, and
 * restores that value. Finally it changes other fields, saves, and reads the product back through
 * a second context opened on the same file. That second context reads what reached the file, not
 * what the service's context still holds. The shared "IoCFactory" collection makes xunit run these
 * tests one after another, never in parallel.
 */
using System;
using System.Linq;
using QuareTix.Contracts.Model;
using QuareTix.Contracts.Services;
using QuareTix.Infrastructure;
using QuareTix.PVSOL.Model;
using QuareTix.PVSOL.Services;
using QuareTix.Tests.DB;
using QuareTix.ViewModels;
using Xunit;

namespace QuareTix.Tests.BL
{
    /// <summary>
    /// The product services on a copy of the shipped database, joined as the program joins them:
    /// IoCFactory with the file's path, the services resolved from it (or created, where the program
    /// creates them) on the container's context. Each loads a product for its editor, reports a
    /// mistake its check looks for, saves a change and the change is found in the file afterwards.
    /// </summary>
    [Collection("IoCFactory")]
    public class ProductServicesTests
    {
        /// <summary>
        /// Finds the single product of type T with exactly this name. Single runs on the
        /// materialised list and throws when the name matches no product or more than one, so a
        /// missing or duplicated product fails here and not in a later assertion.
        /// </summary>
        private static Guid IdOf<T>(ProductDatabase db, string name) where T : Product
        {
            return db.Context.Products.OfType<T>().Where(p => p.Name == name).Select(p => p.ID).ToList().Single();
        }

        [Fact]
        public void Pv_module_service_loads_checks_and_saves_a_module()
        {
            using (var db = new ProductDatabase())
            {
                Guid id = IdOf<Products_PVModule>(db, "Sunmodule SW 250 poly");
                // The cast throws at once if the container maps IPvModuleService to another class.
                var service = (PvModuleService)IoCFactory.Resolve<IPvModuleService>();

                DbPvModuleViewModel module = service.GetPvModuleViewModelForId(id);
                // The basic data (name and similar fields) is a separate view model, loaded and
                // saved separately from the module's technical values.
                DBBasicDataViewModel basicData = service.GetDBBasicDataViewModel(id);

                Assert.Equal("Sunmodule SW 250 poly", basicData.Name);
                Assert.Equal(1.676675, module.BruttoFlaeche, 4);             // 1001 mm × 1675 mm
                Assert.Equal(85, module.EpsilonEmisson.Value, 6);            // 0.85 shown in per cent
                // Fill factor = MPP voltage × MPP current / (open-circuit voltage × short-circuit
                // current) in per cent. Here 31.1 × 8.05 = 250.355 and 37.8 × 8.28 = 312.984,
                // which gives about 79.99 %.
                Assert.Equal(31.1 * 8.05 / (37.8 * 8.28) * 100, module.FillFactorStc, 3);
                Assert.Empty(service.ValidatePvModuleViewModel(module));

                // An MPP voltage above the open-circuit voltage gives a fill factor above 1.
                module.MPP_Voltage = 40;
                // With 40 V: 40 × 8.05 = 322 and 322 / 312.984 ≈ 1.029. The returned dictionary is
                // keyed by property name and holds only this one entry.
                Assert.Equal(new[] { "FillFactorStc" }, service.ValidatePvModuleViewModel(module).Keys);

                // 31.5 × 8.05 / 312.984 ≈ 81.0 %, so the model is valid again before it is saved.
                module.MPP_Voltage = 31.5;
                basicData.Name = "Sunmodule SW 250 poly (eigen)";
                // Both save calls only put the view models into the service's context.
                // SaveAllChangesInContext is what writes them to the file the second context
                // reads.
                service.SaveDbBasicDataViewModel(basicData);
                service.SaveViewModel(module);
                service.SaveAllChangesInContext();

                using (PVDB3Context file = ProductDatabase.Open(db.FilePath))
                {
                    var stored = file.Products.OfType<Products_PVModule>().Where(p => p.ID == id).ToList().Single();
                    Assert.Equal("Sunmodule SW 250 poly (eigen)", stored.Name);
                    Assert.Equal(31.5, stored.MPP_Voltage.Value, 6);
                    // The editor showed 85, yet the file keeps the fraction 0.85, so saving
                    // converts per cent back.
                    Assert.Equal(0.85, stored.EpsilonEmisson.Value, 6);
                }
            }
        }

        [Fact]
        public void Pv_module_service_gives_a_module_without_a_width_no_efficiency()
        {
            using (var db = new ProductDatabase())
            {
                Guid id = IdOf<Products_PVModule>(db, "Sunmodule SW 250 poly");
                var service = (PvModuleService)IoCFactory.Resolve<IPvModuleService>();
                DbPvModuleViewModel module = service.GetPvModuleViewModelForId(id);

                // 31.1 V × 8.05 A = 250.355 W on 1001 mm × 1675 mm = 1.676675 m²: 149.3 W/m² of 1000 W/m², 14.93 %.
                Assert.Equal(14.93, module.ModuleEfficiency.Value, 2);

                module.Width = 0;
                // The test calls CalculateEfficency itself after changing Width and only then
                // reads the efficiency.
                service.CalculateEfficency(module);

                // With no width there is no area to divide by, and the efficiency is set to
                // exactly 0.
                Assert.Equal(0.0, module.ModuleEfficiency.Value);
            }
        }

        [Fact]
        public void Inverter_service_loads_checks_and_saves_an_inverter_with_its_mpp_trackers()
        {
            using (var db = new ProductDatabase())
            {
                Guid id = IdOf<Products_PVInvGridConn>(db, "Sunny Tripower 10000TL");
                // Used through its interface; every call below is on IInverterGridConService.
                IInverterGridConService service = IoCFactory.Resolve<IInverterGridConService>();

                DbInverterGridConViewModel inverter = service.GetInverterGridConViewModel(id);

                Assert.Equal(2, inverter.NumberOfMppTracker);
                Assert.Equal(6, inverter.EfficiencyPoints.Count);
                Assert.Equal(4, inverter.MppGridCaptions.Count);
                Assert.Empty(service.ValidateInverterGridConViewModel(inverter));

                // The maximum DC power below the rated DC power.
                double maxDcPower = inverter.MaxDC_Power;
                // One below the rated DC power is the smallest step the check must catch, and only
                // MaxDC_Power is reported.
                inverter.MaxDC_Power = inverter.DC_PowerRating - 1;
                Assert.Equal(new[] { "MaxDC_Power" }, service.ValidateInverterGridConViewModel(inverter).Keys);

                // The original maximum is restored so the inverter saved below passes validation.
                inverter.MaxDC_Power = maxDcPower;
                inverter.StandbyConsumption = 300;                           // W in the editor
                inverter.NumberOfMppTracker = 3;
                // NumberOfMppTracker alone changes nothing; SetNumberOfMPPTRacker brings the
                // tracker list to the new count before saving.
                service.SetNumberOfMPPTRacker(inverter);
                service.SaveViewModel(inverter);
                service.SaveAllChangesInContext();

                using (PVDB3Context file = ProductDatabase.Open(db.FilePath))
                {
                    var stored = file.Products.OfType<Products_PVInvGridConn>().Where(p => p.ID == id).ToList().Single();
                    // The trackers and efficiency points are related rows and are loaded
                    // explicitly on the new context before they are read.
                    stored.InvMPP.Load();
                    stored.InvEfficiencyPoints.Load();
                    Assert.Equal(0.3, stored.StandbyConsumption.Value, 6);     // kW in the file
                    // Positions stay zero-based and without gaps after the count rises from 2 to
                    // 3.
                    Assert.Equal(new[] { 0, 1, 2 }, stored.InvMPP.Select(m => m.Postion.Value).OrderBy(p => p));
                    Assert.Equal(6, stored.InvEfficiencyPoints.Count);
                    // Efficiencies are stored as fractions, never as per cent.
                    Assert.All(stored.InvEfficiencyPoints, p => Assert.InRange(p.EtaY.Value, 0, 1));
                }
            }
        }

        [Fact]
        public void Inverter_service_saves_trackers_made_equal_to_the_first()
        {
            using (var db = new ProductDatabase())
            {
                Guid id = IdOf<Products_PVInvGridConn>(db, "Sunny Tripower 10000TL");
                IInverterGridConService service = IoCFactory.Resolve<IInverterGridConService>();
                DbInverterGridConViewModel inverter = service.GetInverterGridConViewModel(id);

                // Only the first tracker is changed; the second keeps its loaded maximum until
                // equalising.
                inverter.MppTracker[0].U_MPP_Max = 750;
                service.EqualizeAllMppTrackerValues(inverter);
                service.SaveViewModel(inverter);
                service.SaveAllChangesInContext();

                using (PVDB3Context file = ProductDatabase.Open(db.FilePath))
                {
                    var stored = file.Products.OfType<Products_PVInvGridConn>().Where(p => p.ID == id).ToList().Single();
                    stored.InvMPP.Load();
                    // Equalising copies values but leaves the number of trackers at two.
                    Assert.Equal(new[] { 0, 1 }, stored.InvMPP.Select(m => m.Postion.Value).OrderBy(p => p));
                    Assert.All(stored.InvMPP, m => Assert.Equal(750, m.U_MPP_Max.Value, 6));
                }
            }
        }

        [Fact]
        public void Battery_service_loads_checks_and_saves_a_battery()
        {
            using (var db = new ProductDatabase())
            {
                Guid id = IdOf<Products_PVBattery>(db, "Standardbatterie 2 V 500 Ah");
                // Created directly on the container's context, as the program does, not resolved
                // from IoCFactory.
                var service = new BatterieService();

                DBBatterieViewModel battery = service.GetBatterieViewModel(id);

                Assert.Equal(90, battery.ChargeEfficiency, 6);               // 0.9 shown in per cent
                Assert.NotEmpty(battery.CapactiyCurrent);
                // The curve drawn in the editor is computed from the stored capacity-current
                // points and always has 100 points, however many are stored.
                Assert.Equal(100, battery.CapactiyCurrentSpline.Count);
                Assert.Empty(service.ValidateBatterieViewModel(battery));

                // A capacity of 0 Ah.
                double capacity = battery.CapactiyCurrent[0].Value2;
                // Value2 holds the capacity of a point; 0 Ah is reported under "Capacity", not
                // under the point.
                battery.CapactiyCurrent[0].Value2 = 0;
                Assert.Equal(new[] { "Capacity" }, service.ValidateBatterieViewModel(battery).Keys);

                battery.CapactiyCurrent[0].Value2 = capacity;
                // 85 per cent in the editor, expected as 0.85 in the file.
                battery.ChargeEfficiency = 85;
                service.SaveViewModel(battery);
                service.SaveAllChangesInContext();

                using (PVDB3Context file = ProductDatabase.Open(db.FilePath))
                {
                    var stored = file.Products.OfType<Products_PVBattery>().Where(p => p.ID == id).ToList().Single();
                    stored.BatterieCapacityCurrentPoints.Load();
                    Assert.Equal(0.85, stored.ChargeEfficiency.Value, 6);
                    // Saving neither drops nor adds capacity points: the file holds as many as the
                    // editor list.
                    Assert.Equal(battery.CapactiyCurrent.Count, stored.BatterieCapacityCurrentPoints.Count);
                }
            }
        }

        [Fact]
        public void Battery_inverter_service_loads_an_inverter_for_its_editor_and_the_simulation()
        {
            using (var db = new ProductDatabase())
            {
                Guid id = IdOf<Products_PVInvBidirectional>(db, "Sunny Island 4.4M");
                var service = new BatterieInvService();

                DBBatterieInvViewModel inverter = service.GetBatterieInvViewModel(id);
                // The object for the simulation is built from the same stored product as the
                // editor's view model.
                BatterieInvDb2Calc calc = service.GetBatterieInvForCalculation(id);

                Assert.Equal("Sunny Island 4.4M", service.GetDBBasicDataViewModel(id).Name);
                Assert.NotEmpty(inverter.EfficiencyPoints);
                Assert.Equal(95, inverter.EfficiencyPointsSpline.Count);     // 5 … 99 %
                Assert.Equal(inverter.EfficiencyPoints.Count, calc.EfficiencyCalc1.Count);
                Assert.Equal(inverter.EfficiencyPoints[0].Value2 / 100, calc.EfficiencyCalc1[0].Value2, 9);   // per cent in the editor
                // An ID that is not in the database gives null rather than an exception.
                Assert.Null(service.GetBatterieInvForCalculation(Guid.NewGuid()));
            }
        }

        [Fact]
        public void Generator_service_loads_checks_and_saves_a_generator()
        {
            using (var db = new ProductDatabase())
            {
                Guid id = IdOf<Products_Generator>(db, "Panda 8000i PMS");
                var service = new GeneratorService();

                DBGeneratorViewModel generator = service.GetGeneratorViewModel(id);

                // Four stored points and the origin put in front of them.
                Assert.Equal(5, generator.GeneratorFuelConsumptionValues.Count);
                // The origin comes first, with Value1 = 0.
                Assert.Equal(0, generator.GeneratorFuelConsumptionValues[0].Value1);
                // The drawn fuel-consumption curve is computed from the points and has 100
                // entries.
                Assert.Equal(100, generator.GeneratorFuelConsumptionsSpline.Count);
                Assert.Equal(new[] { "Diesel" }, generator.AvailableFuels.Values);
                // The generator check has nothing to find.
                Assert.Empty(service.ValidateGeneratorViewModel(generator));

                generator.AC_RatedPower = 6000;
                service.SaveViewModel(generator);
                service.SaveAllChangesInContext();

                using (PVDB3Context file = ProductDatabase.Open(db.FilePath))
                {
                    var stored = file.Products.OfType<Products_Generator>().Where(p => p.ID == id).ToList().Single();
                    stored.GeneratorFuelConsumptions.Load();
                    Assert.Equal(6000, stored.AC_RatedPower.Value, 6);
                    // The file now holds five points, as many as the editor list including the
                    // origin.
                    Assert.Equal(5, stored.GeneratorFuelConsumptions.Count);
                }
            }
        }

        [Fact]
        public void Tariff_service_lists_checks_and_saves_a_demand_tariff()
        {
            using (var db = new ProductDatabase())
            {
                var service = (TariffService)IoCFactory.Resolve<ITariffService>();
                // The service gets a name for every country ID of the copy before it lists
                // anything.
                service.TranslatedCountries = db.Context.CountrySet.ToList().ToDictionary(c => c.ID, c => c.Name);
                // Switches the service to demand tariffs, which is why GetAll's items can be cast
                // to DbDemandTarifEditViewModel.
                service.IsDemandTarif = true;

                // Single fails if the copy has demand tariffs in more than one country.
                Guid germany = service.GetListableItemDict().Keys.Single();     // the countries with tariffs
                var tariff = (DbDemandTarifEditViewModel)service.GetAll(germany, false, false, false).Single();
                // The validator works on the view model alone and is independent of the service.
                var validator = new DemandTariffValidator();

                Assert.Equal("Berlin Haushalt", tariff.Name);
                Assert.Equal("Berlin", tariff.City);
                Assert.True(validator.Validate(tariff).IsValid);

                // A tariff without a city.
                tariff.City = null;
                // Only City is reported, so the rest of the loaded tariff still passes.
                Assert.Equal(new[] { "City" }, validator.Validate(tariff).Errors.Select(e => e.PropertyName));

                tariff.City = "Potsdam";
                tariff.EnergyTariff = 0.31;
                // Unlike the product services, SaveViewModel alone writes the tariff: no
                // SaveAllChangesInContext follows, yet the file shows the change.
                service.SaveViewModel(tariff);

                using (PVDB3Context file = ProductDatabase.Open(db.FilePath))
                {
                    var stored = file.Tariffs.Where(t => t.ID == tariff.ID).ToList().Single();
                    stored.TariffConcepts.Load();
                    // The energy tariff is the concept whose stored integer equals
                    // DemandTariffConcept.EnergyTariff, and it holds a single range value.
                    var energy = stored.TariffConcepts.Single(c => c.Concept == (int)DemandTariffConcept.EnergyTariff);
                    energy.TariffRangeValues.Load();
                    Assert.Equal("Potsdam", stored.City);
                    Assert.Equal(0.31, energy.TariffRangeValues.Single().Value.Value, 6);
                }
            }
        }
    }
}
