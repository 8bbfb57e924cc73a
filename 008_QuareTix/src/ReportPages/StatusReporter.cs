/*
 * Builds a per-page status summary for the report, keyed by each main page's ClassName. Reading
 * StatusContent clears the store and copies several models from the ModelClass singleton into
 * fields. It then runs one builder per page in a fixed order. Each builder looks up its page in
 * PageCatalog and skips it when the page is missing or disabled; otherwise it adds a list that
 * starts with a heading row (the page caption with an empty value). Module fields, PV systems and
 * clusters are nested as Group rows, which are Rows carrying their own row list, an expanded flag
 * and an id.
 */
using System;
using System.Collections.Generic;
using QuareTix.Contracts.Model;
using QuareTix.PVexpress.Deklarationen.Kabel;
using QuareTix.TelriLor;
using QuareTix.Contracts.Dto;
using System.Globalization;
using QuareTix.Infrastructure;
using System.Linq;
using QuareTix.Properties;
using QuareTix.PVexpress.Deklarationen.Wr.Clusterkonfiguration;
using QuareTix.WorkflowManager;
using QuareTix.PVexpress;
using QuareTix.PVexpress.Deklarationen;
using PageRegistry;
using CableCalculation;
using PvSystemChecks;
using PvExpressCatalog;

namespace ReportPages
{
    /// <summary>
    /// The store is itself the dictionary that StatusContent returns, so a caller holds a live
    /// reference that the next read of StatusContent clears and refills.
    /// </summary>
    internal class ReportStatusStore : Dictionary<string, List<IRow>>, IStatusReporter 
    {
        #region private member fields

        /// <summary>
        /// These fields are refreshed at the start of every StatusContent read and are only
        /// meaningful after that; several builders still read ModelClass.Instance directly for
        /// flags and economy data.
        /// </summary>
        private CableModel _cableModel;
        private ClusterkonfigurationModel _clusterkonfigurationModel;
        private List<PvSystem> _tiledPvSystems;
        private List<ModuleArea> _moduleAreas;
        private ProjectdataModel _projectData;
        private VerbrauchModel _verbrauchModel;
        private ZusatzgeneratorModel _zusatzGeneratorModel;

        #endregion private member fields

        #region Implementation of IStatusReporter

        public Dictionary<string, List<IRow>> StatusContent
        {
            get
            {
                // Clearing first matters because Dictionary.Add throws on an existing key, so a
                // second read without it would fail at the first enabled page.
                Clear();
                
                // The fields must be assigned before any builder runs, because the builders
                // dereference them without null checks.
                _projectData = ModelClass.Instance.ProjectData;
                _moduleAreas = ModelClass.Instance.PVModule.Modulfelder;
                _cableModel = ModelClass.Instance.KabelData;
                _zusatzGeneratorModel = ModelClass.Instance.ZusatzgeneratorData;
                _verbrauchModel = ModelClass.Instance.VerbrauchData;
                _clusterkonfigurationModel = ModelClass.Instance.Clusterkonfiguration;
                _tiledPvSystems = ModelClass.Instance.InverterData.Verschaltungen;

                // Each builder adds at most one entry; a page that is absent or disabled adds no
                // key at all, so consumers must not expect every page to be present.
                GetProjectData();
                GetSystemdefinition();
                GetVerbraucher();
                GetModulefields();
                GetInverter();
                GetZusatzgenerator();
                GetCluster();
                GetCables();
                GetOekonomie();

                return this;
            }
        }

        #endregion Implementation of IStatusReporter

        #region helper methods

        /// <summary>
        /// Adds the heading, then title, number, editor, commissioning date and site city. The date
        /// is formatted with ToShortDateString, so its layout follows the current culture.
        /// </summary>
        private void GetProjectData()
        {
            var mainPageItem = PageCatalog.GetMainPageByName(MainPagesEnum.ucProject.ToString());

            // The same two guards open every builder: an unknown page or a disabled page leaves
            // the store without that key.
            if (mainPageItem == null)
                return;

            if(mainPageItem.IsPageEnabled == false)
                return;
            
            // The first row carries only the page caption, with an empty value, and serves as the
            // section heading.
            var contentList = new List<IRow>
                                  {
                                      new Row(mainPageItem.CaptionName, string.Empty), //Überschrift
                                      new Row(_projectData.Projekttitel.ShortCaption, _projectData.Projekttitel.Value),
                                      new Row(_projectData.Projektnummer.ShortCaption, _projectData.Projektnummer.Value),
                                      new Row(_projectData.Bearbeiterin.ShortCaption, _projectData.Bearbeiterin.Value),
                                      new Row(_projectData.InbetriebnahmeDatum.ShortCaption, _projectData.InbetriebnahmeDatum.Value.ToShortDateString()),
                                      new Row(_projectData.AnlagenStandort.City.ShortCaption, _projectData.AnlagenStandort.City.Value)
                                  };

            Add(mainPageItem.ClassName, contentList);
        }

