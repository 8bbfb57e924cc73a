/*
 * Builds an XML-serializable OffGridData object from the off-grid view models and writes it to a
 * file. ExportOffGridData creates one empty OffGridData and passes it through four fill steps:
 * consumption, generator, cluster and economy. Each step creates and assigns its own section of
 * that shared object, and nested helpers fill the battery, battery-inverter and priority
 * sub-objects. Floating-point values are converted with ToInvString, while the other values use
 * ToString. The file is opened only after every section is set, so an exception in a fill step
 * means no file is written.
 */
using QuareTix.ViewModels;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;
using System.Runtime.CompilerServices;

namespace OffGridMapping
{
    /// <summary>
    /// Holds no state: every method works only on its arguments, so one instance can be reused for
    /// several exports.
    /// </summary>
    class OffGridDataMapper
    {
      
        /// <summary>
        /// Replaces data.ClustersData with a new section holding the selected MC box, the autonomy
        /// and design-window settings, and one ClusterType per entry of clusterKonfig.Clusters in
        /// the same order. For example, three clusters give a Cluster array of exactly three
        /// elements at indices 0 to 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillClusterData(ClusterkonfigurationModel clusterKonfig, QuareTix.Serialization.OffGridData data)
        {
            data.ClustersData = new QuareTix.Serialization.OffGridDataClustersData();
            data.ClustersData.MCBox = new QuareTix.Serialization.OffGridDataClustersDataMCBox();
            data.ClustersData.MCBox.ID = clusterKonfig.selectedMcBox.Id.ToString();
            data.ClustersData.MCBox.Name = clusterKonfig.selectedMcBox.Name;
            data.ClustersData.MCBox.MaxCurrent = clusterKonfig.selectedMcBox.MaxCurrent.ToInvString();

            data.ClustersData.Autonomiezeit = clusterKonfig.Soll_AutonomieZeit.Value.ToInvString();
            data.ClustersData.Auslegungsfenster = clusterKonfig.Auslegungsfenster.Value.ToString();
            // The array is sized from Clusters.Count before the loop, and the loop writes each
            // index once, so no slot is left null.
            data.ClustersData.Cluster = new QuareTix.Serialization.ClusterType[clusterKonfig.Clusters.Count];
            for (int i = 0; i < clusterKonfig.Clusters.Count; i++)
            {
                QuareTix.Serialization.ClusterType serializedClusterType = new QuareTix.Serialization.ClusterType();
                serializedClusterType.ClusterName = clusterKonfig.Clusters[i].ClusterName;
                serializedClusterType.AnzahlWR = clusterKonfig.Clusters[i].AnzahlWR.Value.ToString();
                serializedClusterType.AnzahlBatt = clusterKonfig.Clusters[i].AnzahlBatt.Value.ToString();
                serializedClusterType.AnzahlBattReihe = clusterKonfig.Clusters[i].AnzahlBattReihe.ToString();
                serializedClusterType.Batterie = new QuareTix.Serialization.ClusterTypeBatterie();
                // FillBatteryData fills the charging fields only; the battery ID is set on the
                // same object by the next line.
                this.FillBatteryData(clusterKonfig.Clusters[i].Batterie, serializedClusterType.Batterie);
                serializedClusterType.Batterie.BatterieId = clusterKonfig.Clusters[i].Batterie.Parameter.ID.ToString();
                // The inverter object must exist before the next call. FillBatteryInverterData
                // receives the whole ClusterType and writes into its Batteriewechselrichter
                // property, so without this line it would dereference null.
                serializedClusterType.Batteriewechselrichter = new QuareTix.Serialization.ClusterTypeBatteriewechselrichter();
                this.FillBatteryInverterData(clusterKonfig.Clusters[i].BattWechselrichter, serializedClusterType);
                serializedClusterType.Batteriewechselrichter.BatterieInvId = clusterKonfig.Clusters[i].BattWechselrichter.Parameter.ID.ToString();
                data.ClustersData.Cluster[i] = serializedClusterType;
            }
           
        }
        
