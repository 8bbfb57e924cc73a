using System;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.MainPages;
using QuareTix.Source.Forms;
using QuareTix.Tests.MainProgram.Economy;
using Xunit;
using UltraNumericEditor = Infragistics.Win.UltraWinEditors.UltraNumericEditor;

namespace QuareTix.Tests.Program.Pages
{
    /// <summary>
    /// The two small simulation runs behind the PV field and wiring pages, on the new-project
    /// template (module "Standardmodul 250 W poly", 30° tilt, the shipped Berlin weather file).
    /// </summary>
    [Collection("008 economy, report, settings")]
    public class PvFieldRunsTests
    {
        private readonly ProgramSession _session;

        public PvFieldRunsTests(ProgramSession session)
        {
            _session = session;
        }

        /// <summary>The weather file's horizontal irradiation of the year in kWh/m² (Σ G · 1 h).</summary>
        private static double HorizontalIrradiation()
        {
            string file = ModelClass.Instance.ProjectData.GetMeteoFile;
            return new WbvFileReader().GetFileContent(file).Content.TimeSteps.Sum(s => s.G) / 1000;
        }

        /// <summary>
        /// The PV field page's "coverage" link (PvFieldPresenter.ModulAnzahlAusVerbrauchForm): the user
        /// enters 4000 kWh a year and 50 % coverage; the single-module run gives one module's yield E and
        /// the count is round(4000 · 0.5 / E). By hand: H ≈ 1000 kWh/m² on the horizontal; a 30° plane
        /// facing south at 52° N gets at least H (a north-facing one less) and at most 1.35 · H;
        /// the 0.25 kW module turns that into energy with a performance ratio of 0.70 (the run's fixed
        /// 6 % cable loss, heat, low light, reflection) to 0.94 (cable loss only). So
        /// E ∈ [0.25 · H · 0.70, 0.25 · 1.35 · H · 0.94] ≈ [175, 317] kWh and the count lies in
        /// [round(2000 / 317), round(2000 / 175)] = [6, 11].
        /// </summary>
        [Fact]
        public void ModuleCountFromConsumptionAndCoverage()
        {
            Load.LoadNewProjectTemplate();
            ModelClass.Instance.InverterData.Verschaltungen.Clear();
            ModuleArea area = ModelClass.Instance.PVModule.ModulfeldSelected;
            Assert.Equal(0.25, area.Modul.NennleistungInKw(), 6);
            double h = HorizontalIrradiation();
            Assert.InRange(h, 990, 1010);
            var page = new ucPvField("ucPvField", new StatusCounter(), _session.Features);
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            page.LoadPage(ModelClass.Instance);

            using (new DialogAnswerer(f =>
            {
                if (!(f is ModulAnzahlAusVerbrauchForm)) return false;
                DialogAnswerer.Find<UltraNumericEditor>(f, "ultraNumericEditorConsumption").Value = 4000.0; // consumption
                DialogAnswerer.Find<UltraNumericEditor>(f, "ultraNumericEditorRatio").Value = 50.0; // coverage
                DialogAnswerer.Find<ComboBox>(f, "comboBoxPeriod").SelectedIndex = 0;
                DialogAnswerer.Find<Button>(f, "buttonOk").PerformClick();
                return true;
            }))
            {
                new PvFieldPresenter(page, _session.Features).ModulAnzahlAusVerbrauchForm();
            }

            Assert.Equal(4000, area.OwnConsumtion.Value, 6);
            Assert.InRange(area.Modulanzahl.Value,
                (int)Math.Round(2000 / (0.25 * 1.35 * h * 0.94)), (int)Math.Round(2000 / (0.25 * h * 0.70)));
            host.Close();
        }

        /// <summary>
        /// Switching on the automatic sizing factor (VerschaltungsGrenzen.IstDimFaktorBerechnen, the
        /// wiring limits dialog's check box) runs the irradiance run per module area and derives the
        /// factors from the power-weighted irradiation in kWh/m². By hand, as above, the 30° plane gets
        /// [1.0, 1.35] · H ≈ [1000, 1350] kWh/m² (the run rounds to whole kWh/m²). CalculateDimFaktor's
        /// polynomial, rounded to two places, falls over that range from 1.25 (1000) to 1.07 (1350); the
        /// relative minimum, the absolute maximum and minimum are the relative maximum − 0.4, + 0.2, − 0.6.
        /// </summary>
        [Fact]
        public void SizingFactorFromThePlaneIrradiation()
        {
            Load.LoadNewProjectTemplate();
            double h = HorizontalIrradiation();
            ModuleArea area = ModelClass.Instance.PVModule.ModulfeldSelected;
            var limits = ModelClass.Instance.InverterData.Verschaltungsgrenzen;

            double irradiation = new SimulationFrameworkController().SimulateRadiation(area.ModulfeldId);
            limits.IstDimFaktorBerechnen = true;

            Assert.InRange(irradiation, Math.Floor(h), Math.Ceiling(1.35 * h));
            Assert.InRange(limits.RelMaxDimFaktor.Value, 1.07, 1.25);
            Assert.Equal(limits.RelMaxDimFaktor.Value - 0.4, limits.RelMinDimFaktor.Value, 6);
            Assert.Equal(limits.RelMaxDimFaktor.Value + 0.2, limits.AbsMaxDimFaktor.Value, 6);
            Assert.Equal(limits.RelMaxDimFaktor.Value - 0.6, limits.AbsMinDimFaktor.Value, 6);
        }
    }
}
