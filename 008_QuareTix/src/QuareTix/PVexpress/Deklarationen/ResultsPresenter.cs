/*
 * Builds result tables and chart descriptions from the simulation results held by the global
 * ModelClass instance, and drives report generation. The base class supplies the PV simulation
 * grid and charts. Its virtual economy hooks return empty tables, chart lists and wrappers until a
 * subclass overrides them. StartReport writes roof sketches and field charts to files, runs a
 * ReportWriter, and then sends collected errors. CreateDiagramms renders the report charts of a
 * named group in ResultsTree to PNG files in the temp directory.
 */
using System.Collections.Generic;
using System.Linq;
using Infragistics.UltraChart.Shared.Styles;
using System.Data;
using QuareTix.PVSOL.Configuration;
using System;
using nint = System.IntPtr;
using QuareTix.PVexpress.Forms;
using QuareTix.PVexpress.MainPages;
using PageRegistry;
using RoofLayout;


namespace QuareTix.PVexpress.Deklarationen
{
  public class ResultsPresenter
  {
    /// <summary>
    /// Captured once in the constructor. If ModelClass later gets a new SimulationResults object,
    /// this field still points to the old one.
    /// </summary>
    protected readonly SimulationResults SimulationResults;
    private readonly List<ResultsGroup> resultsTree = new List<ResultsGroup>();
    private bool withEconomy;

    public ResultsPresenter()
    {
      // Requires ModelClass.Instance.Result to exist when the presenter is constructed.
      SimulationResults = ModelClass.Instance.Result.SimulationResults;
      ModelClass.Instance.Result.ReportConfig.ConfigureReport();
    }

    protected bool WithEconomy
    {
      get => withEconomy;
      set => withEconomy = value;
    }

    public List<ResultsGroup> ResultsTree => resultsTree;

    /// <summary>
    /// Each read refills the result tables and builds a new Diagramm. With consumption, the same
    /// legend list gets a second entry, the data switches to the combined generator-and-consumption
    /// table, and the title gains a suffix.
    /// </summary>
    protected Diagramm Ertragsdiagramm
    {
      get
      {
        SimulationResults.FillResultsTables();
        var ret = new Diagramm(SimulationResults.PvGeneratorenergieTable, Properties.Resources.RS_SolarErtrag, Properties.Resources.RS_EnergieInKWh, Properties.Resources.RS_Monat);
        var legende = new List<string> { Properties.Resources.RS_PVGeneratorEnergie };
        ret.Legende = legende;
        ret.ChartType = ChartType.LineChart;
        ret.IsPartOfReport = true;

        if (ModelClass.Instance.SystemData.HasConsumption)
        {
          legende.Add(Properties.Resources.RS_VerbraucherEnergie);
          SimulationResults.FillGeneratorUndVerbrauchsTable();
          ret.Data = SimulationResults.PvGeneratorEnergieUndVerbrauchTable;
          ret.Titel += " " + Properties.Resources.RS_MitVerbrauch;
        }
        return ret;
      }
    }


    public void ReportSettings()
    {
      var frm = new FormReportSettings();
      frm.ShowDialog();
    }

    public virtual void ShowResults(IErgebnisView view)
    { }


    /// <summary>
    /// Calls StartReport(true) directly, without first saving roof sketches or charts as
    /// StartReport does.
    /// </summary>
    public void StartPresenter(nint anHandle)
    {
      var reportWriter = CreateReportWriter(anHandle);
      reportWriter.StartReport(true);
    }

    protected virtual ReportWriter CreateReportWriter(nint anHandle)
    {
      var ret = new ReportWriter(anHandle);
      return ret;
    }

    /// <summary>
    /// Sketches and charts are saved first so their files exist when the report writer runs; errors
    /// are sent only after the report.
    /// </summary>
    public void StartReport(nint anHandle)
    {
      SaveRoofSketch();
      SaveCharts();
      var reportWriter = CreateReportWriter(anHandle);
      reportWriter.StartReport(false);
      FehlerController.Instance.SendErrors();
    }