        /// <summary>
        /// Adds the weather data name and the display name of the current project type, which comes
        /// from a freshly created ProjectCatalog.
        /// </summary>
        private void GetSystemdefinition()
        {
            var mainPageItem = PageCatalog.GetMainPageByName(MainPagesEnum.ucSystem.ToString());

            if (mainPageItem == null)
                return;

            if (mainPageItem.IsPageEnabled == false)
                return;
            
            var contentList = new List<IRow>
                                  {
                                      new Row(mainPageItem.CaptionName, string.Empty), //Überschrift
                                      new Row(_projectData.GetMeteoValueClass.ShortCaption, _projectData.MeteoName),
                                      new Row(Resources.RS_Anlagenart,  new ProjectCatalog().GetActProjectType()
                                                                                     .DisplayName)
                                  };

            Add(mainPageItem.ClassName, contentList);
        }

        /// <summary>
        /// Adds one Group per module area, in list order. Only the first group is expanded, and
        /// each group's Id is the area's ModulfeldId; for example, three areas give a heading plus
        /// three groups with IsExpanded true, false, false. No areas leaves just the heading.
        /// </summary>
        private void GetModulefields()
        {
            var mainPageItem = PageCatalog.GetMainPageByName(MainPagesEnum.ucPvField.ToString());

            if (mainPageItem == null)
                return;

            if (mainPageItem.IsPageEnabled == false)
                return;

            var contentList = new List<IRow> { new Row(mainPageItem.CaptionName, string.Empty)};

            for (int iIndex = 0; iIndex < _moduleAreas.Count; iIndex++)                
            {
                var group = new Group(_moduleAreas[iIndex].ModulflaechenName,
                                      string.Empty, iIndex == 0,
                                      _moduleAreas[iIndex].ModulfeldId);

                group.Content.Add(new Row(Resources.RS_Moduldaten, _moduleAreas[iIndex].Modul.Name));
                group.Content.Add(new Row(_moduleAreas[iIndex].Modulanzahl.ShortCaption, _moduleAreas[iIndex].UsedModulAnzahl.ToString()));
                group.Content.Add(new Row(Resources.RS_PVGeneratorleistung, _moduleAreas[iIndex].GeneratorleistungText));
                // Orientation joins the value and the unit with a space, while inclination below
                // joins them with none: value 180 gives "180 " plus the unit, and value 30 gives
                // "30" directly followed by the unit.
                group.Content.Add(new Row(_moduleAreas[iIndex].Modulausrichtung.ShortCaption,
                                          _moduleAreas[iIndex].UsedModulausrichtung + " " + _moduleAreas[iIndex].Modulausrichtung.Unit));
                group.Content.Add(new Row(_moduleAreas[iIndex].Modulneigung.ShortCaption,
                                          _moduleAreas[iIndex].UsedModulneigung + "" + _moduleAreas[iIndex].Modulneigung.Unit));
                group.Content.Add(new Row(_moduleAreas[iIndex].Einbausituation.ShortCaption, _moduleAreas[iIndex].GetEinbausituation()));

                contentList.Add(group);
            }

            Add(mainPageItem.ClassName, contentList);
        }

        /// <summary>
        /// Runs the full cable calculation every time the report is built and wraps the result in a
        /// KabelController to get the formatted total loss. The row caption still comes from the
        /// stored cable model.
        /// </summary>
        private void GetCables()
        {
            var mainPageItem = PageCatalog.GetMainPageByName(MainPagesEnum.ucCable.ToString());

            if (mainPageItem == null)
                return;

            if (mainPageItem.IsPageEnabled == false)
                return;
            
            // Skipping a disabled cable page also skips this calculation.
            var cableController = new KabelController(CableCalculator.CalculateCables());

            var contentList = new List<IRow>
                               {
                                   new Row(mainPageItem.CaptionName, string.Empty),
                                   new Row(_cableModel.Gesamtverlust.ShortCaption, cableController.GesamtVerlustProText)
                               };

            Add(mainPageItem.ClassName, contentList);
        }

        /// <summary>
        /// Adds the continuous power summed over all phases, with "kVA" appended directly and no
        /// space.
        /// </summary>
        private void GetZusatzgenerator()
        {
            var mainPageItem = PageCatalog.GetMainPageByName(MainPagesEnum.ucZusatzgenerator.ToString());

            if (mainPageItem == null)
                return;

            if (mainPageItem.IsPageEnabled == false)
                return;

            var contentList = new List<IRow>
                                  {
                                      new Row(mainPageItem.CaptionName, string.Empty),
                                      new Row(Resources.RS_Dauerleistung,
                                              _zusatzGeneratorModel.Dauerleistung_GesamtPhasen + "kVA")
                                  };

            Add(mainPageItem.ClassName, contentList);
        }

