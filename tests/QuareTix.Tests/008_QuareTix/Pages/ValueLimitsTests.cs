using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QuareTix.Common;
using QuareTix.Contracts.Model;
using QuareTix.Infrastructure;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.Tests.MainProgram.Economy;
using Xunit;

namespace QuareTix.Tests.Program.Pages
{
    /// <summary>
    /// The wiring limits dialog (FormRandbedingungen) keeps the sizing factor limits within the
    /// range the value list (GuiData.gui) gives for them, as it does when it opens; the wiring
    /// check (PruefungMPP through ValidateMPP_I_Obj) weighs each tracker against those limits, and
    /// the automatic wiring computes each candidate's figures and scores them within these limits.
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class ValueLimitsTests
    {
        public ValueLimitsTests(ProgramSession session)
        {
        }

        [Fact]
        public void WiringLimitsDialogClampsSizingFactorsToTheListedRange()
        {
            Load.LoadNewProjectTemplate();
            // Fresh limits as a new model makes them: their ids are the resource keys' ids.
            var limits = new VerschaltungsGrenzen();
            ModelClass.Instance.InverterData.Verschaltungsgrenzen = limits;
            limits.AbsMinDimFaktor.Value = 0.3;
            limits.AbsMaxDimFaktor.Value = 2.0;

            using (var form = new FormRandbedingungen())
            {
                // The listed range of the sizing factor is 0.5 .. 1.5.
                Assert.Equal(0.5, limits.AbsMinDimFaktor.Value, 6);
                Assert.Equal(1.5, limits.AbsMaxDimFaktor.Value, 6);
            }
        }

        /// <summary>An off-grid system has no curtailment: OK leaves it off though the project had it on.</summary>
        [Fact]
        public void WiringLimitsDialogKeepsCurtailmentOffOnAnOffGridSystem()
        {
            Load.LoadNewProjectTemplate();
            ModelClass.Instance.SystemData.ID = "3";
            var limits = ModelClass.Instance.InverterData.Verschaltungsgrenzen;
            limits.IstProzentualeAbregelung = true;

            using (var form = new FormRandbedingungen())
            {
                form.Show();
                typeof(FormRandbedingungen).GetMethod("btnDialogOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
            }
            Assert.False(limits.IstProzentualeAbregelung);
        }

        /// <summary>
        /// The wiring check's current and power of a tracker come from the module area that tracker
        /// feeds on: an inverter with two trackers (as a loaded project gets it, Load.LoadInverter),
        /// tracker 0 on the template's area (250 W module, Impp 8.2 A), tracker 1 with 2 strings of 9
        /// on a second area of FS-385 modules (85 W, Impp 1.82 A). The check's module simulation
        /// (open-circuit and MPP voltages for MppGrenzen) stops on a hidden port name (README), so
        /// the test leaves in its cache what it gives for the FS-385 area at the limits' conditions
        /// (the datasheet's Uoc and Umpp stand for it).
        /// </summary>
        [Fact]
        public void WiringCheckTakesEachTrackersOwnModule()
        {
            Load.LoadNewProjectTemplate();
            var model = ModelClass.Instance;
            var context = IoCFactory.Resolve<PVDB3Context>();
            var area = new ModuleArea(Guid.NewGuid(), "2") { Modul = context.Products.OfType<Products_PVModule>().Single(m => m.Name == "FS-385") };
            model.PVModule.Modulfelder.Add(area);
            WrObj wr = model.InverterData.Verschaltungen[0][0];
            wr.Inverter = new InverterWrapper(context.Products.OfType<Products_PVInvGridConn>().Single(i => i.Name == "Sunny Boy 3000TL-21"));
            wr.MppListe.Add(new MPPTracker(2, 9, area.ModulfeldId, wr.WrGuid));
            wr.AdaptMpPs();
            var limits = model.InverterData.Verschaltungsgrenzen;
            object cache = typeof(WrObj).Assembly.GetType("PvSimulation.SimulationCache").GetMethod("GetInstance").Invoke(null, null);
            foreach (var (field, value) in new (string, object)[] { ("moduleId", area.ModulfeldId), ("inverterId", area.ModulId), ("temperature", limits.TLeerU.Value), ("irradiance", limits.GLeerU.Value),
                ("voltage", limits.TMaxMPP_U.Value), ("current", limits.GMaxMPP_U.Value), ("diodeVoltage", limits.TMinMPP_U.Value), ("diodeCurrent", limits.GMinMPP_U.Value),
                ("u0", area.Modul.OpenCircuitVoltage.Value), ("umpp", area.Modul.MPP_Voltage.Value), ("umppDiode", area.Modul.MPP_Voltage.Value) })
            {
                cache.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cache, value);
            }

            var check = new ValidateMPP_I_Obj(wr, 1);
            // STC current: 2 strings * 1.82 A = 3.64 A (not 2 * 8.2 A = 16.4 A).
            Assert.Equal(3.64, check.GetOberePruefung(), 6);
            // Power: 2 * 9 = 18 modules * 0.085 kW = 1.53 kW (not 18 * 0.25 kW = 4.5 kW).
            Assert.Equal(1.53, check.GetLeistung(), 6);
        }

        /// <summary>
        /// A candidate's efficiency loss (PvSystemSummary.UpdateAutomaticTotals, as the automatic
        /// wiring runs it for each candidate) comes from the string voltage's distance to the
        /// inverter's nominal DC voltage: 2 strings of 20 template modules at 30.5 V give 610 V;
        /// against 400 V with a change of 0.005 per volt: |610 − 400| · 0.005 / 100 = 0.0105 per module.
        /// </summary>
        [Fact]
        public void AutomaticWiringLossFollowsTheDistanceFromTheNominalVoltage()
        {
            Load.LoadNewProjectTemplate();
            ModuleArea area = ModelClass.Instance.PVModule.ModulfeldSelected;
            Assert.Equal(30.5, area.Modul.SpannungImMpp(), 6);
            var inverter = new Products_PVInvGridConn { NominalVoltageDC = 400, DC_PowerRating = 10200, AC_PowerRating = 10000, ChangeOfEtaDependentOnVoltage = 0.005 };
            var wr = new WrObj { Inverter = new InverterWrapper(inverter), Haeufigkeit = 1 };
            wr.MppListe.Add(new MPPTracker(2, 20, area.ModulfeldId, wr.WrGuid));
            var system = new AutomaticPvSystem { wr };

            Type summaryType = typeof(WrObj).Assembly.GetType("PvSystemChecks.PvSystemSummary");
            object summary = Activator.CreateInstance(summaryType, system);
            summaryType.GetMethod("UpdateAutomaticTotals").Invoke(summary, new object[] { system });

            Assert.Equal(0.0105, system.Wirkungsgradverlust, 6);
        }

        /// <summary>
        /// Both scorings of the automatic wirings (PunkteObj per module area, AnlagenWrPunkteObj for
        /// system inverters) give a smaller efficiency loss more points. The loss range 0 … 0.1 has
        /// 4 · 3 = 12 steps of 0.1 / 12: a loss of 0.02 earns ⌈0.08 · 120⌉ = 10, one of 0.07
        /// ⌈0.03 · 120⌉ = 4; all else equal the first scores 6 more.
        /// </summary>
        [Fact]
        public void WiringScoresGiveASmallerEfficiencyLossMorePoints()
        {
            Load.LoadNewProjectTemplate();
            Func<List<AutomaticPvSystem>> candidates = () => new List<AutomaticPvSystem>
            {
                new AutomaticPvSystem { Wirkungsgradverlust = 0.02, GesAnzahlAutomatic = 1, AnzahlWrTypen = 1 },
                new AutomaticPvSystem { Wirkungsgradverlust = 0.07, GesAnzahlAutomatic = 1, AnzahlWrTypen = 1 },
            };

            var perArea = candidates();
            new PunkteObj(perArea).Fill();
            Assert.Equal(6, perArea[0].Punkte - perArea[1].Punkte);

            var systemInverters = candidates();
            new AnlagenWrPunkteObj(systemInverters).Fill();
            Assert.Equal(6, systemInverters[0].Punkte - systemInverters[1].Punkte);
        }

        /// <summary>
        /// The phase unbalance of a wiring (Schieflast, as the wiring dialog and the unbalance
        /// filter of the automatic wiring compute it): two single-phase inverters of 5 kW go on L1
        /// and L2; a two-phase inverter of 2 kW then puts 1 kW on two different phases, one of them
        /// L3: 6/5/1 kW, an unbalance of 5 kW (not 5/5/2 kW with both halves on L3).
        /// </summary>
        [Fact]
        public void TwoPhaseInverterLoadsTwoDifferentPhases()
        {
            Func<int, double, int, WrObj> inverter = (phases, power, count) => new WrObj
            {
                Inverter = new InverterWrapper(new Products_PVInvGridConn { NumberOfPhases = phases, AC_PowerRating = power }),
                Haeufigkeit = count
            };
            var wiring = new List<WrObj> { inverter(1, 5000, 2), inverter(2, 2000, 1) };

            Assert.Equal(5000, new Schieflast().SetDataAndCalcSchieflast(wiring), 6);
        }
    }
}