    protected virtual List<Diagramm> CreateDiagrammeEconomy()
    {
      var ret = new List<Diagramm>();
      return ret;
    }


    /// <summary>
    /// Off-grid systems get no yield chart. The irradiation chart (horizontal and tilted legend)
    /// and the outdoor temperature chart are always added.
    /// </summary>
    protected List<Diagramm> CreateDiagrammeSimulation()
    {
      var ret = new List<Diagramm>();
      if (!ModelClass.Instance.SystemData.OffGrid)
      {
        ret.Add(Ertragsdiagramm);
      }
      var monat = Properties.Resources.RS_Monat;
      var legende = new List<string> { Properties.Resources.RS_Horizontal, Properties.Resources.RS_GeneigteFläche };
      var kWh = Properties.Resources.RS_EnergieInKWh;
      Diagramm dia = new Diagramm(SimulationResults.Einstrahlung_Table, Properties.Resources.RS_Einstrahlung, kWh, monat) { ChartType = ChartType.LineChart, Legende = legende };
      ret.Add(dia);
      // The temperature axis label takes its unit name from the current unit system.
      kWh = string.Format(Properties.Resources.RS_TemperaturInX, SimulationResults.Aussentemperatur.UnitNameInCurrentUnitSystem);
      dia = new Diagramm(SimulationResults.Aussentemperatur_Table, Properties.Resources.RS_Außentemperatur, kWh, monat) { ChartType = ChartType.LineChart };
      ret.Add(dia);
      return ret;
    }

    protected Dictionary<string, string> CreateDiagramms(string identifier)
    {
      Dictionary<string, string> ret = new Dictionary<string, string>();
      // Uses the first group whose Name matches; ElementAt(0) throws ArgumentOutOfRangeException
      // when none matches.
      ResultsGroup group = ResultsTree.Where(aG => aG.Name == identifier).ToList().ElementAt(0);
      foreach (Diagramm diag in group.Diagramme)
      {
        if (!diag.IsPartOfReport) continue;
        ucDiagrammResults dia = new ucDiagrammResults();
        string filename = ConfigInfo.TempDir + diag.Titel + ".png";
        dia.SaveChart(filename, diag);
        // Keys are file paths built from the titles, so two report diagrams with the same title
        // make Add throw ArgumentException.
        ret.Add(filename, diag.Titel);
      }
      return ret;
    }

    /// <summary>
    /// With the base hooks, this adds a group with an empty table and no charts.
    /// </summary>
    protected void CreateEconomyGroup()
    {
      System.Data.DataTable economyDatatable = CreateGridEconomy();
      List<Diagramm> economyDiaList = CreateDiagrammeEconomy();
      var resultsGroup = new ResultsGroup(Properties.Resources.RS_WJ_StatErmittlung, economyDatatable, economyDiaList);
      ResultsTree.Add(resultsGroup);
    }


    protected virtual DataTable CreateGridEconomy()
    {
      var ret = new DataTable();
      return ret;
    }

