/*
 * Builds the off-grid results display and report from the shared ModelClass.Instance simulation
 * and economy data. The constructor refills the simulation result tables and appends a simulation
 * group (key-figure grid plus charts) to ResultsTree. Only when economy is requested does it load
 * the off-grid economy model and add an economy group, so the economy grid and the product
 * counting depend on that path. ShowResults feeds a view three headline figures and an irradiance
 * chart, and CreateReportWriter gathers the same simulation grid and charts, plus the economy
 * mapping when enabled, into a ReportWriter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using QuareTix.DB.PV.Sonnenstand;
using QuareTix.PV.Economy;
using QuareTix.PV.Module;
using QuareTix.PVexpress.MainPages;

using Infragistics.UltraChart.Shared.Styles;

using QuareTix.Common;
using QuareTix.Properties;
using System.Windows.Forms;

namespace QuareTix.PVexpress.Deklarationen {
   public class ResultsOffGridPresenter : ResultsPresenter {
      /// <summary>
      /// Off-grid economy model read by CreateGridEconomy and
      /// GetAnzahlDieserProdukteIncReservegeneratoren; it is assigned only on the economy path and
      /// stays null otherwise.
      /// </summary>
      private readonly EconomyOffGridModel OffGridEconomyData; 

      [MethodImpl(MethodImplOptions.NoInlining)]
      public ResultsOffGridPresenter(Boolean withEconomy) {

         // The tables must be filled before CreateSimulationGroup, because the grid and charts it
         // builds read them.
         SimulationResults.FillResultsTables();
         // This runs before WithEconomy is assigned, so the simulation group cannot depend on that
         // flag.
         CreateSimulationGroup();

         this.WithEconomy = withEconomy;

         if (withEconomy == false) {
            return;
         }

         // The field must be set before CreateEconomyGroup, since the economy grid built in this
         // class dereferences it.
         OffGridEconomyData = ModelClass.Instance.EconomyOffGridModel; 
         CreateEconomyGroup();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void ShowResults(IErgebnisView view) {

         // The list alternates label and formatted value: performance ratio, system efficiency and
         // solar coverage, each formatted with the argument 1.
         List<String> ergebnisse = new List<String>() {
                                                         Resources.RS_Anlagennutzungsgrad,
                                                         ModelClass.Instance.Result.SimulationResults.PR.ValueAndUnitInCurrentUnitSystem(1),
                                                         Resources.RS_Systemwirkungsgrad,
                                                         ModelClass.Instance.Result.SimulationResults.Systemswirkungsgrad.ValueAndUnitInCurrentUnitSystem(1),
                                                         Resources.RS_SolareDeckungsrate,
                                                         ModelClass.Instance.Result.SimulationResults.Solaredeckungsrate.ValueAndUnitInCurrentUnitSystem(1)
                                                      };

        
         view.Ergebnisse = ergebnisse;

         // The result tables are refilled here so the irradiance chart reads current data.
         SimulationResults.FillResultsTables();

         String xAchsenBeschriftung = Resources.RS_Monat;

         List<String> legende = new List<String>() 
                                   {
                                      Resources.RS_Horizontal,
                                      Resources.RS_GeneigteFläche,
                                   };

         // The description literal is marked not to be translated and is passed on unchanged,
         // placeholder included.
         Diagramm diagramm = new Diagramm(SimulationResults.Einstrahlung_Table, Resources.RS_Einstrahlung, 
               "Energieeinstrahlung je Monat nach Ausrichtung aufgenommen auf horizontale und geneigte Fläche. Einheit %U3019U00NummerVar[3]%.", // DO NOT TRANSLATE
                                             xAchsenBeschriftung)
                                   {
                                      ChartType = ChartType.ColumnChart,
                                      Legende = legende
                                   };
        

         view.DiagrammResults = diagramm; 


      }

      /// <summary>
      /// Declared with new rather than override, so it hides the base method: only calls made
      /// through this class's type reach it, as CreateSimulationGroup's call does, while calls made
      /// through the base type get the base list.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      new protected List<Diagramm> CreateDiagrammeSimulation() {
         // Off-grid charts are appended after whatever the base list already holds, so their order
         // is base charts, consumption, optional generator, battery inverters, PV generator, then
         // one per cluster.
         List<Diagramm> diagramms = base.CreateDiagrammeSimulation();

         String xAchsenBeschriftung = Resources.RS_Monat;

         Diagramm diagramm = new Diagramm(SimulationResults.Verbrauch_Table, Resources.RS_VerbraucherEnergie, 
               "Verbrauchte Energie je Monat. Darstellung der theoretischen und tatsächlichen Werte. Einheit %U3019U00NummerVar[4]%.", // DO NOT TRANSLATE
               xAchsenBeschriftung)
                          {
                             ChartType = ChartType.ColumnChart,
                             Legende = new List<String> {Resources.RS_VerbrauchTheoretisch, Resources.RS_VerbrauchSimulation}
                          };
         diagramm.ChartType = ChartType.ColumnChart;
         diagramms.Add(diagramm);

         // The generator chart is added only for systems with a backup generator; it gets no
         // legend.
         if (ModelClass.Instance.SystemData.HasBackUpGenerator) {
            diagramm = new Diagramm(SimulationResults.Zusatzgeneratorenergie_Table, Resources.RS_ZusatzgeneratorEnergie,
                  "Darstellung des Beitrages der Zusatzgeneratoren. Die Brennstoffkosten werden somit ersichtlich. Einheit %U3019U00NummerVar[5]%.", // DO NOT TRANSLATE
                  xAchsenBeschriftung);
            diagramm.ChartType = ChartType.ColumnChart;
            diagramms.Add(diagramm);
         }

         List<String> legendeTexte = new List<String> { Resources.RS_AbgegebeneEnergie, Resources.RS_AufgenommeneEnergie };
         diagramm = new Diagramm(SimulationResults.ClusterEnergy_Table, Resources.RS_EnergieAusDenBatteriewechselrichtern,
               "Darstellung der nutzbaren Energien der Batteriewechselrichter. Eine Clusteranlage besteht aus einem oder mehreren Clustern (Batteriewechselrichter-Gruppen). %U3019U00NummerVar[6]%.", // DO NOT TRANSLATE
               xAchsenBeschriftung);
            diagramm.ChartType = ChartType.ColumnChart;
            diagramm.Legende = legendeTexte;
         diagramms.Add(diagramm);

         legendeTexte = new List<String>{Resources.RS_MaximalePVEnergie, Resources.RS_NutzbarePVEnergie};
         diagramm = new Diagramm(SimulationResults.PvGeneratorenergieTable, Resources.RS_PVGeneratorEnergie, 
               "Darstellung der Energieeinstrahlung bzw. nutzbaren Gleichstromenergie je Monat.  %U3019U00NummerVar[7]%.", // DO NOT TRANSLATE
               xAchsenBeschriftung);
            diagramm.ChartType = ChartType.ColumnChart;
            diagramm.Legende = legendeTexte;
         // Among the charts built in this method, only the PV generator chart is flagged for the
         // report.
         diagramm.IsPartOfReport = true;
         diagramms.Add(diagramm);
         
         // The loop runs from 1 to Length and indexes with i - 1; with two cluster tables it reads
         // entries 0 and 1. Each table is paired by position with the cluster of the same index,
         // so Clusters needs at least as many entries as Cluster_Table.
         for (int i = 1; i < SimulationResults.Cluster_Table.Length + 1; i++) {
            legendeTexte = new List<string> {Resources.RS_SOC};
             diagramm = new Diagramm(SimulationResults.Cluster_Table[i - 1], ModelClass.Instance.Clusterkonfiguration.Clusters[i - 1].ClusterName,
                                     "SOC des Cluster. Im unteren Bereich ist eigener Umladevorgang in das Netz. %U3019U00NummerVar[8]%.", // DO NOT TRANSLATE
                                     xAchsenBeschriftung) {
                                                             ChartType = ChartType.ColumnChart, Legende = legendeTexte
                                                          };
            diagramms.Add(diagramm);
         }

         return diagramms;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override DataTable CreateGridEconomy() {
         // A two-column label/value grid; both columns are read-only, so every value is written to
         // the new row before Rows.Add attaches it.
         DataTable dataTable = new DataTable();
         DataColumn nameOfProductColumn;
         nameOfProductColumn = new DataColumn {DataType = typeof (String), ReadOnly = true};
         dataTable.Columns.Add(nameOfProductColumn);
         nameOfProductColumn = new DataColumn {DataType = typeof (String), ReadOnly = true};
         dataTable.Columns.Add(nameOfProductColumn);
         DataRow dataRowEconomy;
         dataRowEconomy = dataTable.NewRow();
         dataRowEconomy[0] = Resources.RS_Betrachtungszeitraum;
         dataRowEconomy[1] = String.Format(Resources.RS_Jahre, OffGridEconomyData.Betrachtungszeitraum.Value);
         dataTable.Rows.Add(dataRowEconomy);
         dataRowEconomy = dataTable.NewRow();
         dataRowEconomy[0] = Resources.RS_Anzahl + Resources.RS_DesPunktModul + Resources.RS_Module;
         // Counts come from GetAnzahlDieserProdukteIncReservegeneratoren, which includes the units
         // needed over the whole evaluation period, not only the installed ones.
         dataRowEconomy[1] = GetAnzahlDieserProdukteIncReservegeneratoren(TypeOfProduct.PVModule);
         dataTable.Rows.Add(dataRowEconomy);
         dataRowEconomy = dataTable.NewRow();
         dataRowEconomy[0] = Resources.RS_Anzahl + Resources.RS_DesPunktWechselrichter + Resources.RS_WechselrichterPlural;
         dataRowEconomy[1] = GetAnzahlDieserProdukteIncReservegeneratoren(TypeOfProduct.Solarwechselrichter);
         dataTable.Rows.Add(dataRowEconomy);
         dataRowEconomy = dataTable.NewRow();
         dataRowEconomy[0] = Resources.RS_Anzahl + Resources.RS_DesPunktBatterieWechselrichter + Resources.RS_BatterieWRplural;
         dataRowEconomy[1] = GetAnzahlDieserProdukteIncReservegeneratoren(TypeOfProduct.Batteriewechselrichter);
         dataTable.Rows.Add(dataRowEconomy);
         dataRowEconomy = dataTable.NewRow();
         dataRowEconomy[0] = Resources.RS_Anzahl + Resources.RS_DesPunktBatterie + Resources.RS_Batterien;
         dataRowEconomy[1] = GetAnzahlDieserProdukteIncReservegeneratoren(TypeOfProduct.Batterie);
         dataTable.Rows.Add(dataRowEconomy);

         // Generator count and yearly fuel cost are shown only when the system has a backup
         // generator, mirroring the generator chart.
         if (ModelClass.Instance.SystemData.HasBackUpGenerator) {
            dataRowEconomy = dataTable.NewRow();
            dataRowEconomy[0] = Resources.RS_Anzahl + Resources.RS_DesPunktZusatzgeneratoren + Resources.RS_Zusatzgeneratoren;
            dataRowEconomy[1] = GetAnzahlDieserProdukteIncReservegeneratoren(TypeOfProduct.Zusatzgenerator);
            dataTable.Rows.Add(dataRowEconomy);
            dataRowEconomy = dataTable.NewRow();
            dataRowEconomy[0] = Resources.RS_Brennstoffkosten;
            dataRowEconomy[1] = OffGridEconomyData.JahresBrennstoffkosten.ToCurrencyString() + "/" + Resources.RS_Jahr;
            dataTable.Rows.Add(dataRowEconomy);
         }
         dataRowEconomy = dataTable.NewRow();
         dataRowEconomy[0] = Resources.RS_SummeInvestitionkosten;
         dataRowEconomy[1] = OffGridEconomyData.Gesamtkosten.ToCurrencyString();
         dataTable.Rows.Add(dataRowEconomy);
         dataRowEconomy = dataTable.NewRow();
         dataRowEconomy[0] = Resources.RS_SpezifischeKosten;
         dataRowEconomy[1] = OffGridEconomyData.SpezKosten.ToCurrencyString() + " / kWh";
         dataTable.Rows.Add(dataRowEconomy);

         return dataTable;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected DataTable CreateGridSimulation() {
         DataTable dataTable = CreateGridPVSimulation();
         if (ModelClass.Instance.SystemData.HasBackUpGenerator) {
            dataTable.Rows.Add(String.Empty, String.Empty);
            dataTable.Rows.Add(Resources.RS_Zusatzgenerator, string.Empty);
            dataTable.Rows.Add(Resources.RS_ZusatzgeneratorEnergie, SimulationResults.Zusatzgeneratorenergie.ValueAndUnitInCurrentUnitSystemPerYear());
            dataTable.Rows.Add(Resources.RS_Brennstoffverbrauch, SimulationResults.Brennstoffverbrauch.ValueAndUnitInCurrentUnitSystemPerYear());
         }
         dataTable.Rows.Add(String.Empty, String.Empty);
         dataTable.Rows.Add(Resources.RS_Batterie, string.Empty);
         Int32 henne = 0;
         // The counter pairs the n-th battery lifetime with the n-th cluster name, so Clusters
         // must hold at least as many entries as LebensDauernBatterie.
         foreach (SimulationResults.ResultsType type in SimulationResults.LebensDauernBatterie) {
            String name = ModelClass.Instance.Clusterkonfiguration.Clusters[henne].ClusterName;
            dataTable.Rows.Add(Resources.RS_BatterieLebensdauer + Resources.RS_BatterieLebensdauerf + name, String.Format(Resources.RS_Jahre, type.ValueAndUnitInCurrentUnitSystem(1)));
            henne++;
         }
         // Reset so the cycle-load rows are again paired with clusters from index 0.
         henne = 0;
         foreach (SimulationResults.ResultsType type in SimulationResults.Zyklenbelastung) {
            String name = ModelClass.Instance.Clusterkonfiguration.Clusters[henne].ClusterName;
            dataTable.Rows.Add(Resources.RS_Zyklenbelastung + Resources.RS_Zyklenbelastungf + name, type.ValueAndUnitInCurrentUnitSystem(1));
            henne++;
         }
         dataTable.Rows.Add(String.Empty, String.Empty);
         dataTable.Rows.Add(Resources.RSGesamtAnlage, string.Empty);
         dataTable.Rows.Add(Resources.RS_Systemwirkungsgrad, SimulationResults.Systemswirkungsgrad.ValueAndUnitInCurrentUnitSystem(1));
         dataTable.Rows.Add(Resources.RS_Systemverluste, SimulationResults.Systemverluste.ValueAndUnitInCurrentUnitSystem());
         dataTable.Rows.Add(Resources.RS_SolareDeckungsrate, SimulationResults.Solaredeckungsrate.ValueAndUnitInCurrentUnitSystem(1));
         return dataTable;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override ReportWriter CreateReportWriter(IntPtr anHandle) {
         ReportWriter reportWriter = new ReportWriter(anHandle);

         if (WithEconomy) {
            reportWriter.EconomyData = MappingOfEconomy(true);
         }
         reportWriter.SimulationsBilder = CreateDiagramms(Resources.RS_Simulation);
         reportWriter.SimulationsErgebnisse = CreateGridSimulation();
         return reportWriter;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected void CreateSimulationGroup() {
         DataTable dataTable = CreateGridSimulation();
         List<Diagramm> diagramms = CreateDiagrammeSimulation();

         ResultsGroup simulationGroup = new ResultsGroup(Resources.RS_Simulation, dataTable, diagramms);
         ResultsTree.Add(simulationGroup);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected override EconomyWrapper MappingOfEconomy(bool forTheReport) {
         EconomyWrapper wirtschaftsMapping = new EconomyWrapper();
         // The mapper gets a new wrapper and the off-grid economy model read straight from
         // ModelClass.Instance, not the cached field.
         EconomyMapping economyMapping = new EconomyMapping(wirtschaftsMapping, ModelClass.Instance.EconomyOffGridModel);

         // The wrapper returned by MapOffGrid replaces the local reference and is what the caller
         // receives.
         wirtschaftsMapping =
            economyMapping.
                MapOffGrid();
         return wirtschaftsMapping;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private Int32 GetAnzahlDieserProdukteIncReservegeneratoren(TypeOfProduct type) {
         Int32 anzahl = 0;
         foreach (ProduktMitPreis produktMitPreis in OffGridEconomyData.ProdukteMitPreis) {
            if (produktMitPreis.TypeOfProduct == type) {
               // The period is read from ModelClass.Instance rather than from OffGridEconomyData,
               // although the product list comes from the field.
               anzahl += produktMitPreis.AnzahlLebensdauer(ModelClass.Instance.EconomyOffGridModel.Betrachtungszeitraum.Value);
            }
         }
         return anzahl;
      }

   }
}