        /// <summary>
        /// Adds the peak consumption only for off-grid systems, then the annual total. Math.Round
        /// uses round-half-to-even: a peak of 12.34 at time T shows "12.3kW (T)", and a total of
        /// 4520.6 shows "4521kWh".
        /// </summary>
        private void GetVerbraucher()
        {
            var mainPageItem = PageCatalog.GetMainPageByName(MainPagesEnum.ucVerbrauch.ToString());

            if (mainPageItem == null)
                return;

            if (mainPageItem.IsPageEnabled == false)
                return;
            
            var contentList = new List<IRow> {new Row(mainPageItem.CaptionName, string.Empty)};
            
            if (ModelClass.Instance.SystemData.OffGrid)
                contentList.Add(new Row(Resources.RS_Spitzenverbrauch,
                                        string.Format("{0}kW ({1})",
                                                      Math.Round(_verbrauchModel.VerbrauchsleistungMax, 1),
                                                      _verbrauchModel.VerbrauchsleistungMaxZeit)));

            contentList.Add(new Row(Resources.RS_Gesamtverbrauch,
                                    Math.Round(_verbrauchModel.Verbrauch.Jahreswert, 0) + "kWh"));

            Add(mainPageItem.ClassName, contentList);
        }

        /// <summary>
        /// Adds the overall power and battery energy, then one Group per cluster. Every cluster
        /// group is expanded and gets Guid.Empty as its id, so it is not tied to a model object the
        /// way module field groups are.
        /// </summary>
        private void GetCluster()
        {
            var mainPageItem = PageCatalog.GetMainPageByName(MainPagesEnum.ucClusters.ToString());

            if (mainPageItem == null)
                return;

            if (mainPageItem.IsPageEnabled == false)
                return;
            
            var contentList = new List<IRow>
                                  {
                                      new Row(mainPageItem.CaptionName, string.Empty),
                                      new Row(Resources.RS_Gesamtleistung, _clusterkonfigurationModel.GesamtLeistungEineNachkommastelle + "kW"),
                                      new Row(Resources.RS_Gesamtbatterieenergie, Math.Round(_clusterkonfigurationModel.GesamtBatterieenergieKwh,0) + "kWh")
                                  };

            // Count() is the LINQ extension; the loop also indexes Clusters, so the collection
            // must support an indexer.
            for (int i = 0; i < _clusterkonfigurationModel.Clusters.Count(); i++)
            {
                var group = new Group(_clusterkonfigurationModel.Clusters[i].ClusterName,
                                      string.Empty, true, Guid.Empty);

                // Formats as "count * name"; for example, 3 inverters of a model named X show "3 *
                // X". The battery row below uses the same format.
                group.Content.Add(new Row(Resources.RS_Wechselrichter,
                                            string.Format("{0} * {1}", 
                                                    _clusterkonfigurationModel.Clusters[i].AnzahlWR.Value, 
                                                    _clusterkonfigurationModel.Clusters[i].BattWechselrichter.Parameter.Name)));
                group.Content.Add(new Row(Resources.RS_Batterie,
                                            string.Format("{0} * {1}",
                                                    _clusterkonfigurationModel.Clusters[i].AnzahlBatt.Value, 
                                                    _clusterkonfigurationModel.Clusters[i].Batterie.Parameter.Name)));
                group.Content.Add(new Row(Resources.RS_Leistung, _clusterkonfigurationModel.Clusters[i].GetClusterleistung+"kW"));
                group.Content.Add(new Row(Resources.RS_Batterieenergie, Math.Round(_clusterkonfigurationModel.Clusters[i].BattKap_kWh,0)+"kWh"));

                contentList.Add(group);
            }

            Add(mainPageItem.ClassName, contentList);
        }

