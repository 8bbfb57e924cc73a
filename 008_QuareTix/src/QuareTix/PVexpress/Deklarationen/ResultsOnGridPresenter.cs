/*
 * Turns the results of a grid-connected PV simulation into display tables, chart data and report
 * content, with an optional economy section. The constructor builds the simulation group first.
 * When economy is enabled, it then fetches the North American results (US economy only), maps
 * everything into a flat wrapper and builds the economy group. The economy table and cash-flow
 * builders read the `_economy` field, which the constructor sets only when economy is enabled. The
 * report writer gets its own mapping, which carries the economy diagrams.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles;
using QuareTix.Common;
using QuareTix.CPR_WebService;
using QuareTix.PV.Economy;
using QuareTix.PVexpress.MainPages;
using QuareTix.PVSOL.Configuration;
using QuareTix.Properties;
using QuareTix.TelriLor;
namespace QuareTix.PVexpress.Deklarationen
{
	public class ResultsOnGridPresenter : ResultsPresenter
	{
        /// <summary>
        /// North American economy results. The constructor takes them from the model singleton; a
        /// failed refresh replaces only this field with an empty instance and leaves the singleton
        /// untouched.
        /// </summary>
        EconomyNAResultModel _economyNA;
        /// <summary>
        /// Backing field for Economy, filled once by the constructor with the mapping that carries
        /// no diagrams, and read directly by the grid builders.
        /// </summary>
        EconomyWrapper _economy;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultsOnGridPresenter(bool withEconomy)
        {
            // The simulation group is built before the economy flag is checked, so it exists in
            // both modes.
            CreateSimulationGroup();
            WithEconomy = withEconomy;
            if (!withEconomy) 
                return;
            // `_economyNA` must be assigned before `RefreshEconomyResults`, which reads and may
            // replace it.
            _economyNA = ModelClass.Instance.EconomyNAResultModel;
            if (ModelClass.Instance.SystemData.WithUSEconomy)
                RefreshEconomyResults();
            // Passing false leaves out the report diagrams; the UI copy needs only the figures.
            Economy = MappingOfEconomy(false);
            CreateEconomyGroup();
        }
        private EconomyWrapper Economy
        {
            get { return _economy; }
            set { _economy = value; }
        }
        private bool WithPVSOLEconomy
        {
            get { return ModelClass.Instance.SystemData.WithPVSOLEconomy; }
        }
        private bool WithUSEconomy
        {
            get { return ModelClass.Instance.SystemData.WithUSEconomy; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshEconomyResults()
        {
            // Only the first module field supplies the generator power, tilt and azimuth sent to
            // the service.
            var feld = ModelClass.Instance.PVModule.Modulfelder[0];
            var energyPvAc = SimulationResults.PVGeneratorenergieAC.YearlyValueSI;
            var genLeistung = feld.Generatorleistung.ToInvString();
            var neigung = feld.UsedModulneigung.ToInvString();
            // The stored orientation becomes an azimuth that depends on whether the site is in the
            // northern hemisphere.
            var ausrichtung = (feld.AusrichtungToAzimut(feld.UsedModulausrichtung, ModelClass.Instance.ProjectData.GeometricData.IsNordHalbkugel)).ToString();

            var errorView = new KsViewLoader(ProgramInfo.DomainPv);
            // Hands the loader's not-available dialog to the results model.
            this._economyNA.IsRegisterd = errorView.ShowNotAvailableDlg;
            // The serial number is placed on the static `CPR_Calls` only when the product is
            // registered.
            if (new KsModel(ProgramInfo.DomainPv).IsRegistered)
            {
                var wrapper = new KsWrapper(ProgramInfo.DomainPv);
                CPR_Calls.SNR = wrapper.GetSerialNumber();
            }

            try
            {
                // Sends the ZIP code, the power, tilt and azimuth strings, and the yearly AC
                // energy to fetch fresh tariff-based results.
                this._economyNA.RefreshData(ModelClass.Instance.EconomyNAModel,
                                            ModelClass.Instance.ProjectData.AnlagenStandort.ZIPCode.Value, genLeistung,
                                            neigung, ausrichtung, energyPvAc);
            }
            catch (WebServiceException)
            {
                // After a web service failure the user is told that no new economy results exist.
                // An empty model replaces the old results, so the later mapping fills from empty
                // data.
                MessageBox.Show(string.Format("{0}\n\n{1}", Resources.RS_InternetPruefen,
                                              Resources.RS_KeineNeuenErgebnisseWirtschaftlichkeit));
                _economyNA = new EconomyNAResultModel();
            }
            catch (NoUtilitiesException)
            {
                // Same fallback when no utilities were found for the location.
                MessageBox.Show(string.Format("{0}\n\n{1}", Resources.RS_KeineTarifeErmittelt,
                                              Resources.RS_KeineNeuenErgebnisseWirtschaftlichkeit));
                _economyNA = new EconomyNAResultModel();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ShowResults(IErgebnisView view)
        {
            // The list alternates label and value, so every entry appends exactly two strings.
            var ergebnisse = new List<string>();
            // With US economy or consumption the headline is AC generator energy. Otherwise it is
            // grid feed-in, which the consumption block adds later, so it never appears twice.
            if (ModelClass.Instance.SystemData.WithUSEconomy || ModelClass.Instance.SystemData.HasConsumption)
            {
                ergebnisse.Add(Resources.RS_PVGeneratorEnergie);
                ergebnisse.Add(SimulationResults.PVGeneratorenergieAC.ValueAndUnitInCurrentUnitSystemPerYear());
            }
            else
            {
                ergebnisse.Add(Resources.RS_JaehrlicheNetzeinspeisung);
                ergebnisse.Add(SimulationResults.Netzeinspeisung.ValueAndUnitInCurrentUnitSystemPerYear());
            }

            if (ModelClass.Instance.SystemData.HasConsumption)
            {
                ergebnisse.Add(Resources.RS_Verbrauch);
                ergebnisse.Add(SimulationResults.Verbrauch.ValueAndUnitInCurrentUnitSystemPerYear());
                ergebnisse.Add(Resources.RS_JaehrlicheNetzeinspeisung);
                ergebnisse.Add(SimulationResults.Netzeinspeisung.ValueAndUnitInCurrentUnitSystemPerYear());
                ergebnisse.Add(Resources.RS_Netzbezug);
                ergebnisse.Add(SimulationResults.Netzbezug.ValueAndUnitInCurrentUnitSystemPerYear());
            }

            ergebnisse.Add(Resources.RS_SpezJahresertrag);
            // The specific yield value is followed by the per-kWp unit text.
            ergebnisse.Add(string.Format("{0} {1}",SimulationResults.SpezJahresErtrag.ValueAndUnitInCurrentUnitSystem(),Resources.RS_kWp));
            ergebnisse.Add(Resources.RS_Anlagennutzungsgrad);
            ergebnisse.Add(SimulationResults.PR.ValueAndUnitInCurrentUnitSystem(1));

            view.Ergebnisse = ergebnisse;
            view.DiagrammResults = Ertragsdiagramm;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override List<Diagramm> CreateDiagrammeEconomy()
        {
            var diags = new List<Diagramm>();

            // One row holding one column per year of cumulative cash flow.
            var dataCashFlow = CreateGridCashFlow();
            var text = Resources.RS_BarwerteIn + " " + NumberFormatInfo.CurrentInfo.CurrencySymbol;
            var legend = Resources.RS_JahreOhneKlammern;
            var diagramm = new Diagramm(dataCashFlow, Resources.RS_KumulierterCashflow, text, legend) { IsPartOfReport = true };

            diags.Add(diagramm);

            if (WithUSEconomy)
            {
                var dataCosts = CreateDiagramCosts();

                text = Resources.RS_JaehrlicheStromkostenIn + " " + NumberFormatInfo.CurrentInfo.CurrencySymbol;
                var legends = new List<string>();
                legends.Add(Resources.RS_BeforeSolarSystem);
                legends.Add(Resources.RS_AfterSolarSystem);
                // The price escalation rate is formatted into the chart's title.
                var titleY = string.Format(Resources.RS_Stromkostenentwicklung, ModelClass.Instance.EconomyNAModel.PriceEscalation);

                // The year label is reused as the axis legend, while `legends` names the two
                // series, before and after the solar system.
                var diagCosts = new Diagramm(dataCosts, titleY, text, legend) { ChartType = ChartType.LineChart, Legende = legends, IsPartOfReport = true };
                diags.Add(diagCosts);
            }

            return diags;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DataTable CreateGridEconomy()
        {
            // Share of borrowed capital for the total generator power. The return row appears only
            // below 1: 0.6 shows it, 1.0 omits it.
            var anteil = ModelClass.Instance.EconomyModel.GetFremdkapitalAnteil(ModelClass.Instance.PVModule.GesamtGeneratorleistung);
            var data = new DataTable();
            var dataColumn = new DataColumn
            {
                DataType = typeof(string),
                ReadOnly = true
            };
            data.Columns.Add(dataColumn);
            dataColumn = new DataColumn
            {
                DataType = typeof(string),
                ReadOnly = true
            };
            data.Columns.Add(dataColumn);
            DataRow newRow = data.NewRow();

            if (anteil < 1)
            {
                // With borrowed capital the figure is labelled return on equity, otherwise plain
                // return.
                newRow[0] = _economy.HatFremdkapital ? Resources.RS_Eigenkapitalrendite : Resources.RS_Rendite;
                newRow[1] = _economy.Rentabilitaet.Wert;
                data.Rows.Add(newRow);
            }

            newRow = data.NewRow();
            // If the loan runs longer than the payback period, the minimum system life replaces
            // the payback period, in both label and value.
            newRow[0] = _economy.isKreditlaufzeitLaengerAlsAmortisationsdauer ? Resources.RS_MindestlaufzeitDerAnlage : Resources.RS_Amortisationsdauer;
            newRow[1] = _economy.isKreditlaufzeitLaengerAlsAmortisationsdauer ? _economy.Mindestlaufzeit.Wert : _economy.Amortisationsdauer.Wert;
            data.Rows.Add(newRow);
            newRow = data.NewRow();
            newRow[0] =  Resources.RS_KumulierterCashflow;
            newRow[1] = _economy.KumulierterCashFlow.Wert;
            data.Rows.Add(newRow);

            // The levelized cost row is added only when that result is marked visible.
            if(_economy.Stromgestehungskosten.Visible)
            {
                newRow = data.NewRow();
                newRow[0] = Resources.RS_Sromgestehungskosten;
                newRow[1] = _economy.Stromgestehungskosten.Wert;
                data.Rows.Add(newRow);
            }
            
            return data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ReportWriter CreateReportWriter(IntPtr anHandle)
        {
            var watch = new Stopwatch();
            watch.Start();
            
            var writer = new ReportWriter(anHandle);
            if (WithEconomy)
            {
                // The report maps the economy again with diagrams attached, so the Economy
                // property shown in the UI stays without them.
                writer.EconomyData=MappingOfEconomy(true);
            }
            writer.SimulationsBilder = CreateDiagramms(Resources.RS_Simulation);
            writer.SimulationsErgebnisse = CreateGridSimulation();

            return writer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CreateSimulationGroup()
        {
            var data = CreateGridSimulation();
            var diags = CreateDiagrammeSimulation();
            // The group is keyed by the literal "Simulation" rather than a resource string.
            var grid = new ResultsGroup("Simulation", data, diags);
            ResultsTree.Add(grid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable CreateGridSimulation()
        {
            var data = CreateGridPVSimulation();
            return data;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override EconomyWrapper MappingOfEconomy(bool forTheReport)
        {
            // If neither PVSOL nor US economy is active, an empty wrapper is returned.
            var econFlat = new EconomyWrapper();
            if (WithPVSOLEconomy)
            {
                var map = new EconomyMapping(econFlat, ModelClass.Instance.EconomyModel.EconomyResult);
                // `MapData` returns the wrapper to use, which replaces the freshly created one.
                econFlat = map.MapData();
            }
            if (WithUSEconomy)
            {
                // The US inputs and then the fetched results are written into the same wrapper, in
                // that order, after any PVSOL mapping.
                ModelClass.Instance.EconomyNAModel.FillWrapper((IEconomyWrapper)econFlat);
                _economyNA.FillWrapper((IEconomyWrapper)econFlat);
            }
            if (forTheReport)
            {
                // Each economy diagram is added to the wrapper's `Bilder` under its key.
                var diagrams = CreateDiagramms(Resources.RS_Wirtschaftlichkeit);
                foreach (var diag in diagrams)
                {
                    econFlat.Bilder.Add(diag.Key, diag.Value);
                }
            }
            return econFlat;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable CreateDiagramCosts()
        {
            var data = new DataTable();
            data.Rows.Clear();
            data.Columns.Clear();
            
            // One double column per year, named "1", "2", and so on. With 25 yearly costs the
            // columns run from "1" to "25".
            for (var i = 0; i < _economyNA.ElectricityCostsBefore.Count; i++)
            {
                data.Columns.Add((i + 1).ToString(), typeof(double));
            }
            var count = _economyNA.ElectricityCostsBefore.Count;
            var values1 = new object[count];
            var values2 = new object[count];

            // `ElectricityCostsAfter` must hold at least as many entries as
            // `ElectricityCostsBefore`, because both are indexed up to that count.
            for (var i = 0; i < count; i++)
            {
                values1[i] = _economyNA.ElectricityCostsBefore[i];
                values2[i] = _economyNA.ElectricityCostsAfter[i];        
            }
            // The before row is loaded first and the after row second, which matches the order of
            // the series legends. Passing false leaves both rows in the Added state.
            data.LoadDataRow(values1,false);
            data.LoadDataRow(values2, false);
            return data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DataTable CreateGridCashFlow()
        {
            var data = new DataTable();
            data.Rows.Clear();
            data.Columns.Clear();
            // One float column per cash-flow entry, all in a single row. With 20 payments the
            // columns run from "1" to "20" and `values[19]` holds the last one.
            var values = new object[_economy.CashFlowZahlungsfolge.Count];
            var ccc = 0;
            foreach (var cash in _economy.CashFlowZahlungsfolge)
            {
                data.Columns.Add((ccc + 1).ToString(), typeof(float));
                values[ccc] = cash;
                ccc++;
            }
            data.Rows.Add(values);
            return data;
        }
    }
}
