/*
 * Builds a PV project report by filling a ReportTable with headings, rows of two to six columns,
 * figures and template variables, then passing those rows to a PrintModule for a preview or the
 * designer. StartReport calls WriteContent, which writes these sections in a fixed order: title
 * page, variables and overview, system setup, simulation results, economy, and data sheets. Each
 * section checks its own flag in the report configuration. Most data comes from the ModelClass
 * singleton, but the caller must first supply EconomyData, SimulationsBilder and
 * SimulationsErgebnisse through properties. The data sheet helpers share the currentModule and
 * currentInverter fields, which their loops set before calling them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using QuareTix.Common;

using QuareTix.PVexpress;
using DecClassBinFile;
using QuareTix.Contracts;
using QuareTix.PVSOL.Configuration;
using QuareTix.Report;
using System.Drawing;
using QuareTix.Properties;
using QuareTix.Contracts.Infrastructure;
using QuareTix.Contracts.Model;
using QuareTix.ViewModels;
using Export;
using QuareTix.PVSOL;
using QuareTix.Common.Logger;
using PvSystemChecks;
using PvExpressCatalog;

namespace QuareTix.PVexpress.Deklarationen
{
    public class ReportWriter
    {
        private readonly IAlsavexLogger logger;
        /// <summary>
        /// Holds the print settings from the constructor and gets reportTable as its rows only
        /// after WriteContent succeeds.
        /// </summary>
        private readonly PrintModule printModule;
        /// <summary>
        /// Created once per writer and never cleared here, so a second WriteContent call appends to
        /// the rows of the first.
        /// </summary>
        private readonly ReportTable reportTable;
        /// <summary>
        /// The inverter whose data sheet is being written. WriteInverterDataSheets sets it before
        /// the header, electrical data and MPP helpers run, because those helpers read only this
        /// field.
        /// </summary>
        private InverterWrapper currentInverter;
        /// <summary>
        /// The module whose data sheet is being written. WriteModuleDataSheets sets it before the
        /// helpers, which read both values and field metadata from it.
        /// </summary>
        private Products_PVModule currentModule;
        private EconomyWrapper economyData;
        private Dictionary<string, string> simulationsBilder;
        private DataTable simulationsErgebnisse;

        /// <summary>
        /// The handle is passed only to PrintModule. The project name falls back to a resource
        /// title when the model's title is empty, and the language is the three-letter ISO name of
        /// the current UI culture.
        /// </summary>
        public ReportWriter(IntPtr handle)
        {
            printModule = new PrintModule(handle, ConfigInfo.UserDir);
            printModule.DesignTemplate = ConfigInfo.ReportPath;
            printModule.Projektname = ModelClass.Instance.ProjectData.Projekttitel.Value;
            printModule.Language = Thread.CurrentThread.CurrentUICulture.ThreeLetterISOLanguageName;
            printModule.HelpFile = ConfigInfo.HelpPath;
            printModule.HelpKeyWord = HelpIDs.Projektbericht;

            if (printModule.Projektname.IsEmpty())
                printModule.Projektname = Resources.RS_Projekttitel;

            reportTable = new ReportTable();
            logger = AlsavexLoggingConfiguration.GetLogger<ReportWriter>();
        }

        /// <summary>
        /// Must be set before StartReport whenever an economy section or the profit overview is
        /// enabled. A null value there makes WriteContent return false through its catch.
        /// </summary>
        public EconomyWrapper EconomyData
        {
            get
            {
                return economyData;
            }
            set
            {
                economyData = value;
            }
        }

        /// <summary>
        /// Maps an image path (key) to a caption (value). WriteSimulationResults turns each entry
        /// into a figure plus a caption formatted with RS_Abbildung.
        /// </summary>
        public Dictionary<string, string> SimulationsBilder
        {
            get
            {
                return simulationsBilder;
            }
            set
            {
                simulationsBilder = value;
            }
        }

        /// <summary>
        /// Rows are read by position: column 0 is the label and column 1 the value. A row with an
        /// empty column 1 becomes a bold heading.
        /// </summary>
        public DataTable SimulationsErgebnisse
        {
            get
            {
                return simulationsErgebnisse;
            }
            set
            {
                simulationsErgebnisse = value;
            }
        }

        /// <summary>
        /// Read from the singleton on every call, so flag changes made in the model between
        /// sections take effect at once.
        /// </summary>
        private ReportModel GetReportConfig()
        {
            return ModelClass.Instance.Result.ReportConfig;
        }
        
        /// <summary>
        /// The result of WriteContent is saved as ReportAvailable before anything is shown. When it
        /// is false, no rows are passed to printModule and neither the designer nor the preview
        /// opens.
        /// </summary>
        public void StartReport(bool startDesigner)
        {
            GetReportConfig().ReportAvailable = WriteContent();

            if (!GetReportConfig().ReportAvailable)
                return;

            printModule.Zeilen = reportTable;

            if (startDesigner)
            {
                printModule.StartDesigner();
                return;
            }
            // The preview receives true exactly when the KsModel for the PV domain reports that it
            // is not registered.
            printModule.ShowPreview(!new KsModel(ProgramInfo.DomainPv).IsRegistered);
        }

        /// <summary>
        /// The section order here is the order of the rows in the report. Any exception from any
        /// writer is logged and turned into false. Rows already added stay in reportTable, but
        /// StartReport does not use them.
        /// </summary>
        public bool WriteContent()
        {
            try
            {
                WriteTitlePage();
                WriteVariablesAndOverview();
                WriteSystemSetup();
                WriteSimulationResults();
                WriteEconomy();

                WriteDataSheets();
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                return false;
            }

        }
        
        /// <summary>
        /// Writes one block per module area. From the second area on, two empty rows separate the
        /// blocks. Labels are numbered only when there is more than one area: with three areas, the
        /// second reads "2. " plus the area caption.
        /// </summary>
        private void WriteSolarGenerator()
        {
            reportTable.FettText(Resources.RS_Solargenerator);
            for (int i = 0; i < ModelClass.Instance.PVModule.Modulfelder.Count; i++)
            {
                ModuleArea moduleArea = ModelClass.Instance.PVModule.Modulfelder[i];

                if (i != 0)
                {
                    reportTable.ZweiSpalten("", "");
                    reportTable.ZweiSpalten("", "");
                }

                reportTable.ZweiSpalten(ModelClass.Instance.PVModule.Modulfelder.Count == 1 ? Resources.RS_Modulflaeche : string.Format("{0}. {1}", i + 1, Resources.RS_Modulflaeche), moduleArea.ModulflaechenName);
                reportTable.ZweiSpalten(string.Format("{0}", Resources.RS_Solarmodule), string.Format("{0}{1}", moduleArea.UsedModulAnzahl, moduleArea.Modul.Name));
                reportTable.ZweiSpalten(Resources.RS_Hersteller, moduleArea.Modul.Company.Name);
                reportTable.ZweiSpalten(moduleArea.Modulneigung.ShortCaption, moduleArea.UsedModulneigung + " " + moduleArea.Modulneigung.Unit);
                reportTable.ZweiSpalten(moduleArea.Modulausrichtung.ShortCaption, moduleArea.GetTextAusrichtung() + " (" + moduleArea.UsedModulausrichtung + " " + moduleArea.Modulausrichtung.Unit + ")");
                reportTable.ZweiSpalten(moduleArea.Einbausituation.Caption, moduleArea.GetEinbausituation());
                reportTable.ZweiSpalten(Resources.RS_Generatorflaeche, moduleArea.GeneratorflaecheText());

                // The roof plan figure, and the mounting rows when the area is mounted, appear
                // only when the configuration enables roof plans and this area is a roof.
                if (ShowRoofPlan(i))
                {
                    if (moduleArea.IsAufgestaendert)
                    {
                        reportTable.ZweiSpalten(moduleArea.OrientierungZumDach.Caption, moduleArea.OrientierungZumDach.ValueAndUnit);
                        reportTable.ZweiSpalten(moduleArea.Aufstaenderungswinkel.Caption, moduleArea.Aufstaenderungswinkel.ValueAndUnit);
                    }

                    // The roof graphic is looked up by the area index i, so the file name order
                    // must match the order of Modulfelder.
                    reportTable.Abbildung(ConfigInfo.RoofGraficFileName(i));
                    reportTable.Abbildungstext(string.Format(Resources.RS_Abbildungstext, moduleArea.ModulflaechenName));
                }

                reportTable.FettText(Resources.RS_Verluste);
                reportTable.ZweiSpalten(Resources.RS_Verschattung, moduleArea.Verschattung.ValueAndUnit);


                // The degradation figure is read from the temp directory under the area's
                // ModulfeldId as the file name. It is added only when the economy flag is set.
                if (ModelClass.Instance.SystemData.WithPVSOLEconomy)
                {
                    reportTable.Abbildung(Path.Combine(ConfigInfo.TempDir, moduleArea.ModulfeldId.ToString()));
                    reportTable.Abbildungstext(string.Format(Resources.RS_Abbildung,
                        string.Format("{0} {1} {2}", Resources.rs_Moduldegradation, Resources.RS_Von,
                            moduleArea.ModulflaechenName)));
                }
            }
        }

        /// <summary>
        /// Each entry of Verschaltungen is one list of WrObj items. It gets a label from
        /// PvSystemSummary, then three rows per item: count and name, company, and MPP text.
        /// </summary>
        private void WriteInverters()
        {
            reportTable.FettText(Resources.RS_Wechselrichter);
            for (int i = 0; i < ModelClass.Instance.InverterData.Verschaltungen.Count; i++)
            {
                PvSystemSummary area = new PvSystemSummary(ModelClass.Instance.InverterData.Verschaltungen[i]);

                if (i != 0)
                {
                    reportTable.ZweiSpalten("","");
                }
                // Whether this label is numbered depends on the number of module areas, not on the
                // number of entries in Verschaltungen.
                reportTable.ZweiSpalten(ModelClass.Instance.PVModule.Modulfelder.Count == 1 ? Resources.RS_Modulflaeche : string.Format("{0}. {1}", i + 1, Resources.RS_Modulflaeche), area.Bezeichnung);

                for (int j = 0; j < ModelClass.Instance.InverterData.Verschaltungen[i].Count; j++)
                {
                    WrObj wrObj = ModelClass.Instance.InverterData.Verschaltungen[i][j];
                    reportTable.ZweiSpalten(string.Format("{0} {1}", Resources.RS_Wechselrichter, j + 1), string.Format("{0}x {1}", wrObj.Haeufigkeit, wrObj.Inverter.Name));
                    reportTable.ZweiSpalten(Resources.RS_Hersteller, wrObj.Inverter.Company);
                    reportTable.ZweiSpalten(Resources.RS_Verschaltung, wrObj.MppText);
                }
            }
            reportTable.ZweiSpalten("",""); // gap
            // Written once after all interconnections, with ": " put before the value and unit.
            reportTable.ZweiSpalten(Resources.RS_Verschiebefaktor, ": " + ModelClass.Instance.InverterData.Verschaltungsgrenzen.Verschiebefaktor.ValueAndUnit);
        }

        /// <summary>
        /// Each data sheet writer checks its own configuration flag, so any subset may appear.
        /// Module sheets always come before inverter, backup generator, battery inverter and
        /// battery sheets.
        /// </summary>
        private void WriteDataSheets()
        {
            WriteModuleDataSheets();
            WriteInverterDataSheets();
            WriteBackupGeneratorDataSheet();
            WriteBatteryInverterDataSheets();
            WriteBatteryDataSheets();            
        }

        /// <summary>
        /// The site rows are always written. The consumption block follows only when the system has
        /// consumption; otherwise the method returns after the project type row.
        /// </summary>
        private void WriteSiteAndConsumption()
        {
            var catalog = new ProjectCatalog();
            var model = ModelClass.Instance;
            var projectData = ModelClass.Instance.ProjectData;

            reportTable.ZweiSpalten(projectData.AnlagenStandort.City.ShortCaption, projectData.AnlagenStandort.City.Value);
            reportTable.ZweiSpalten(Resources.RS_Klimadaten, projectData.MeteoName);
            reportTable.ZweiSpalten(Resources.RS_Anlagenart, catalog.GetActProjectType().DisplayName);

            if (!model.SystemData.HasConsumption)
                return;

            reportTable.FettText(Resources.RS_Verbrauch);
            // Peak consumption is rounded to one decimal and joined directly to its time text.
            // Annual consumption is rounded to whole kWh, so 3512.6 prints as "3513 kWh".
            double maxConsumption = Math.Round(model.VerbrauchData.VerbrauchsleistungMax, 1);

            reportTable.ZweiSpalten(Resources.RS_Spitzenverbrauch,
                string.Format
                ("{0}{1}",
                maxConsumption,
                model.VerbrauchData.VerbrauchsleistungMaxZeit
                ));

            reportTable.ZweiSpalten(Resources.RS_Gesamtverbrauch,
                string.Format("{0} kWh", Math.Round(model.VerbrauchData.Verbrauch.Jahreswert, 0)));
        }

        /// <summary>
        /// Writes nothing for grid-connected systems. For off-grid systems it writes an optional
        /// backup generator row, the totals of the cluster configuration, and then one block per
        /// cluster.
        /// </summary>
        private void WriteOffGridSystem()
        {
            if (!ModelClass.Instance.SystemData.OffGrid)
                return;

            var clusterConfiguration = ModelClass.Instance.Clusterkonfiguration;

            if (ModelClass.Instance.SystemData.HasBackUpGenerator)
            {
                reportTable.FettText(Resources.RS_Zusatzgenerator);
                reportTable.ZweiSpalten(Resources.RS_Dauerleistung, string.Format("{0} kVA", ModelClass.Instance.ZusatzgeneratorData.Dauerleistung_GesamtPhasen));
            }

            reportTable.FettText(string.Format("{0} {1} {2}", Resources.RS_Batteriewechselrichter, Resources.RS_und, Resources.RS_Batterie));
            reportTable.ZweiSpalten(Resources.RS_Gesamtleistung, string.Format("{0} kVA", clusterConfiguration.GesamtLeistungEineNachkommastelle));
            reportTable.ZweiSpalten(Resources.RS_Gesamtbatterieenergie, string.Format("{0} kWh", Math.Round(clusterConfiguration.GesamtBatterieenergieKwh, 1)));
            // Autonomy time is computed by VerbrauchData from the total battery energy in kWh and
            // printed with the days resource.
            reportTable.ZweiSpalten(Resources.RS_Autonomiezeit, string.Format("{0} {1}", ModelClass.Instance.VerbrauchData.IstAutonomiezeit(clusterConfiguration.GesamtBatterieenergieKwh), Resources.RS_Tage));

            foreach (var cluster in clusterConfiguration.Clusters)
            {
                // Builds the prefix "(count x per-row per-string)" from three cluster counts. It
                // is placed directly before the battery name in the battery row.
                string anzahlBlocks = string.Format("({0}x {1} {2})", cluster.AnzahlBatt.Value, cluster.AnzahlBattReihe, cluster.AnzahlBattStraenge);
                reportTable.ZweiSpalten(cluster.ClusterName, string.Empty);
                reportTable.ZweiSpalten(string.Format("{0} {1}", Resources.RS_Batteriewechselrichter, Resources.RS_Hersteller), cluster.BattWechselrichter.Parameter.CompanyName);
                reportTable.ZweiSpalten(Resources.RS_Batteriewechselrichter, string.Format("{0}x {1}", cluster.AnzahlWR.Value, cluster.BattWechselrichter.Parameter.Name));
                reportTable.ZweiSpalten(string.Format("{0} {1}", Resources.RS_Batterie, Resources.RS_Hersteller), cluster.Batterie.Parameter.CompanyName);
                reportTable.ZweiSpalten(Resources.RS_Batterie, anzahlBlocks + cluster.Batterie.Parameter.Name);
                reportTable.ZweiSpalten(Resources.RS_Leistung, string.Format("{0} kW", cluster.GetClusterleistung));
            }

        }

        /// <summary>
        /// The whole setup chapter depends on the AnlagenAufbau flag. It starts on a new page and
        /// ends with the manufacturers' warranty footnote and a rule.
        /// </summary>
        private void WriteSystemSetup()
        {
            if (!GetReportConfig().AnlagenAufbau)
                return;

            reportTable.Umbruch();
            reportTable.Zwischentitel(Resources.RS_AufbauDerAnlage);
            WriteSiteAndConsumption();
            WriteSolarGenerator();
            WriteInverters();
            WriteCableLosses();
            WriteOffGridSystem();
            reportTable.Fusszeile(Resources.RS_EsGeltenDieGarantiebestimmungenDerJeweiligenHersteller);
            reportTable.Linie();
        }

        /// <summary>
        /// Gesamtverlust holds a fraction. It is scaled to percent and rounded to two decimals, so
        /// 0.01234 prints as "1.23 %".
        /// </summary>
        private void WriteCableLosses()
        {
            if (!ModelClass.Instance.SystemData.HasCable)
                return;
            reportTable.FettText(Resources.RS_Kabelverluste);
            reportTable.ZweiSpalten(ModelClass.Instance.KabelData.Gesamtverlust.ShortCaption, string.Format("{0} %", Math.Round(ModelClass.Instance.KabelData.Gesamtverlust.Value * 100, 2)));
        }

        /// <summary>
        /// The placeholder variables, written in the form &lt;TXT$Name$&gt;, are always set, even
        /// when the overview is skipped. The offer date is today's date in short format.
        /// </summary>
        private void WriteVariablesAndOverview()
        {
            reportTable.Variable(String.Format("<TXT${0}$>", "Bearbeiterin"), ModelClass.Instance.ProjectData.Bearbeiterin.GetCaptionAndValue());
            reportTable.Variable(String.Format("<TXT${0}$>", "Unternehmen"), String.Format("{0} {1}", Resources.RS_Unternehmen, IniObj.Instance.UserData.UnternehmenOderLeertext));
            reportTable.Variable(String.Format("<TXT${0}$>", "Angebotsdatum"), String.Format("{0} {1}", Resources.RS_Angebotsdatum, DateTime.Today.ToShortDateString()));
            reportTable.Variable(String.Format("<TXT${0}$>", "Projektnummer"), ModelClass.Instance.ProjectData.Projektnummer.GetCaptionAndValue());
            reportTable.Variable(String.Format("<TXT${0}$>", "Kundennummer"), ModelClass.Instance.ProjectData.CustomerDetails.Kundennummer.GetCaptionAndValue());
            reportTable.Variable(String.Format("<TXT${0}$>", "ProgrammName"), ProgramInfo.ProgrammNameVersionRelease);
            reportTable.Variable(String.Format("<TXT${0}$>", "Programmherausgeber"), ProgramInfo.CompanyInfo1.Company);
            reportTable.Variable(String.Format("<TXT${0}$>", "Seite"), Resources.RS_Seite);
            reportTable.Variable(String.Format("<TXT${0}$>", "Von"), Resources.RS_Von);


            // The overview, with its PV system, performance and profit parts, is left out for
            // off-grid systems and when Uebersicht is off.
            if (ModelClass.Instance.SystemData.OffGrid || !GetReportConfig().Uebersicht)
                return;

            WritePvSystemOverview();
            WritePerformance();
            WriteProfitOverview();

            reportTable.Fusszeile(Resources.RS_DieErgebnisseSindDurchEineMathematischeModellrechnungDerFirma);
        }

        /// <summary>
        /// Writes one page per battery in AllBatteries. Each value is followed by the unit text
        /// from GetUnit in parentheses, looked up by the field name.
        /// </summary>
        private void WriteBatteryDataSheets()
        {
            if (!GetReportConfig().DatenblattBatterie)
                return;

            foreach (BatterieDb2Calc battery in ModelClass.Instance.Clusterkonfiguration.AllBatteries)
            {
                reportTable.Umbruch();
                reportTable.Zwischentitel(string.Format("{0} {1}", Resources.RS_Batterie, battery.Name));
                reportTable.ZweiSpalten(Resources.RS_Hersteller, battery.CompanyName);
                reportTable.ZweiSpalten(Resources.RS_Lieferbar, (!battery.Discontinued).ToYesNoString());
                reportTable.FettText(Resources.RS_MechanischeDaten);
                reportTable.ZweiSpalten(Resources.RS_Anwendung, battery.Anwendung);
                reportTable.ZweiSpalten(Resources.RS_Batterietyp, battery.Batterietyp);
                reportTable.ZweiSpalten(Resources.RS_Bauart, battery.Construction);
                reportTable.ZweiSpalten(Resources.RS_Gitterbauart, battery.Gitterbauart);
                reportTable.ZweiSpalten("",""); // gap

                reportTable.ZweiSpalten(Resources.RS_AnzahlDerZellenInReihe, battery.NumberOfCellsSerie.ToString());
                reportTable.ZweiSpalten(Resources.RS_AnzahlDerPlattenProZelle, battery.NumberOfCellsParallel.ToString());
                reportTable.ZweiSpalten(Resources.RS_Norm, battery.Norm);
                // Length, width and height are multiplied by 1000 for the mm label, so 0.272
                // prints as "272 mm".
                reportTable.ZweiSpalten(Resources.RS_Laenge, string.Format("{0} mm ({1})", battery.Length * 1000, GetUnit(battery.Units, battery.FieldName(x => x.Length))));
                reportTable.ZweiSpalten("", "");
                reportTable.ZweiSpalten(Resources.RS_Breite, string.Format("{0} mm ({1})", battery.Width * 1000, GetUnit(battery.Units, battery.FieldName(x => x.Width))));
                reportTable.ZweiSpalten(Resources.RS_Hoehe, string.Format("{0} mm ({1})", battery.Height * 1000, GetUnit(battery.Units, battery.FieldName(x => x.Height))));
                reportTable.ZweiSpalten(Resources.RS_Gewicht, string.Format("{0} kg ({1})", battery.Weight, GetUnit(battery.Units, battery.FieldName(x => x.Weight))));

                reportTable.FettText(Resources.RS_ElektrischeDaten);                
                // The efficiencies and the self-discharge rate are fractions scaled to percent:
                // 0.85 prints as "85 %".
                reportTable.ZweiSpalten(Resources.RS_Ladewirkungsgrad, string.Format("{0} % ({1})", battery.ChargeEfficiency * 100, GetUnit(battery.Units, battery.FieldName(x => x.ChargeEfficiency))));
                reportTable.ZweiSpalten(Resources.RS_Entladewirkungsgrad, string.Format("{0} % ({1})", battery.DischargeEfficiency * 100, GetUnit(battery.Units, battery.FieldName(x => x.DischargeEfficiency))));
                reportTable.ZweiSpalten(Resources.RS_Selbstentladung, string.Format("{0} % ({1})", battery.Selfdischarge * 100, GetUnit(battery.Units, battery.FieldName(x => x.Selfdischarge))));
                reportTable.ZweiSpalten(Resources.RS_Nennspannung, string.Format("{0} V ({1})", battery.RatedVoltageCalculated, GetUnit(battery.Units, battery.FieldName(x => x.RatedVoltage))));
                reportTable.ZweiSpalten("", "");
                // Internal resistance is multiplied by 1000 for the mΩ label, so 0.0025 prints as
                // "2.5 mΩ".
                reportTable.ZweiSpalten(Resources.RS_Innenwiderstand, string.Format("{0} mΩ ({1})", battery.InternalResistance * 1000, GetUnit(battery.Units, battery.FieldName(x => x.InternalResistance))));
                reportTable.ZweiSpalten(Resources.RS_HaltbarkeitLadeEntladeZyklen, battery.LifeCycles.ToString());
                reportTable.Linie();
            }
        }

        /// <summary>
        /// Writes one page per battery inverter in AllBatterieInverters. Values print as stored,
        /// each with its unit text from GetUnit.
        /// </summary>
        private void WriteBatteryInverterDataSheets()
        {
            if (!GetReportConfig().DatenblattBatterieWR)
                return;

            foreach (BatterieInvDb2Calc bwr in ModelClass.Instance.Clusterkonfiguration.AllBatterieInverters)
            {
                reportTable.Umbruch();
                reportTable.Zwischentitel(string.Format("{0} {1}", Resources.RS_Batteriewechselrichter, bwr.Name));
                reportTable.ZweiSpalten(Resources.RS_Hersteller, bwr.CompanyName);
                reportTable.FettText(Resources.RS_ElektrischeDaten);
                reportTable.ZweiSpalten(Resources.RS_Nennspannung, string.Format("{0} V ({1})", bwr.AC_RatedVoltage, GetUnit(bwr.Units, bwr.FieldName(x => x.AC_RatedVoltage))));
                reportTable.ZweiSpalten(Resources.RS_Dauerleistung, string.Format("{0} kVA ({1})", bwr.AC_RatedPower_25C, GetUnit(bwr.Units, bwr.FieldName(x => x.AC_RatedPower_25C))));
                reportTable.ZweiSpalten(Resources.RS_Leistung30Min, string.Format("{0} kVA ({1})", bwr.AC_30MinPower, GetUnit(bwr.Units, bwr.FieldName(x => x.AC_30MinPower))));
                reportTable.ZweiSpalten(Resources.RS_MaxEingangsstrom, string.Format("{0} A ({1})", bwr.AC_MaxGenCurrent, GetUnit(bwr.Units, bwr.FieldName(x => x.AC_MaxGenCurrent))));
                reportTable.ZweiSpalten("", "");


                reportTable.ZweiSpalten(string.Format("{0} ({1})", Resources.RS_Batteriespannung, Resources.RS_ObereGrenze), string.Format("{0} V ({1})", bwr.Batt_MaxInputVoltage, GetUnit(bwr.Units, bwr.FieldName(x => x.Batt_MaxInputVoltage))));
                reportTable.ZweiSpalten(string.Format("{0} ({1})", Resources.RS_Batteriespannung, Resources.RS_UntereGrenze), string.Format("{0} V ({1})", bwr.Batt_MinInputVoltage, GetUnit(bwr.Units, bwr.FieldName(x => x.Batt_MinInputVoltage))));
                reportTable.ZweiSpalten(string.Format("{0} ({1})", Resources.RS_Batterie, Resources.RS_Nennspannung), string.Format("{0} V ({1})", bwr.Batt_RatedInputVoltage, GetUnit(bwr.Units, bwr.FieldName(x => x.Batt_RatedInputVoltage))));
                reportTable.ZweiSpalten(Resources.RS_MaxBatterieladestrom, string.Format("{0} A ({1})", bwr.Batt_MaxCurrent, GetUnit(bwr.Units, bwr.FieldName(x => x.Batt_MaxCurrent))));
                reportTable.ZweiSpalten("", "");

                reportTable.ZweiSpalten(Resources.RS_EigenverbrauchOhneLast, string.Format("{0} W ({1})", bwr.Consumption_WithoutLast, GetUnit(bwr.Units, bwr.FieldName(x => x.Consumption_WithoutLast))));
                reportTable.ZweiSpalten(Resources.RS_EigenverbrauchStandby, string.Format("{0} W ({1})", bwr.Consumption_Standby, GetUnit(bwr.Units, bwr.FieldName(x => x.Consumption_Standby))));

                reportTable.Linie();
            }
        }

        /// <summary>
        /// When the economy analysis or the cash flow table is hidden, this writes a row of six
        /// empty titles and a figure with an empty path in place of the table.
        /// </summary>
        private void WriteCashFlowTable()
        {
            if (!GetReportConfig().Wirtschaftlichkeit || !EconomyData.CashFlowTableVisible)
            {
                reportTable.SechsTitel
                (
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                );
                reportTable.Abbildung("");
                return;
            }

            reportTable.Umbruch();
            reportTable.Zwischentitel(Resources.RS_CashFlowTabelle);

            // With no annual totals, one empty title row follows the heading, and the loop below
            // stops at its first check.
            if (EconomyData.CashFlowTable.TotalAnnualCashFlow.Count == 0)
                reportTable.SechsTitel
                (
                    "",
                    "",
                    "",
                    "",
                    "",
                    ""
                );

            // Each block covers five years, starting at block times 5. The loop stops once that
            // start year reaches the length of the total row, and 100 blocks allow at most 500
            // years. With 21 entries, for years 0 to 20, blocks start at 0, 5, 10, 15 and 20, and
            // the last block shows only "year 20".
            for (int block = 0; block < 100; block++)
            {
                int YearOffset = block * 5;

                if (YearOffset >= EconomyData.CashFlowTable.TotalAnnualCashFlow.Count)
                    break;

                // Each block's title row holds the position caption and the start year, plus up to
                // four more year titles. GetYearTitle leaves a title empty when that year lies
                // past the end of the total row.
                reportTable.SechsTitel
                (
                    Resources.RS_Position,
                    string.Format("{0} {1}", Resources.RS_Jahr, YearOffset),
                    GetYearTitle(YearOffset + 1),
                    GetYearTitle(YearOffset + 2),
                    GetYearTitle(YearOffset + 3),
                    GetYearTitle(YearOffset + 4)
                );

                // Rows shorter than the block's start year are left out of this block. GetCell
                // blanks the cells after the end of each remaining row.
                foreach (var aPosition in EconomyData.CashFlowTable.Positionsliste.Where(aPosition => YearOffset < aPosition.Count))
                {
                    reportTable.SechsSpalten
                    (
                        aPosition.BeschreibenderText,
                        aPosition[YearOffset],
                        GetCell(YearOffset + 1, aPosition),
                        GetCell(YearOffset + 2, aPosition),
                        GetCell(YearOffset + 3, aPosition),
                        GetCell(YearOffset + 4, aPosition)
                    );
                }

                var totalAnnualCashFlow = EconomyData.CashFlowTable.TotalAnnualCashFlow;

                if (YearOffset >= totalAnnualCashFlow.Count)
                {
                    continue;
                }

                // The total row is printed as a sum row after the positions. The cumulative row
                // follows only when it reaches this block's start year.
                reportTable.SechsSummenZeile
                (
                    totalAnnualCashFlow.BeschreibenderText,
                    totalAnnualCashFlow[YearOffset],
                    GetCell(YearOffset + 1, totalAnnualCashFlow),
                    GetCell(YearOffset + 2, totalAnnualCashFlow),
                    GetCell(YearOffset + 3, totalAnnualCashFlow),
                    GetCell(YearOffset + 4, totalAnnualCashFlow)
                );

                var cumulativeCashFlow = EconomyData.CashFlowTable.CumulativeCashFlow;

                if (YearOffset < cumulativeCashFlow.Count)
                {
                    reportTable.SechsSpalten
                    (
                        cumulativeCashFlow.BeschreibenderText,
                        cumulativeCashFlow[YearOffset],
                        GetCell(YearOffset + 1, cumulativeCashFlow),
                        GetCell(YearOffset + 2, cumulativeCashFlow),
                        GetCell(YearOffset + 3, cumulativeCashFlow),
                        GetCell(YearOffset + 4, cumulativeCashFlow)
                    );
                }
            }
        }

        /// <summary>
        /// Returns the entry at index b, or an empty string when b is past the end of the list.
        /// This keeps short rows from ending the six-column layout early.
        /// </summary>
        private string GetCell(int b, IList<string> aPosition)
        {
            string value = b < aPosition.Count ? aPosition[b] : string.Empty;
            return value;
        }

        /// <summary>
        /// Compares only with the length of TotalAnnualCashFlow, so all year headings follow the
        /// total row, whatever the length of each position.
        /// </summary>
        private string GetYearTitle(int b)
        {

            string value = b < EconomyData.CashFlowTable.TotalAnnualCashFlow.Count
                ? String.Format("{0} {1}", Resources.RS_Jahr, b)
                : String.Empty;
            return value;
        }

        /// <summary>
        /// The whole breakdown depends on the economy flag and on CostBreakDownVisible. Each line
        /// after that appears only when its own Visible flag is set or its list is not empty.
        /// </summary>
        private void WriteCostBreakdown()
        {
            if (!GetReportConfig().Wirtschaftlichkeit || !EconomyData.CostBreakDownVisible)
                return;

            reportTable.Zwischentitel(Resources.RS_AufschluesselungDerInvestitionen);

            reportTable.ZweiSpalten("", "");

            if (EconomyData.BruttoInvestitionskosten.Visible)
                reportTable.FettZweiSpalten
                (
                    Resources.RS_BruttoInvestitionskosten,
                    EconomyData.BruttoInvestitionskosten.Wert
                );

            // Each funding entry is indexed as [0] for the label and [1] for the value. The first
            // entry is written before the loop, and the loop continues from index 1, so all
            // entries appear in list order.
            if (EconomyData.Foerderungsliste.Count > 0)
            {
                reportTable.ZweiSpaltenRechtsAusgerichtet(Resources.RS_FoerderungenAnDenInstallateur, string.Empty);
                reportTable.ZweiSpaltenEingerueckt(EconomyData.Foerderungsliste.ElementAt(0)[0], EconomyData.Foerderungsliste.ElementAt(0)[1]);
                for (int i = 1; i < EconomyData.Foerderungsliste.Count; i++)
                {
                    var liste = EconomyData.Foerderungsliste.ElementAt(i);
                    reportTable.ZweiSpaltenEingerueckt(liste[0], liste[1]);
                }
            }

            if (EconomyData.ZahlungAnInstallateur.Visible)
                reportTable.ZweiSpaltenRechtsAusgerichtet
                (
                    Resources.RS_ZahlungenDesKundenAnDenInstallateur,
                    EconomyData.ZahlungAnInstallateur.Wert
                );

            // SteuerListe entries are written as key and value pairs, indented, in enumeration
            // order.
            if (EconomyData.SteuerListe.Count > 0)
            {
                reportTable.ZweiSpaltenEingerueckt
                (
                    EconomyData.SteuerListe.ElementAt(0).Key,
                    EconomyData.SteuerListe.ElementAt(0).Value
                );
                for (int i = 1; i < EconomyData.SteuerListe.Count; i++)
                {
                    var liste = EconomyData.SteuerListe.ElementAt(i);
                    reportTable.ZweiSpaltenEingerueckt
                    (
                        liste.Key,
                        liste.Value
                    );
                }
            }

            if (EconomyData.NettoInvestitionskosten.Visible)
                reportTable.FettZweiSpalten
                (
                    Resources.RS_NettoInvestition,
                    EconomyData.Nettokosten.Wert
                );

            if (EconomyData.Kreditaufnahme.Visible)
                reportTable.ZweiSpaltenRechtsAusgerichtet
                (
                    Resources.RS_Kreditaufnahme,
                    EconomyData.Kreditaufnahme.Wert
                );

            if (EconomyData.Barzahlung.Visible)
                reportTable.FettZweiSpalten
                (
                    Resources.RS_Barzahlung,
                    EconomyData.Barzahlung.Wert
                );
        }

        /// <summary>
        /// The debt share is read from the economy model for the total generator power before the
        /// flag check, so that call runs even when the profit overview is disabled.
        /// </summary>
        private void WriteProfitOverview()
        {
            float fremdkapitalAnteil = ModelClass.Instance.EconomyModel.GetFremdkapitalAnteil(ModelClass.Instance.PVModule.GesamtGeneratorleistung);

            if (!GetReportConfig().WirtschaftlichkeitUebersicht)
                return;

            reportTable.Zwischentitel(Resources.RS_IhrGewinn);

            reportTable.DreiSpalten(Resources.RS_NettoInvestition,
                EconomyData.NettoInvestitionskosten.Wert,
                ""
                );

            // A return figure appears only while the debt share is below 1. Its label is the
            // equity return when EconomyData reports debt capital, and the plain return otherwise.
            if (fremdkapitalAnteil < 1f)
            {
                var renditeText = !EconomyData.HatFremdkapital ? Resources.RS_Rendite : Resources.RS_Eigenkapitalrendite;

                WriteHighlight(renditeText,
                    EconomyData.Rentabilitaet.Wert
                    );
            }

            if (EconomyData.Amortisationsdauer.Visible)
            {
                // When the loan term is longer than the payback period, both the label and the
                // value switch to the minimum system runtime.
                var laufzeitText = !EconomyData.isKreditlaufzeitLaengerAlsAmortisationsdauer ? Resources.RS_Amortisationsdauer : Resources.RS_MindestlaufzeitDerAnlage;
                var laufzeitWert = !EconomyData.isKreditlaufzeitLaengerAlsAmortisationsdauer ? EconomyData.Amortisationsdauer.Wert : EconomyData.Mindestlaufzeit.Wert;

                WriteHighlight(laufzeitText,
                    laufzeitWert
                    );
            }

            if (EconomyData.Kapitalwert.Visible)
                WriteHighlight(Resources.RS_Kapitalwert,
                    EconomyData.Kapitalwert.Wert
                    );

            if (EconomyData.Stromgestehungskosten.Visible)
                WriteHighlight(Resources.RS_Sromgestehungskosten,
                    EconomyData.Stromgestehungskosten.Wert
                    );

            reportTable.Linie();
        }

        /// <summary>
        /// Reads currentModule, so it runs only after WriteModuleDataSheets has set that field.
        /// Boolean flags are converted and printed as yes or no text.
        /// </summary>
        private void WriteModuleElectricalData()
        {
            reportTable.FettText(Resources.RS_ElektrischeDaten);

            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.PV_CellType)), currentModule.PV_CellType);
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.OnlyTransformerInverter)), (Convert.ToBoolean(currentModule.OnlyTransformerInverter)).ToYesNoString());
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.CellCount)), currentModule.CellCount);
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.DiodeCount)), currentModule.DiodeCount);
        }

        /// <summary>
        /// Title page lines come from the user data in IniObj. The empty text lines act as spacers
        /// between the address, contact and communication groups.
        /// </summary>
        private void WriteCompanyTitlePage()
        {
            reportTable.TitelblattZwischentitel(Resources.RS_Unternehmen);
            reportTable.TitelblattFettText(IniObj.Instance.UserData.Unternehmen);
            reportTable.TitelblattText(IniObj.Instance.UserData.Adresse1);
            reportTable.TitelblattText(IniObj.Instance.UserData.Adresse2);
            reportTable.TitelblattText(IniObj.Instance.UserData.Land);
            reportTable.TitelblattText("");
            reportTable.TitelblattText(IniObj.Instance.UserData.AnsprechpartnerText);
            reportTable.TitelblattText(IniObj.Instance.UserData.AnsprechpartnerOderLeertext);
            reportTable.TitelblattText("");
            reportTable.TitelblattText(IniObj.Instance.UserData.TelefonText);
            reportTable.TitelblattText(IniObj.Instance.UserData.FaxText);
            reportTable.TitelblattText(IniObj.Instance.UserData.MailText);
        }
        
        /// <summary>
        /// Returns Value2 of the first tuple whose Value1 equals fieldName. Battery, battery
        /// inverter and generator rows get their parenthesised unit text this way.
        /// </summary>
        private string GetUnit(IEnumerable<TupelViewModel<string, string>> list, string fieldName)
        {
            string value = list.FirstOrDefault(tvm => tvm.Value1.Equals(fieldName)).Value2;
            return value;
        }

        /// <summary>
        /// True only when roof plans are enabled in the configuration and module area i is a roof.
        /// Otherwise the result is false without checking the area.
        /// </summary>
        private bool ShowRoofPlan(int i)
        {
            bool showRoofPlan = GetReportConfig().Dachplan ? ModelClass.Instance.PVModule.Modulfelder[i].IsRoof : false;
            return showRoofPlan;
        }
        
        /// <summary>
        /// Each SameInverters group gets one data sheet for the inverter of its first element.
        /// WriteMppTrackers draws the closing rule, so this loop adds none.
        /// </summary>
        private void WriteInverterDataSheets()
        {
            if (!GetReportConfig().DatenblattInv)
            {
                return;
            }
            
            foreach (var grouping in ModelClass.Instance.InverterData.SameInverters)
            {
                reportTable.Umbruch();
                // Must be assigned before the three writers below, because they all read
                // currentInverter instead of taking a parameter.
                currentInverter = grouping.ElementAt(0).Inverter;

                WriteInverterHeader();
                WriteInverterElectricalData();
                WriteMppTrackers();
            }
        }

        private void WriteInverterElectricalData()
        {
            reportTable.FettText(Resources.RS_ElektrischeDaten);

            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.DcPowerRating)), Math.Round(currentInverter.DcPowerRating, 2));
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.AcPowerRating)), Math.Round(currentInverter.AcPowerRating, 2));
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.MaxDcPower)), Math.Round(currentInverter.MaxDcPower, 2));
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.MaxAcPower)), Math.Round(currentInverter.MaxAcPower, 2));

            reportTable.ZweiSpalten("",""); // gap
            // Standby consumption, night consumption and the feed-in threshold are multiplied by
            // 1000 before rounding, so 0.005 prints as 5.
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.StandbyConsumption)), Math.Round(currentInverter.StandbyConsumption*1000, 2));
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.NightConsumption)), Math.Round(currentInverter.NightConsumption*1000, 2));
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.FeedInFrom)), Math.Round(currentInverter.FeedInFrom*1000, 2));
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.MaxCurrentDc)), Math.Round(currentInverter.MaxCurrentDc, 2));

            reportTable.ZweiSpalten("", ""); // new block
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.MaxInputVoltageDc)), Math.Round(currentInverter.MaxInputVoltageDc, 2));
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.NominalVoltageDc)), Math.Round(currentInverter.NominalVoltageDc, 2));
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<int>(x => x.NumberOfPhases)), currentInverter.NumberOfPhases);
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.DcInputCount)), Math.Round(currentInverter.DcInputCount, 0));

            reportTable.ZweiSpalten("",""); // gap
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<bool>(x => x.WithTransformer)), (currentInverter.WithTransformer).ToYesNoString());
            // ChangeOfEta is a fraction scaled to percent: 0.012 prints as 1.2.
            WriteInverterField(String.Format("{0}", currentInverter.FieldName<double>(x => x.ChangeOfEta)), Math.Round(currentInverter.ChangeOfEta*100, 2));
        }

        private void WriteInverterHeader()
        {
            reportTable.Zwischentitel(string.Format("{0} {1}", Resources.RS_Wechselrichter, currentInverter.Name));
            reportTable.ZweiSpalten(Resources.RS_Hersteller, currentInverter.Company);
            reportTable.ZweiSpalten(GetInverterFieldDescription(ReflectionExtensions.FieldName<InverterWrapper, bool>(x => x.IsAvailable)), (currentInverter.IsAvailable).ToYesNoString());
        }

        /// <summary>
        /// Finds the description of the first entry in ProductFieldList whose FieldName matches.
        /// ElementAt(0) requires at least one match; otherwise it throws, and WriteContent then
        /// returns false.
        /// </summary>
        private string GetInverterFieldDescription(string identifier)
        {
            string fieldDescription = currentInverter.ProductFieldList.Where(p => p.FieldName.Equals(identifier)).ElementAt(0).FieldDescription;
            return fieldDescription;
        }

        private string GetInverterFieldUnit(string identifier)
        {
            string fieldUnit = currentInverter.ProductFieldList
                .Where(p => p.FieldName.Equals(identifier)).ElementAt(0).FieldUnit;
            return fieldUnit;
        }

        /// <summary>
        /// Writes the field's description as the label and the value followed by its unit. The unit
        /// is not filtered here, unlike in GetModuleFieldUnit.
        /// </summary>
        private void WriteInverterField(string identifier, object value)
        {
            reportTable.ZweiSpalten(GetInverterFieldDescription(identifier), string.Format("{0} {1}", value, GetInverterFieldUnit(identifier)));
        }
        
        private void WriteCustomerTitlePage()
        {
            CustomerData customerDetails = ModelClass.Instance.ProjectData.CustomerDetails;
            reportTable.TitelblattZwischentitel(Resources.RS_Kunde);
            reportTable.TitelblattFettText(customerDetails.Unternehmen.Value);
            // The customer address is stored on one line; each ", " becomes a line break on the
            // title page.
            reportTable.TitelblattText(ModelClass.Instance.ProjectData.KundenAdresse.Anschrift.Value.Replace(", ", Environment.NewLine));
            reportTable.TitelblattText("");
            reportTable.TitelblattText(customerDetails.AnsprechpartnerText);
            reportTable.TitelblattText(customerDetails.Ansprechpartner.Value);
            reportTable.TitelblattText("");
            reportTable.TitelblattText(customerDetails.TelefonText);
            reportTable.TitelblattText(customerDetails.FaxText);
            reportTable.TitelblattText(customerDetails.MailText);
        }

        private void WriteModuleMechanicalData()
        {
            reportTable.FettText(Resources.RS_MechanischeDaten);

            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.Width)), currentModule.Width);
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.Height)), currentModule.Height);
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.DepthOfPanel)), currentModule.DepthOfPanel);
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.WidthOfFrame)), currentModule.WidthOfFrame);

            reportTable.ZweiSpalten("", ""); // new block
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.Weight)), currentModule.Weight);
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.Framed)), (Convert.ToBoolean(currentModule.Framed)).ToYesNoString());
        }

        private void WriteModuleHeader()
        {
            reportTable.Zwischentitel(string.Format("{0} {1}", Resources.RS_PVModul, currentModule.Name));
            reportTable.ZweiSpalten(Resources.RS_Hersteller, currentModule.Company.Name);
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.IsAvailable)), (Convert.ToBoolean(currentModule.IsAvailable)).ToYesNoString());
        }

        /// <summary>
        /// Each Modulliste group gets one data sheet for the module of its first element. The
        /// header, the data blocks and the closing rule follow in that fixed order.
        /// </summary>
        private void WriteModuleDataSheets()
        {
            if (!GetReportConfig().DatenblattPv)
            {
                return;
            }
            
            foreach (var grouping in ModelClass.Instance.PVModule.Modulliste)
            {                
                reportTable.Umbruch();
                currentModule = grouping.ElementAt(0).Modul;

                WriteModuleHeader();
                WriteModuleElectricalData();
                WriteModuleMechanicalData();
                WriteModuleStcData();
                WriteModulePartLoadData();
                WriteModuleFurtherData();
                reportTable.Linie();
            }
        }

        private void WriteModuleFurtherData()
        {
            reportTable.FettText(Resources.RS_Weiteres);

            // The voltage and current coefficients print as stored, rounded to two decimals. The
            // power coefficient is scaled to percent, so -0.0045 prints as -0.45. IAM is scaled to
            // percent and rounded to a whole number.
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.VoltageCoefficient)), Math.Round(Convert.ToDouble(currentModule.VoltageCoefficient), 2));
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.CurrentCoefficient)), Math.Round(Convert.ToDouble(currentModule.CurrentCoefficient), 2));
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.OutputpowerCoefficient)), Math.Round(Convert.ToDouble(currentModule.OutputpowerCoefficient) * 100, 2));
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.IAM)), Math.Round(Convert.ToDouble(currentModule.IAM) * 100, 0));

            reportTable.ZweiSpalten("", ""); // part
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.MaxSysVoltage)), Math.Round(Convert.ToDouble(currentModule.MaxSysVoltage), 1));
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.ModCap)), Math.Round(Convert.ToDouble(currentModule.ModCap), 1));
            // Absorption and emission are fractions scaled to percent with one decimal, so 0.7
            // prints as 70.
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.AlphaAbsorption)), Math.Round(Convert.ToDouble(currentModule.AlphaAbsorption*100), 1));
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.EpsilonEmisson)), Math.Round(Convert.ToDouble(currentModule.EpsilonEmisson*100), 1));
        }

        private void WriteModulePartLoadData()
        {

            reportTable.FettText(Resources.RS_Teillastkennwerte);

            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.StandardPartLoadOperation)), Convert.ToBoolean(currentModule.StandardPartLoadOperation).ToYesNoString());
            // G2 is rounded to a whole number. The part-load voltages and currents keep four
            // decimals.
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.G2)), Math.Round(Convert.ToDouble(currentModule.G2), 0));
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.Umpp2)), Math.Round(Convert.ToDouble(currentModule.Umpp2), 4));
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.Impp2)), Math.Round(Convert.ToDouble(currentModule.Impp2), 4));

            reportTable.ZweiSpalten("", ""); // part
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.Uoc2)), Math.Round(Convert.ToDouble(currentModule.Uoc2), 4));
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.Isc2)), Math.Round(Convert.ToDouble(currentModule.Isc2), 4));
        }

        private void WriteModuleStcData()
        {
            reportTable.FettText(Resources.RS_Kennwerte_bei_STC);

            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.MPP_Voltage)), Math.Round(Convert.ToDouble(currentModule.MPP_Voltage), 2));
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.MPP_Current)), Math.Round(Convert.ToDouble(currentModule.MPP_Current), 2));
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.SpecifiedOutputPower)), Math.Round(Convert.ToDouble(currentModule.SpecifiedOutputPower), 2));

            reportTable.ZweiSpalten("", ""); // part
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.OpenCircuitVoltage)), Math.Round(Convert.ToDouble(currentModule.OpenCircuitVoltage), 2));
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.ShortCircuitCurrent)), Math.Round(Convert.ToDouble(currentModule.ShortCircuitCurrent), 2));
            // IncreaseU0 is scaled to percent with two decimals, unlike the other STC values,
            // which print as stored.
            WriteModuleField(String.Format("{0}", currentModule.FieldName(x => x.IncreaseU0)), Math.Round(Convert.ToDouble(currentModule.IncreaseU0) * 100, 2));
        }

        private string GetModuleFieldDescription(string identifier)
        {
            // Field metadata comes from the product attribute on the runtime type of the object
            // behind currentModule. A match for the identifier must exist, or ElementAt(0) throws.
            Type type = ((Product)currentModule).GetObject().GetType();
            QuareTix.Contracts.Infrastructure.Alsavex_Product3Attribute productAttribute = (QuareTix.Contracts.Infrastructure.Alsavex_Product3Attribute)Attribute.GetCustomAttribute(type, typeof(Alsavex_Product3Attribute));
            List<ProductFieldInfo> productFieldInfo = productAttribute.GetFieldInfo();

            string fieldDescription = productFieldInfo.Where(p => p.FieldName.Equals(identifier)).ElementAt(0).FieldDescription;
            return fieldDescription;
        }

        /// <summary>
        /// Return '' if FieldUnit == '-' else FieldUnit
        /// </summary>
        private string GetModuleFieldUnit(string identifier)
        {
            // Uses the same attribute lookup as GetModuleFieldDescription, so both depend on the
            // product attribute being present on that type.
            Type type = ((Product)currentModule).GetObject().GetType();
            QuareTix.Contracts.Infrastructure.Alsavex_Product3Attribute productAttribute = (QuareTix.Contracts.Infrastructure.Alsavex_Product3Attribute)Attribute.GetCustomAttribute(type, typeof(Alsavex_Product3Attribute));
            List<ProductFieldInfo> productFieldInfo = productAttribute.GetFieldInfo();

            string fieldUnit = productFieldInfo.Where(p => p.FieldName.Equals(identifier)).ElementAt(0).FieldUnit;
            if (fieldUnit == "-")
            {
                fieldUnit = string.Empty;
            }
            return fieldUnit;
        }

        /// <summary>
        /// The value and unit are joined with a space. With a "-" unit turned empty, "60" prints as
        /// "60 " with a trailing space.
        /// </summary>
        private void WriteModuleField(string identifier, object value)
        {
            reportTable.ZweiSpalten(GetModuleFieldDescription(identifier), string.Format("{0} {1}", value, GetModuleFieldUnit(identifier)));
        }
        
        private void WriteMppTrackers()
        {
            reportTable.FettText(Resources.RS_MPPTracker);

            // Matching efficiencies are scaled to percent: 0.985 prints as 98.5.
            WriteInverterField(ReflectionExtensions.FieldName<InverterWrapper, double>(x => x.MatchingEtaMpp20), Math.Round(currentInverter.MatchingEtaMpp20 * 100, 2));
            WriteInverterField(ReflectionExtensions.FieldName<InverterWrapper, double>(x => x.MatchingEtaMpp100), Math.Round(currentInverter.MatchingEtaMpp100 * 100, 2));
            WriteInverterField(ReflectionExtensions.FieldName<InverterWrapper, int>(x => x.NumberOfMpPs), currentInverter.NumberOfMpPs);

            // Trackers are sorted by Postion so that index i lines up with the i-th entry of
            // MppWrapperListe. The sorted list must have at least as many entries as that list.
            List<InvMPP> orderedInvMppList = currentInverter.DbInverter.InvMPP.OrderBy(b => b.Postion).Select(b => b).ToList();

            for (int i = 0; i < currentInverter.MppWrapperListe.Count; i++)
            {
                // When all trackers are equal, only the first one is printed, with no numbered
                // heading. Otherwise each tracker gets a heading such as "MPP tracker 2".
                if (i == 1 && currentInverter.MppAreEqual)
                    break;

                reportTable.ZweiSpalten("", "");
                
                if (!currentInverter.MppAreEqual)
                {
                    reportTable.ZweiSpalten(string.Format("{0} {1}", Resources.RS_MPPTracker, i + 1), "");
                }
                
                WriteInverterField(ReflectionExtensions.FieldName<InvMPP, double?>(orderedInvMppList[i], x => x.MaxCurrentPerMPP_Tracker), Math.Round(Convert.ToDouble(orderedInvMppList[i].MaxCurrentPerMPP_Tracker), 2));
                WriteInverterField(ReflectionExtensions.FieldName<InvMPP, double?>(orderedInvMppList[i], x => x.MaxPowerPerMPP_Tracker), Math.Round(Convert.ToDouble(orderedInvMppList[i].MaxPowerPerMPP_Tracker), 2));
                WriteInverterField(ReflectionExtensions.FieldName<InvMPP, double?>(orderedInvMppList[i], x => x.U_MPP_Min), Math.Round(Convert.ToDouble(orderedInvMppList[i].U_MPP_Min), 2));
                WriteInverterField(ReflectionExtensions.FieldName<InvMPP, double?>(orderedInvMppList[i], x => x.U_MPP_Max), Math.Round(Convert.ToDouble(orderedInvMppList[i].U_MPP_Max), 2));
            }
            reportTable.Linie();
        }
        
        /// <summary>
        /// Skipped when both the site address and the project description are empty. Otherwise the
        /// address is split at each ", ", so "Street 1, Town" prints on two lines.
        /// </summary>
        private void WriteProjectTitlePage()
        {
            ProjectdataModel projectData = ModelClass.Instance.ProjectData;

            if (projectData.AnlagenStandort.Anschrift.Value.IsEmpty() && projectData.Projektbeschreibung.Value.IsEmpty())
                return;

            reportTable.TitelblattZwischentitel(Resources.RS_Projekt);
            reportTable.TitelblattText(String.Format("{0}:", projectData.AnlagenStandort.Anschrift.Caption));
            reportTable.TitelblattText(projectData.AnlagenStandort.Anschrift.Value.Replace(", ", Environment.NewLine));
            reportTable.TitelblattText(String.Format("{0} {1}", Resources.RS_DatumInbetriebnahme, projectData.InbetriebnahmeDatum.Value.ToShortDateString()));
            reportTable.TitelblattText(String.Format("{0}:", projectData.Projektbeschreibung.Caption));
            reportTable.TitelblattText(projectData.Projektbeschreibung.Value);
        }
        
        /// <summary>
        /// Picks the overview image in this order: the default image, then the mounted-system image
        /// when the selected area is mounted, then the photo plan when it exists and is enabled.
        /// Each later choice replaces the earlier one.
        /// </summary>
        private void WritePvSystemOverview()
        {
            string filePath = ConfigInfo.ImageAnlagenBildPath;

            if (ModelClass.Instance.PVModule.ModulfeldSelected.IsAufgestaendert)
                filePath = ConfigInfo.ImageAufgestaendertPath;

            if (PhotoPlan.PhotoPlanPictureExists() && GetReportConfig().Photoplan)
            {
                filePath = PhotoPlan.ImgResultPath;
            }

            reportTable.Umbruch();
            reportTable.Zwischentitel(Resources.RS_PVAnlage);
            reportTable.ZweiSpalten(ModelClass.Instance.ProjectData.AnlagenStandort.City.ShortCaption, ModelClass.Instance.ProjectData.AnlagenStandort.City.Value);
            reportTable.ZweiSpalten(Resources.RS_Klimadaten, ModelClass.Instance.ProjectData.MeteoName);
            reportTable.ZweiSpalten(Resources.RS_PVGeneratorleistung, ModelClass.Instance.PVModule.GeneratorleistungText);
            reportTable.ZweiSpalten(Resources.RS_Generatorflaeche, ModelClass.Instance.PVModule.GeneratorflaecheText);
            reportTable.ZweiSpalten(string.Format("{0} {1}", Resources.RS_Anzahl, Resources.RS_PVModule), ModelClass.Instance.PVModule.AnzahlModuleGesamt.ToString());

            string wechselRichterText;
            // The singular caption is used only when there is exactly one inverter; zero or more
            // than one use the plural.
            if (ModelClass.Instance.InverterData.AnzahlWR == 1)
            {
                wechselRichterText = Resources.RS_Wechselrichter;
            }
            else
            {
                wechselRichterText = Resources.RS_WechselrichterPlural;
            }
            
            reportTable.ZweiSpalten(string.Format("{0} {1}", Resources.RS_Anzahl, wechselRichterText), ModelClass.Instance.InverterData.AnzahlWR.ToString());
            reportTable.Linie();
            reportTable.Abbildung(filePath);
        }

        /// <summary>
        /// A highlight is a three-column row of label, value and the fixed image for a favourable
        /// result.
        /// </summary>
        private void WriteHighlight(string b, string c)
        {
            reportTable.DreiSpalten(b,
                c,
                ConfigInfo.ImageWinSituationPath
                );
        }

        private void WritePerformance()
        {
            SimulationResults results = ModelClass.Instance.Result.SimulationResults;

            reportTable.Zwischentitel(Resources.RS_DieLeistung);

            // The AC generator energy and the specific yield are shown with no decimals and the
            // performance ratio with one. The specific yield also gets the kWp resource.
            WriteHighlight(Resources.RS_PVGeneratorEnergie,
                results.PVGeneratorenergieAC.ValueAndUnitInCurrentUnitSystem(0)
                );

            WriteHighlight(Resources.RS_Anlagennutzungsgrad,
                results.PR.ValueAndUnitInCurrentUnitSystem(1)
                );

            WriteHighlight(Resources.RS_SpezJahresertrag,
                results.SpezJahresErtrag.ValueAndUnitInCurrentUnitSystem(0) + " " + Resources.RS_kWp
                );

            reportTable.Linie();

        }

        /// <summary>
        /// Requires SimulationsErgebnisse and SimulationsBilder to be set when results are enabled.
        /// The table rows come first, then one figure with a caption for each image.
        /// </summary>
        private void WriteSimulationResults()
        {
            if (!GetReportConfig().Ergebnisse)
                return;

            reportTable.Umbruch();
            reportTable.Zwischentitel(Resources.RS_Simulationsergebnisse);

            for (int i = 0; i < SimulationsErgebnisse.Rows.Count; i++)
            {
                DataRow row = SimulationsErgebnisse.Rows[i];

                if (row.ItemArray[1].ToString().IsEmpty())
                {
                    reportTable.FettText(row.ItemArray[0].ToString());
                    continue;
                }

                reportTable.ZweiSpalten(row.ItemArray[0].ToString(), row.ItemArray[1].ToString());
            }

            foreach (var bild in SimulationsBilder)
            {
                reportTable.Abbildung(bild.Key);
                reportTable.Abbildungstext(string.Format(Resources.RS_Abbildung, bild.Value));
            }
            reportTable.Linie();
        }

        private void WriteTitlePage()
        {
            // The project image, if any, is saved to the temp image path, and that path goes into
            // a template variable. Without an image, the variable holds an empty string.
            Image image = ModelClass.Instance.ProjectData.Projektabbildung.Value;
            string tempImagePath = (image == null) ? string.Empty : ConfigInfo.TempImagePath;

            if (image != null)
                image.Save(tempImagePath);

            reportTable.Variable(String.Format("<TXT${0}$>", "Projekttitel"), ModelClass.Instance.ProjectData.Projekttitel.Value);

            // These variables are written before the Titelblatt check, so the template receives
            // the 1 or 0 flag and the image paths whether or not the title page sections follow.
            reportTable.Variable(String.Format("<TXT${0}$>", "Titelblatt"), GetReportConfig().Titelblatt ? 1 : 0);
            reportTable.Variable(String.Format("<TXT${0}$>", "Bildpfad"), IniObj.Instance.UserData.Bildpfad);
            reportTable.Variable(String.Format("<TXT${0}$>", "Projektabbildung"), tempImagePath);
            reportTable.Variable(String.Format("<TXT${0}$>", "Firmenbild"), ConfigInfo.ImageTitelbildPath);

            if (!GetReportConfig().Titelblatt)
                return;
            
            WriteCompanyTitlePage();
            WriteCustomerTitlePage();
            WriteProjectTitlePage();
        }

        /// <summary>
        /// Each part checks its own flags. WriteCashFlowTable still writes its empty placeholder
        /// row when the economy analysis is disabled.
        /// </summary>
        private void WriteEconomy()
        {
            WriteEconomyAnalysis();
            WriteCostBreakdown();
            WriteCashFlowTable();
        }
       
        private void WriteEconomyAnalysis()
        {
            if (!GetReportConfig().Wirtschaftlichkeit)
                return;

            reportTable.Umbruch();
            reportTable.Zwischentitel(Resources.RS_Wirtschaftlichkeitsanalyse);

            if (EconomyData.StromkostenJaehrlVorInstallationDerAnlage.Visible)
            {
                reportTable.FettText(Resources.RS_VorInstallationDerAnlage);
                reportTable.ZweiSpalten(Resources.RS_JaehrlicheStromkosten, EconomyData.StromkostenJaehrlVorInstallationDerAnlage.Wert);
            }
            reportTable.FettText(Resources.RS_Eingangsgroessen);

            // Off-grid systems label this value as the sum of investment costs instead of
            // investment costs.
            var investitionskostenText = !ModelClass.Instance.SystemData.OffGrid ? Resources.RS_Investitionskosten : Resources.RS_SummeInvestitionkosten;

            reportTable.ZweiSpalten(investitionskostenText, EconomyData.NettoInvestitionskosten.Wert);

            if (EconomyData.Foerderungen.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_Foerderungen,
                    EconomyData.Foerderungen.Wert
                    );
            }

            if (EconomyData.InbetriebnahmeDerAnlage.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_InbetriebnahmederAnlage,
                    EconomyData.InbetriebnahmeDerAnlage.Wert
                    );
            }

            if (EconomyData.Betrachtungszeitraum.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_Betrachtungszeitraum,
                    EconomyData.Betrachtungszeitraum.Wert
                    );
            }

            if (EconomyData.EnergieertragJaehrl.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_JaehrlicheNetzeinspeisung,
                    EconomyData.EnergieertragJaehrl.Wert
                    );
            }

            reportTable.FettText(Resources.RS_NachInstallationderSolaranlage);

            if (EconomyData.StromkostenJaehrlNachInstallationDerAnlage.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_JaehrlicheStromkosten,
                    EconomyData.StromkostenJaehrlNachInstallationDerAnlage.Wert
                    );
            }

            if (EconomyData.BrennstoffkostenJaehrlNachInstallationDerAnlage.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_Brennstoffkosten,
                    EconomyData.BrennstoffkostenJaehrlNachInstallationDerAnlage.Wert
                    );
            }

            if (EconomyData.BetriebskostenJaehrl.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_JaehrlicheBetriebskosten,
                    EconomyData.BetriebskostenJaehrl.Wert
                    );
            }

            if (EconomyData.SpezifischeKostenJaehrl.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_SpezifischeKosten,
                    EconomyData.SpezifischeKostenJaehrl.Wert
                    );
            }

            if (EconomyData.Stromtarif.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_Bezugstarif,
                    EconomyData.Stromtarif.Wert
                    );
            }

            if (EconomyData.EinsparungAnStromkosten.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_JaehrlicheEinsparunganStromkosten,
                    EconomyData.EinsparungAnStromkosten.Wert
                    );
            }

            if (EconomyData.Foerdertarif.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_Einspeisetarif,
                    EconomyData.Foerdertarif.Wert
                    );
            }

            if (EconomyData.EinspeiseverguetungImErstenJahr.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_EinspeiseverguetungImErstenJahr,
                    EconomyData.EinspeiseverguetungImErstenJahr.Wert
                    );
            }

            // The key economic figures heading and the return row need Rentabilitaet to be
            // visible. The row also needs a debt share below 1, chosen by the same rule as in
            // WriteProfitOverview.
            if (EconomyData.Rentabilitaet.Visible)
            {
                reportTable.FettText(Resources.RS_WirtschaftlicheKenngroessen);
                float fremdkapitalAnteil = ModelClass.Instance.EconomyModel.GetFremdkapitalAnteil(ModelClass.Instance.PVModule.GesamtGeneratorleistung);

                if (fremdkapitalAnteil < 1f)
                {
                    var renditeText = !EconomyData.HatFremdkapital ? Resources.RS_Rendite : Resources.RS_Eigenkapitalrendite;
                    reportTable.ZweiSpalten(renditeText,
                        EconomyData.Rentabilitaet.Wert
                        );
                }
            }

            if (EconomyData.Amortisationsdauer.Visible)
            {
                var laufzeitText = !EconomyData.isKreditlaufzeitLaengerAlsAmortisationsdauer ? Resources.RS_Amortisationsdauer : Resources.RS_MindestlaufzeitDerAnlage;
                var laufzeitWert = !EconomyData.isKreditlaufzeitLaengerAlsAmortisationsdauer ? EconomyData.Amortisationsdauer.Wert : EconomyData.Mindestlaufzeit.Wert;

                reportTable.ZweiSpalten(laufzeitText,
                    laufzeitWert
                    );
            }

            if (EconomyData.KumulierterCashFlow.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_KumulierterCashflow,
                    EconomyData.KumulierterCashFlow.Wert
                    );
            }

            if (EconomyData.Kapitalwert.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_Kapitalwert,
                    EconomyData.Kapitalwert.Wert
                    );
            }

            if (EconomyData.Kapitalzins.Visible)
            {
                reportTable.ZweiSpalten(Resources.RS_Kapitalzins,
                    EconomyData.Kapitalzins.Wert
                    );
            }

            // Each EconomyData image becomes a figure with a caption built from its value, before
            // the rule that closes the section.
            foreach (var bild in EconomyData.Bilder)
            {
                reportTable.Abbildung(bild.Key);
                reportTable.Abbildungstext(string.Format(Resources.RS_Abbildung, bild.Value));
            }
            reportTable.Linie();
        }


        /// <summary>
        /// Depends only on DatenblattZusatz, not on whether the system has a backup generator, and
        /// reads the generator parameters from ZusatzgeneratorData.
        /// </summary>
        private void WriteBackupGeneratorDataSheet()
        {
            if (!GetReportConfig().DatenblattZusatz)
                return;

            reportTable.Umbruch();

            ZusatzgeneratorModel generatorData = ModelClass.Instance.ZusatzgeneratorData;
            GeneratorDb2Calc parameter = generatorData.Parameter;
            reportTable.Zwischentitel(string.Format("{0} {1}", Resources.RS_Zusatzgenerator, parameter.Name));
            reportTable.ZweiSpalten(Resources.RS_Hersteller, parameter.Company);
            reportTable.ZweiSpalten(Resources.RS_Lieferbar, (!parameter.Discontinued).ToYesNoString());

            reportTable.FettText(Resources.RS_ElektrischeDaten);
            reportTable.ZweiSpalten(Resources.RS_AnzahlPhasen, parameter.NumberOfPhases.ToString());
            reportTable.ZweiSpalten(Resources.RS_Nennspannung, string.Format("{0} V ({1})", parameter.AC_RatedVoltage, GetUnit(parameter.Units, parameter.FieldName(x => x.AC_RatedVoltage))));
            reportTable.ZweiSpalten(Resources.RS_Dauerleistung, string.Format("{0} kVA ({1})", parameter.AC_RatedPower, GetUnit(parameter.Units, parameter.FieldName(x => x.AC_RatedPower))));

            reportTable.ZweiSpalten(Resources.RS_Brennstoff, parameter.FuelName);
            reportTable.ZweiSpalten("", ""); // gap
            reportTable.ZweiSpalten(string.Format("{0}", Resources.RS_VerbrauchBei), "");

            // Each consumption entry pairs a load percentage (Value1) with a fuel amount (Value2).
            // An entry of 50 and 2.1 prints as "50 %" plus the load caption, and "2.1" plus the
            // litres caption.
            for (int i = 0; i < parameter.Consumption.Count; i++)
            {
                reportTable.ZweiSpalten(string.Format("{0} % {1}", parameter.Consumption[i].Value1, Resources.RS_Auslastung), string.Format("{0} {1}", parameter.Consumption[i].Value2, Resources.RS_Liter));
            }          

            reportTable.Linie();
        }
    }
}