    /// <summary>
    /// Builds a two-column text grid; energies have 0 decimals and ratios 1. Grid-connected with
    /// consumption gives 14 rows: 7 system rows, a blank row, a consumer heading and 5 consumer
    /// rows. Off-grid with consumption gives 9 rows, using the regulated generator energy and
    /// regulated consumption.
    /// </summary>
    protected DataTable CreateGridPVSimulation()
    {
      // Reads the current simulation results from ModelClass rather than from the captured field.
      SimulationResults simulationResults = ModelClass.Instance.Result.SimulationResults;

      System.Data.DataTable ret = new System.Data.DataTable();
      ret.Columns.Add(Properties.Resources.RS_PVAnlage, typeof(string));
      ret.Columns.Add(" ", typeof(string));
      ret.Rows.Add(Properties.Resources.RS_PVAnlage, string.Empty);
      ret.Rows.Add(Properties.Resources.RS_PVGeneratorleistung, ModelClass.Instance.PVModule.GeneratorleistungText);
      ret.Rows.Add(Properties.Resources.RS_SpezJahresertrag, $"{simulationResults.SpezJahresErtrag.ValueAndUnitInCurrentUnitSystem(0)} {Properties.Resources.RS_kWp}");
      if (ModelClass.Instance.SystemData.HasConsumption && !ModelClass.Instance.SystemData.OffGrid)
      {
        ret.Rows.Add(Properties.Resources.RS_PVGeneratorEnergie, simulationResults.PVGeneratorenergieAC.ValueAndUnitInCurrentUnitSystemPerYear(0));
      }
      if (!ModelClass.Instance.SystemData.OffGrid)
      {
        ret.Rows.Add(Properties.Resources.RS_JaehrlicheNetzeinspeisung, simulationResults.Netzeinspeisung.ValueAndUnitInCurrentUnitSystemPerYear(0));
      }
      if (ModelClass.Instance.SystemData.OffGrid)
      {
        ret.Rows.Add(Properties.Resources.RS_PVGeneratorEnergie, simulationResults.PVGeneratorenergie_geregelt.ValueAndUnitInCurrentUnitSystemPerYear(0));
      }
      ret.Rows.Add(Properties.Resources.RS_Stand_By_Verbrauch, simulationResults.WRStandBy.ValueAndUnitInCurrentUnitSystemPerYear(0));
      ret.Rows.Add(Properties.Resources.RS_Anlagennutzungsgrad, simulationResults.PR.ValueAndUnitInCurrentUnitSystem(1));

      if (ModelClass.Instance.SystemData.HasConsumption)
      {
        ret.Rows.Add(string.Empty, string.Empty);
        ret.Rows.Add(Properties.Resources.RS_Verbraucher, string.Empty);
        if (!ModelClass.Instance.SystemData.OffGrid)
        {
          ret.Rows.Add(Properties.Resources.RS_VerbraucherEnergie, simulationResults.Verbrauch.ValueAndUnitInCurrentUnitSystemPerYear(0));
          ret.Rows.Add(Properties.Resources.RS_Eigenverbrauch, simulationResults.Eigenverbrauch.ValueAndUnitInCurrentUnitSystemPerYear(0));
          ret.Rows.Add(Properties.Resources.RS_Netzbezug, simulationResults.Netzbezug.ValueAndUnitInCurrentUnitSystemPerYear(0));
          ret.Rows.Add(Properties.Resources.RS_SolareDeckungsrate, simulationResults.Solaredeckungsrate.ValueAndUnitInCurrentUnitSystem(1));
          ret.Rows.Add(Properties.Resources.RSEigenverbrauchsanteil, simulationResults.Eigenverbrauchsanteil.ValueAndUnitInCurrentUnitSystem(1));
        }
        else
        {
          ret.Rows.Add(Properties.Resources.RS_VerbraucherEnergie, simulationResults.Verbrauch_geregelt.ValueAndUnitInCurrentUnitSystemPerYear(0));
        }
      }
      return ret;
    }

    protected virtual EconomyWrapper MappingOfEconomy(bool forTheReport)
    {
      var ret = new EconomyWrapper();
      return ret;
    }

    private void SaveCharts()
    {
      var page = PageCatalog.GetPage(MainPagesEnum.ucPvField.ToString());
      // Uses an as-cast, so if the catalog returns no ucPvField page, the next line throws
      // NullReferenceException.
      var fieldPage = page as ucPvField;
      fieldPage.SaveCharts();
    }

    /// <summary>
    /// Goes through every module field but writes a sketch only for roof fields. File names use
    /// each field's index in Modulfelder, so if fields 0 and 2 are roofs, the names come from
    /// indices 0 and 2.
    /// </summary>
    private void SaveRoofSketch()
    {
      int index = 0;
      while (index < ModelClass.Instance.PVModule.Modulfelder.Count)
      {
        var aPVField = ModelClass.Instance.PVModule.Modulfelder[index];
        if (!aPVField.IsRoof)
        {
          index++;
          continue;
        }
        var filename = ConfigInfo.RoofGraficFileName(index);
        new RoofDocument(ConfigInfo.RoofTempPath).ApplyRoofAndPicture(aPVField.Roof2D, filename);
        index++;
      }
    }
  }
}
