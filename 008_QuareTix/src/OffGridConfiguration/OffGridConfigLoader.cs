/*
 * Reads an off-grid configuration from an XML file into an OffGridData object and copies its
 * sections into the model objects obtained from ModelClass.Instance: consumption, additional
 * generator, cluster configuration and economy. The constructor stores those model references.
 * LoadFromFile deserializes the file, then runs four private mapping steps in a fixed order, and
 * each step writes through the getters. Component parameters are not read from the file. Each one
 * is looked up by its GUID in the Load catalogs (batteries, battery inverters, generators) and
 * converted by a service's DbObjectToCalcObject. The static AssignCalcParameters later overwrites
 * those parameters on the singleton's models with products passed in by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using QuareTix.Contracts.Model;
using QuareTix.Serialization;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PV.SaveAndLoad;
using QuareTix.PVSOL.Services;
using QuareTix.Common;

namespace OffGridConfiguration
{
    internal class OffGridConfigLoader
    {
        /// <summary>
        /// Holds the most recently deserialized file. It starts as an empty OffGridData, and a
        /// missing file in LoadFromFile leaves the previous content in place.
        /// </summary>
        OffGridData startSchluessel;

        ClusterkonfigurationModel clusterkonfiguration;

        EconomyOffGridModel economyOffGridModel;

        VerbrauchModel verbrauch;

        ZusatzgeneratorModel zusatzgenerator;

        /// <summary>
        /// Captures whatever ModelClass.Instance returns at this moment. If the singleton later
        /// replaces a model, this loader keeps writing into the old one unless the matching setter
        /// is called.
        /// </summary>
        internal OffGridConfigLoader()
        {
            this.startSchluessel = new OffGridData();
            this.SetConsumptionModel(ModelClass.Instance.VerbrauchData);
            this.SetAdditionalGeneratorModel(ModelClass.Instance.ZusatzgeneratorData);
            this.SetClusterConfiguration(ModelClass.Instance.Clusterkonfiguration);
            this.SetEconomyModel(ModelClass.Instance.EconomyOffGridModel);
        }

        internal void SetClusterConfiguration(ClusterkonfigurationModel value)
        {
            this.clusterkonfiguration = value;
        }

        internal ClusterkonfigurationModel GetClusterConfiguration()
        {
            return this.clusterkonfiguration;
        }

        internal void SetEconomyModel(EconomyOffGridModel value)
        {
            this.economyOffGridModel = value;
        }

        internal EconomyOffGridModel GetEconomyModel()
        {
            return this.economyOffGridModel;
        }

        internal void SetConsumptionModel(VerbrauchModel value)
        {
            this.verbrauch = value;
        }

        internal VerbrauchModel GetConsumptionModel()
        {
            return this.verbrauch;
        }

        internal void SetAdditionalGeneratorModel(ZusatzgeneratorModel value)
        {
            this.zusatzgenerator = value;
        }

        internal ZusatzgeneratorModel GetAdditionalGeneratorModel()
        {
            return this.zusatzgenerator;
        }

        /// <summary>
        /// A missing file returns silently and leaves every model unchanged. Otherwise the steps
        /// run in order: consumption, generator, clusters, economy. If a later step throws, for
        /// example because a catalog lookup finds no matching ID, the earlier sections are already
        /// overwritten.
        /// </summary>
        internal void LoadFromFile(string fileName)
        {

            if (!File.Exists(fileName))
                return;

            // The using block closes the file before mapping starts, so the mapping steps work
            // only on the in-memory startSchluessel.
            using (TextReader reader = new StreamReader(fileName))
            {
                var serializer = new XmlSerializer(typeof(OffGridData));
                this.startSchluessel = serializer.Deserialize(reader) as OffGridData;
            }

            this.YearData();
            this.ZusatzgeneratorData();
            this.ClustersAndMgrControl();
            this.EconomyData();
        }

        /// <summary>
        /// Liefert zurück, ob ein Zusatzgenerator in Betrieb ist
        /// </summary>
        internal bool ReadGeneratorOperation(string fileName)
        {
            // Unlike LoadFromFile, this method does not check that the file exists and does not
            // touch startSchluessel or any model. It deserializes the whole file separately only
            // to read the GeneratorBetrieb flag.
            using (TextReader reader = new StreamReader(fileName))
            {
                var serializer = new XmlSerializer(typeof(OffGridData));
                var data = serializer.Deserialize(reader) as OffGridData;

                return data.ZusatzgeneratorData.GeneratorBetrieb;
            }
        }

        /// <summary>
        /// Kopiert Daten aus dem XML in das Modell
        /// </summary>
        /// <param name="akkuInverter"> Ziel-Akkuinverter</param>
        /// <param name="xmlAkkuInverter"> XML-Akkuinverter</param>
        internal void MapBatteryInverter(BatteriewechselrichterModel akkuInverter, ClusterTypeBatteriewechselrichter xmlAkkuInverter)
        {
            // The SOC levels are converted with ToInt, and the four switching times are copied
            // without conversion. ClustersAndMgrControl sets the same seven fields inline for each
            // cluster.
            akkuInverter.SOCStufe1.Value = xmlAkkuInverter.SOCStufe1.ToInt();
            akkuInverter.SOCStufe2.Value = xmlAkkuInverter.SOCStufe2.ToInt();
            akkuInverter.SOCStufe3.Value = xmlAkkuInverter.SOCStufe3.ToInt();
            akkuInverter.Time1Stufe1.Value = xmlAkkuInverter.Time1Stufe1;
            akkuInverter.Time2Stufe1.Value = xmlAkkuInverter.Time2Stufe1;
            akkuInverter.Time1Stufe2.Value = xmlAkkuInverter.Time1Stufe2;
            akkuInverter.Time2Stufe2.Value = xmlAkkuInverter.Time2Stufe2;
        }

        /// <summary>
        /// Kopiert Daten aus dem XML in das Modell
        /// </summary>
        /// <param name="akkuModel">Ziel-Akku</param>
        /// <param name="xmlAkku">Akku-XML</param>
        internal void MapBattery(BatterieModel akkuModel, ClusterTypeBatterie xmlAkku)
        {
            akkuModel.CalculateLadeMax.Value = xmlAkku.CalculateLadeMax.ToBool();
            akkuModel.ILadeMaxProzent.Value = xmlAkku.ILadeMaxProzent.ToDouble();
            akkuModel.UseStandardLoadValues.Value = xmlAkku.UseStandardLoadValues.ToBool();
            akkuModel.TLade1.Value = xmlAkku.TLade1.ToDouble();
            akkuModel.TLade2.Value = xmlAkku.TLade2.ToDouble();
            akkuModel.TLade3.Value = xmlAkku.TLade3.ToDouble();
            akkuModel.ULade1.Value = xmlAkku.ULade1.ToDouble();
            akkuModel.ULade2.Value = xmlAkku.ULade2.ToDouble();
            akkuModel.ULade3.Value = xmlAkku.ULade3.ToDouble();
            akkuModel.ULadeFloat.Value = xmlAkku.ULadeFloat.ToDouble();
            akkuModel.Cycle2.Value = xmlAkku.Zyklus2.ToDouble();
            akkuModel.Cycle3.Value = xmlAkku.Zyklus3.ToDouble();
        }

        /// <summary>
        /// Kopiert Daten aus dem XML in das Modell
        /// </summary>
        /// <param name="priomodel">Ziel-Prio (-model erforderlich, damit DataIndicator funktioniert)</param>
        /// <param name="xmlPrio">Start-XML-Daten</param>
        internal void MapPriority(Prio priomodel, PrioData xmlPrio)
        {
            priomodel.Time1.Value = xmlPrio.Time1;
            priomodel.Time2.Value = xmlPrio.Time2;
            priomodel.SOC1.Value = xmlPrio.SOC1.ToDouble();
            priomodel.SOC2.Value = xmlPrio.SOC2.ToDouble();
            priomodel.SOC3.Value = xmlPrio.SOC3.ToDouble();
            priomodel.SOC4.Value = xmlPrio.SOC4.ToDouble();
            priomodel.LastStart.Value = xmlPrio.LastStart;
            priomodel.StartLastschwelle.Value = xmlPrio.StartLastSchwelle.ToDouble();
            priomodel.StoppLastschwelle.Value = xmlPrio.StoppLastSchwelle.ToDouble();
        }

        private void ClustersAndMgrControl()
        {
            // Selects the MC box whose Id equals the GUID from the file. new Guid throws
            // FormatException on a malformed string, and First throws InvalidOperationException if
            // no box matches.
            this.GetClusterConfiguration().selectedMcBox =
                
                this.GetClusterConfiguration().McBoxes.First(
                (McBox mc) => mc.Id == new Guid(this.startSchluessel.ClustersData.MCBox.ID));

            this.GetClusterConfiguration().Soll_AutonomieZeit.Value =
                   this.startSchluessel.ClustersData.Autonomiezeit.ToFloat();
            this.GetClusterConfiguration().Auslegungsfenster.Value = this.startSchluessel.ClustersData.Auslegungsfenster.ToInt();

            // A fresh list replaces the previous one, so clusters from an earlier load are
            // dropped. The new clusters keep the order they have in the file.
            this.GetClusterConfiguration().Clusters = new List<ClusterModel>();

            foreach (var xmlCluster in this.startSchluessel.ClustersData.Cluster)
            {
                ClusterModel cluster;

                // AnzahlBatt and AnzahlWR are wrapped values set through Value, whereas
                // AnzahlBattReihe is assigned directly as a plain int.
                cluster = new ClusterModel()
                    {
                        ClusterName = xmlCluster.ClusterName,
                        AnzahlBatt = { Value = xmlCluster.AnzahlBatt.ToInt() },
                        AnzahlWR = { Value = xmlCluster.AnzahlWR.ToInt() },
                        AnzahlBattReihe = xmlCluster.AnzahlBattReihe.ToInt()
                    };

                MapBattery(cluster.Batterie, xmlCluster.Batterie);

                // The battery's calculation parameters come from the Load.XmlBatteries entry
                // matching BatterieId, not from the file. If the ID is unknown, First throws and
                // the cluster is not added.
                cluster.Batterie.Parameter = new BatterieService().DbObjectToCalcObject(
                    Load.XmlBatteries.First((b) => b.ID == new Guid(xmlCluster.Batterie.BatterieId)));

                cluster.BattWechselrichter.Time1Stufe1.Value =
                    xmlCluster.Batteriewechselrichter.Time1Stufe1;
                cluster.BattWechselrichter.Time2Stufe1.Value =
                    xmlCluster.Batteriewechselrichter.Time2Stufe1;
                cluster.BattWechselrichter.Time1Stufe2.Value =
                    xmlCluster.Batteriewechselrichter.Time1Stufe2;
                cluster.BattWechselrichter.Time2Stufe2.Value =
                    xmlCluster.Batteriewechselrichter.Time2Stufe2;
                cluster.BattWechselrichter.SOCStufe1.Value =
                    xmlCluster.Batteriewechselrichter.SOCStufe1.ToInt();
                cluster.BattWechselrichter.SOCStufe2.Value =
                    xmlCluster.Batteriewechselrichter.SOCStufe2.ToInt();
                cluster.BattWechselrichter.SOCStufe3.Value =
                    xmlCluster.Batteriewechselrichter.SOCStufe3.ToInt();

                // The GUID is parsed once before the lookup, so the lambda compares against a
                // ready value instead of parsing the string for every catalog entry.
                var invID = new Guid(xmlCluster.Batteriewechselrichter.BatterieInvId);
                cluster.BattWechselrichter.Parameter = new BatterieInvService().DbObjectToCalcObject(
                   Load.XmlOffGridInverters.First((inv) => inv.ID == invID));

                this.GetClusterConfiguration().Clusters.Add(cluster);
            }
        }

        private void EconomyData()
        {
            // The scalar economy values are converted one by one. Betrachtungszeitraum becomes an
            // int and the rest become doubles.
            this.GetEconomyModel().Kapitalzins.Value = this.startSchluessel.WirtschaftlichkeitOffGrid.Kapitalzins.ToDouble();
            this.GetEconomyModel().Preissteigerung.Value = this.startSchluessel.WirtschaftlichkeitOffGrid.Preissteigerung.ToDouble();
            this.GetEconomyModel().Arbeitskosten.Value = this.startSchluessel.WirtschaftlichkeitOffGrid.Arbeitskosten.ToDouble();
            this.GetEconomyModel().Brennstoffkosten.Value = this.startSchluessel.WirtschaftlichkeitOffGrid.Brennstoffkosten.ToDouble();
            this.GetEconomyModel().Betrachtungszeitraum.Value = this.startSchluessel.WirtschaftlichkeitOffGrid.Betrachtungszeitraum.ToInt();
            this.GetEconomyModel().Kabelkosten.Value = this.startSchluessel.WirtschaftlichkeitOffGrid.Kabelkosten.ToDouble();
            this.GetEconomyModel().SonstigeKosten.Value = this.startSchluessel.WirtschaftlichkeitOffGrid.SonstigeKosten.ToDouble();
            // Clearing happens before the null check, so a file without a Komponente list leaves
            // ProdukteMitPreis empty rather than keeping the previous products.
            this.GetEconomyModel().ProdukteMitPreis.Clear();
            if (this.startSchluessel.WirtschaftlichkeitOffGrid.Komponente == null)
                return;
            foreach (var komponente in this.startSchluessel.WirtschaftlichkeitOffGrid.Komponente)
            {
                // The default is Solarwechselrichter, so any string that matches no enum name
                // exactly (case included) is treated as a solar inverter. For example, "Batterie"
                // becomes TypeOfProduct.Batterie, while "batterie" stays Solarwechselrichter.
                var pType = TypeOfProduct.Solarwechselrichter;
                if (komponente.Komponente == TypeOfProduct.PVModule.ToString())
                    pType = TypeOfProduct.PVModule;
                if (komponente.Komponente == TypeOfProduct.Solarwechselrichter.ToString())
                    pType = TypeOfProduct.Solarwechselrichter;
                if (komponente.Komponente == TypeOfProduct.Batteriewechselrichter.ToString())
                    pType = TypeOfProduct.Batteriewechselrichter;
                if (komponente.Komponente == TypeOfProduct.Batterie.ToString())
                    pType = TypeOfProduct.Batterie;
                if (komponente.Komponente == TypeOfProduct.Zusatzgenerator.ToString())
                    pType = TypeOfProduct.Zusatzgenerator;

                // Cost and lifetime are parsed as float and then widened to double, so they carry
                // only float precision. For example, 0.1 becomes about 0.100000001.
                ProduktMitPreis produkt = new ProduktMitPreis(pType, komponente.Id, (double)komponente.Kosten.ToFloat(), (double)komponente.Lebensdauer.ToFloat());
                // Products are appended to ProdukteMitPreis, which is cleared at the start of
                // this section, so it holds only the products of the loaded file.
                this.GetEconomyModel().ProdukteMitPreis.Add(produkt);
            }
        }

        private void YearData()
        {
            // Lastabwurf is always taken from the file, while the two power-input values that
            // follow are optional.
            this.GetConsumptionModel().Lastabwurf.Value = this.startSchluessel.Verbrauch.Lastabwurf.ToBool();
            // Both elements must be present. If either is missing, neither model value is touched
            // and the previous values remain.
            if (this.startSchluessel.Verbrauch.LeistungEingabe != null && this.startSchluessel.Verbrauch.LeistungEingebenStattBerechnen != null)
            {
                this.GetConsumptionModel().LeistungEingebenStattBerechnen.Value = this.startSchluessel.Verbrauch.LeistungEingebenStattBerechnen.ToBool();
                this.GetConsumptionModel().LeistungEingabe.Value = this.startSchluessel.Verbrauch.LeistungEingabe.ToDouble();
            }
            MapPriority(this.GetConsumptionModel().Prio1.Prio, this.startSchluessel.Verbrauch.Prio1);
            MapPriority(this.GetConsumptionModel().Prio2.Prio, this.startSchluessel.Verbrauch.Prio2);
            // LastStart from the file is overwritten with false for both consumption priorities
            // after mapping. The generator's SOCStart keeps the value from the file.
            this.GetConsumptionModel().Prio1.Prio.LastStart.Value = false;
            this.GetConsumptionModel().Prio2.Prio.LastStart.Value = false;
            // The design period is read from the PVGenerator section, not from Verbrauch, and is
            // stored as a plain int.
            this.GetConsumptionModel().SolarAuslegungszeitraum = this.startSchluessel.PVGenerator.Auslegungszeitraum.ToInt();
        }

        private void ZusatzgeneratorData()
        {
            //generator ID auslesen
            var generator = Load.XmlGenerators.First((g) => g.ID == new Guid(this.startSchluessel.ZusatzgeneratorData.GeneratorId));
            // As with batteries and inverters, the generator parameters come from the catalog
            // entry matching GeneratorId. An unknown or malformed ID throws before Generatorstrom
            // and SOCStart are set.
            this.GetAdditionalGeneratorModel().Parameter = new GeneratorService().DbObjectToCalcObject(generator);
            this.GetAdditionalGeneratorModel().Generatorstrom.Value = this.startSchluessel.ZusatzgeneratorData.Generatorstrom.ToDouble();

            // SOCStart is a Prio, so it is filled with the same start and stop times, SOC levels
            // and load thresholds as the consumption priorities.
            this.MapPriority(this.GetAdditionalGeneratorModel().SOCStart, this.startSchluessel.ZusatzgeneratorData.SOCStart);
        }

        /// <summary>
        /// Setzt die Berechnungsparameter der Komponenten aller Cluster und des Zusatzgenerators
        /// </summary>
        /// <param name="inv">Batteriewechselrichter</param>
        /// <param name="battery">Batterie</param>
        /// <param name="generator">Zusatzgenerator</param>
        public static void AssignCalcParameters(Products_PVInvBidirectional inv, Products_PVBattery battery, Products_Generator generator)
        {
            // This static method works directly on ModelClass.Instance and not on the models
            // stored in a loader. Every cluster receives the same inverter and battery products,
            // each converted into its own calculation object. With no clusters, only the generator
            // is set.
            foreach (var cluster in ModelClass.Instance.Clusterkonfiguration.Clusters)
            {
                cluster.BattWechselrichter.Parameter =
                    new BatterieInvService().DbObjectToCalcObject(inv);

                cluster.Batterie.Parameter =
                    new BatterieService().DbObjectToCalcObject(battery);
            }

            ModelClass.Instance.ZusatzgeneratorData.Parameter =
                    new GeneratorService().DbObjectToCalcObject(generator);
        }
    }
}