        /// <summary>
        /// Adds one Group per PV system, with only the first one expanded. Each group takes its id
        /// from the first module area in that system's summary, so every system needs at least one
        /// module area. Each sub-system then adds two rows: its inverter, and its MPP wiring text.
        /// </summary>
        private void GetInverter()
        {
            var mainPageItem = PageCatalog.GetMainPageByName(MainPagesEnum.ucInverters.ToString());

            if (mainPageItem == null)
                return;

            if (mainPageItem.IsPageEnabled == false)
                return;
            
            var contentList = new List<IRow> {new Row(mainPageItem.CaptionName, string.Empty)};

            for (var i = 0; i < _tiledPvSystems.Count; i++)
            {
                var system = _tiledPvSystems[i];
                var summary = new PvSystemSummary(system);

                var group = new Group(summary.Bezeichnung,
                                      string.Empty, (i == 0), summary.ModuleAreas()[0].ModulfeldId);
                
                for (int j = 0; j < system.Count; j++)
                    {
                        var subSystem = system[j];
                        // The label is the inverter caption, a 1-based position and the repeat
                        // count; the second sub-system used 4 times reads "<caption> 2 (4x)".
                        var puffer = string.Format("{0} {1} ({2}x)", Resources.RS_Wechselr,(j+1), subSystem.Haeufigkeit);
                        var t2 = subSystem.Inverter.Name;
                    
                        group.Content.Add(new Row(puffer, t2));

                        group.Content.Add(new Row(Resources.RS_Verschaltung, subSystem.MppText));
                    }
                
                contentList.Add(group);
            }

            Add(mainPageItem.ClassName, contentList);
        }

        /// <summary>
        /// Chooses one investment cost figure. It defaults to the general economy model with that
        /// model's own unit. The US economy replaces it, and off-grid replaces it again, so
        /// off-grid wins when both flags are set. The two overrides append the current culture's
        /// currency symbol without a space.
        /// </summary>
        private void GetOekonomie()
        {
            var mainPageItem = PageCatalog.GetMainPageByName(MainPagesEnum.ucEconomy.ToString());

            if (mainPageItem == null)
                return;

            if (mainPageItem.IsPageEnabled == false)
                return;

            var List = new List<IRow> { new Row(mainPageItem.CaptionName, string.Empty) };

            float puffer = ModelClass.Instance.EconomyModel.Investitionskosten;
            string pufferText = Math.Round(puffer, 2) + " " + ModelClass.Instance.EconomyModel.InvestitionskostenEinheit;

            if (ModelClass.Instance.SystemData.WithUSEconomy)
            {
                puffer = ModelClass.Instance.EconomyNAModel.SystemCosts;
                pufferText = Math.Round(puffer, 2) + "" + NumberFormatInfo.CurrentInfo.CurrencySymbol;
            }

            if (ModelClass.Instance.SystemData.OffGrid)
            {
                // Convert.ToInt32 rounds to a whole number (half to even, so 1234.5 becomes 1234),
                // which leaves the following Math.Round to two decimals with nothing to round.
                puffer = (Convert.ToInt32(ModelClass.Instance.EconomyOffGridModel.Gesamtkosten));
                pufferText = Math.Round(puffer, 2) + "" + NumberFormatInfo.CurrentInfo.CurrencySymbol;
            }

            List.Add(new Row(Resources.RS_Investitionskosten, pufferText));

            // Tariff rows appear only with this economy flag set, and the demand tariff row only
            // when the system also has consumption.
            if (ModelClass.Instance.SystemData.WithPVSOLEconomy)
            {
                var tar = ModelClass.Instance.ProductionTariffModel;
                List.Add(new Row(Resources.RS_Einspeisetarif, tar.FullName));
                if (ModelClass.Instance.SystemData.HasConsumption)
                {
                    List.Add(new Row(Resources.RS_Bezugstarif,
                                           ModelClass.Instance.DemandTariffModel.FullName));
                }
            }

            Add(mainPageItem.ClassName, List);
        }
        #endregion helper methods
    }
}

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// A plain caption and value pair. The protected parameterless constructor lets Group set both
    /// texts through the properties itself.
    /// </summary>
    public class Row : IRow
    {
        #region private member fields

        private string _text1;
        private string _text2;
        #endregion private member fields

        #region constructor

        public Row(string aText1, string aText2)
        {
            Text1 = aText1;
            Text2 = aText2;
        }

        protected Row()
        {
        }

        #endregion constructor

        #region Implementation of IRow

        public string Text1
        {
            get { return _text1; }
            set { _text1 = value; }
        }

        public string Text2
        {
            get { return _text2; }
            set { _text2 = value; }
        }

        #endregion Implementation of IRow
    }

    /// <summary>
    /// A Row that also holds nested rows, an expanded state and an id. Consumers use the id to
    /// relate the group to a module field; cluster groups use Guid.Empty.
    /// </summary>
    public class Group : Row
    {
        #region private member fields

        private List<Row> _content;
        private Guid _id;
        private bool _isExpanded;
        #endregion private member fields

        #region constructor

        public Group(string aText1, string aText2, bool aIsExpanded, Guid aId)
        {
            Text1 = aText1;
            Text2 = aText2;
            IsExpanded = aIsExpanded;
            Id = aId;

            // Content starts as an empty list, so the builders can call Content.Add right after
            // construction.
            Content = new List<Row>();
        }

        #endregion constructor

        #region Properties

        public List<Row> Content
        {
            get { return _content; }
            set { _content = value; }
        }


        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; }
        }
        #endregion Properties
    }
}