        /// <summary>
        /// Replaces data.WirtschaftlichkeitOffGrid with the interest, price and cost settings and
        /// one KomponenteType per priced product.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillEconomyData(EconomyOffGridModel econModel, QuareTix.Serialization.OffGridData data)
        {
            data.WirtschaftlichkeitOffGrid = new QuareTix.Serialization.OffGridDataWirtschaftlichkeitOffGrid();
            data.WirtschaftlichkeitOffGrid.Kapitalzins = econModel.Kapitalzins.Value.ToInvString();
            data.WirtschaftlichkeitOffGrid.Preissteigerung = econModel.Preissteigerung.Value.ToInvString();
            data.WirtschaftlichkeitOffGrid.Arbeitskosten = econModel.Arbeitskosten.Value.ToInvString();
            data.WirtschaftlichkeitOffGrid.Brennstoffkosten = econModel.Brennstoffkosten.Value.ToInvString();
            data.WirtschaftlichkeitOffGrid.Betrachtungszeitraum = econModel.Betrachtungszeitraum.Value.ToString();
            data.WirtschaftlichkeitOffGrid.Kabelkosten = econModel.Kabelkosten.Value.ToInvString();
            data.WirtschaftlichkeitOffGrid.SonstigeKosten = econModel.SonstigeKosten.Value.ToInvString();

            // A separate counter is needed because the products are walked with foreach. The array
            // is sized to ProdukteMitPreis.Count, so four products land at indices 0 to 3.
            int i = 0;
            data.WirtschaftlichkeitOffGrid.Komponente = new QuareTix.Serialization.KomponenteType[econModel.ProdukteMitPreis.Count];
            foreach (ProduktMitPreis oneProdukt in econModel.ProdukteMitPreis)
            {
                data.WirtschaftlichkeitOffGrid.Komponente[i] = new QuareTix.Serialization.KomponenteType();
                data.WirtschaftlichkeitOffGrid.Komponente[i].Komponente = oneProdukt.TypeOfProduct.ToString();
                // The Id field receives the product name, not a numeric ID.
                data.WirtschaftlichkeitOffGrid.Komponente[i].Id = oneProdukt.ProductName;
                data.WirtschaftlichkeitOffGrid.Komponente[i].Kosten = oneProdukt.Kosten.ToInvString();
                data.WirtschaftlichkeitOffGrid.Komponente[i].Lebensdauer = oneProdukt.Lebensdauer.ToInvString();
                i++;
            }
        }

        /// <summary>
        /// Replaces data.Verbrauch with the load-shedding and power-input settings and the two
        /// priority blocks. It also creates data.PVGenerator from the consumption model's
        /// SolarAuslegungszeitraum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillConsumptionData(VerbrauchModel verbrauch, QuareTix.Serialization.OffGridData data)
        {
            data.Verbrauch = new QuareTix.Serialization.OffGridDataVerbrauch();
            data.Verbrauch.Lastabwurf = verbrauch.Lastabwurf.Value.ToString();
            data.Verbrauch.LeistungEingebenStattBerechnen = verbrauch.LeistungEingebenStattBerechnen.Value.ToString();
            data.Verbrauch.LeistungEingabe = verbrauch.LeistungEingabe.Value.ToInvString();

            // Each PrioData is created here before being handed to FillPrioData, which only
            // assigns fields and does not allocate the object.
            data.Verbrauch.Prio1 = new QuareTix.Serialization.PrioData();
            this.FillPrioData(verbrauch.Prio1.Prio, data.Verbrauch.Prio1);
            data.Verbrauch.Prio2 = new QuareTix.Serialization.PrioData();
            this.FillPrioData(verbrauch.Prio2.Prio, data.Verbrauch.Prio2);

            // This is the only place in the mapper that sets PVGenerator; the section carries just
            // the design period.
            data.PVGenerator = new QuareTix.Serialization.OffGridDataPVGenerator();
            data.PVGenerator.Auslegungszeitraum = verbrauch.SolarAuslegungszeitraum.ToString();
        }

        /// <summary>
        /// Replaces data.ZusatzgeneratorData with the generator ID, the generator current and the
        /// SOC start block. It copies inline, from zusatzgenerator.SOCStart, the same fields that
        /// FillPrioData copies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillGeneratorData(ZusatzgeneratorModel zusatzgenerator, QuareTix.Serialization.OffGridData data)
        {
            data.ZusatzgeneratorData = new QuareTix.Serialization.OffGridDataZusatzgeneratorData();
            data.ZusatzgeneratorData.GeneratorId = zusatzgenerator.Parameter.ID.ToString();
            data.ZusatzgeneratorData.Generatorstrom = zusatzgenerator.Generatorstrom.Value.ToInvString();
            data.ZusatzgeneratorData.SOCStart = new QuareTix.Serialization.PrioData();
            // Times and LastStart are assigned directly without string conversion, while SOC and
            // threshold values go through ToInvString.
            data.ZusatzgeneratorData.SOCStart.Time1 = zusatzgenerator.SOCStart.Time1.Value;
            data.ZusatzgeneratorData.SOCStart.Time2 = zusatzgenerator.SOCStart.Time2.Value;
            data.ZusatzgeneratorData.SOCStart.SOC1 = zusatzgenerator.SOCStart.SOC1.Value.ToInvString();
            data.ZusatzgeneratorData.SOCStart.SOC2 = zusatzgenerator.SOCStart.SOC2.Value.ToInvString();
            data.ZusatzgeneratorData.SOCStart.SOC3 = zusatzgenerator.SOCStart.SOC3.Value.ToInvString();
            data.ZusatzgeneratorData.SOCStart.SOC4 = zusatzgenerator.SOCStart.SOC4.Value.ToInvString();
            data.ZusatzgeneratorData.SOCStart.LastStart = zusatzgenerator.SOCStart.LastStart.Value;
            data.ZusatzgeneratorData.SOCStart.StartLastSchwelle = zusatzgenerator.SOCStart.StartLastschwelle.Value.ToInvString();
            data.ZusatzgeneratorData.SOCStart.StoppLastSchwelle = zusatzgenerator.SOCStart.StoppLastschwelle.Value.ToInvString();
            
        }
       
