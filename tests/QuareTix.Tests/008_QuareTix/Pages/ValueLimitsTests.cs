using System;
using System.Collections.Generic;
using QuareTix.Contracts.Model;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.Forms;
using QuareTix.Tests.MainProgram.Economy;
using Xunit;

namespace QuareTix.Tests.Program.Pages
{
    /// <summary>
    /// The wiring limits dialog (FormRandbedingungen) keeps the sizing factor limits within the
    /// range the value list (GuiData.gui) gives for them, as it does when it opens; the automatic
    /// wiring computes each candidate's figures and scores them within these limits.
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
    }
}