        /// <summary>
        /// Fills all four sections into one new OffGridData, then serializes it as XML to fileName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExportOffGridData(string fileName, ModelClass model)
        {
            QuareTix.Serialization.OffGridData data = new QuareTix.Serialization.OffGridData();
            this.FillConsumptionData(model.VerbrauchData, data);
            this.FillGeneratorData(model.ZusatzgeneratorData, data);

            this.FillClusterData(model.Clusterkonfiguration, data);
            this.FillEconomyData(model.EconomyOffGridModel, data);

            // StreamWriter creates or overwrites fileName, and the using block closes it even when
            // Serialize throws.
            using (System.IO.TextWriter writer = new System.IO.StreamWriter(fileName)) 
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(QuareTix.Serialization.OffGridData)); 
                serializer.Serialize(writer, data);
            }
        }

        /// <summary>
        /// Expects cluster.Batteriewechselrichter to be created already. It assigns the three SOC
        /// stages and the two time pairs but not the inverter ID, which FillClusterData sets after
        /// this call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillBatteryInverterData(BatteriewechselrichterModel model, QuareTix.Serialization.ClusterType cluster)
        {
            // The SOC stages are written with ToInvString, so decimal separators do not depend
            // on the current culture.
            cluster.Batteriewechselrichter.SOCStufe1 = model.SOCStufe1.Value.ToInvString();
            cluster.Batteriewechselrichter.SOCStufe2 = model.SOCStufe2.Value.ToInvString();
            cluster.Batteriewechselrichter.SOCStufe3 = model.SOCStufe3.Value.ToInvString();
            // Time values are copied as they are rather than formatted.
            cluster.Batteriewechselrichter.Time1Stufe1 = model.Time1Stufe1.Value;
            cluster.Batteriewechselrichter.Time2Stufe1 = model.Time2Stufe1.Value;
            cluster.Batteriewechselrichter.Time1Stufe2 = model.Time1Stufe2.Value;
            cluster.Batteriewechselrichter.Time2Stufe2 = model.Time2Stufe2.Value;

        }

        /// <summary>
        /// Assigns the charge settings into a battery object the caller has already created.
        /// CalculateLadeMax and UseStandardLoadValues use ToString, the other values ToInvString,
        /// and the model's Cycle2 and Cycle3 map to Zyklus2 and Zyklus3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillBatteryData(BatterieModel model, QuareTix.Serialization.ClusterTypeBatterie battery)
        {
            battery.CalculateLadeMax = model.CalculateLadeMax.Value.ToString();
            battery.ILadeMaxProzent = model.ILadeMaxProzent.Value.ToInvString();
            battery.UseStandardLoadValues = model.UseStandardLoadValues.Value.ToString();
            battery.TLade1 = model.TLade1.Value.ToInvString();
            battery.TLade2 = model.TLade2.Value.ToInvString();
            battery.TLade3 = model.TLade3.Value.ToInvString();
            battery.ULade1 = model.ULade1.Value.ToInvString();
            battery.ULade2 = model.ULade2.Value.ToInvString();
            battery.ULade3 = model.ULade3.Value.ToInvString();
            battery.ULadeFloat = model.ULadeFloat.Value.ToInvString();
            battery.Zyklus2 = model.Cycle2.Value.ToInvString();
            battery.Zyklus3 = model.Cycle3.Value.ToInvString();
        }

        /// <summary>
        /// Copies one priority block field by field into a PrioData the caller has already created.
        /// The model's StartLastschwelle and StoppLastschwelle go to StartLastSchwelle and
        /// StoppLastSchwelle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillPrioData(Prio prio, QuareTix.Serialization.PrioData prioData)
        {
            prioData.Time1 = prio.Time1.Value;
            prioData.Time2 = prio.Time2.Value;
            prioData.SOC1 = prio.SOC1.Value.ToInvString();
            prioData.SOC2 = prio.SOC2.Value.ToInvString();
            prioData.SOC3 = prio.SOC3.Value.ToInvString();
            prioData.SOC4 = prio.SOC4.Value.ToInvString();
            prioData.LastStart = prio.LastStart.Value;
            prioData.StartLastSchwelle = prio.StartLastschwelle.Value.ToInvString();
            prioData.StoppLastSchwelle = prio.StoppLastschwelle.Value.ToInvString();
        }
    }
}
