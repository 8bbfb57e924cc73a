using System;
using System.Runtime.Serialization;
using QuareTix.ViewModels;

namespace QuareTix.Deklarationen.Entities
{
    /// <summary>
    /// Ein Wertemodell für Tarif-Bezeichnungen.
    /// Die Tarife gelten immer für Land, Bundesland und Typ (privat, commercial).
    /// </summary>
    [DataContract(IsReference = true)]
    public class DemandTariffModel
    {

        /// <summary>
        /// Every new entry starts with the sample values below. DataContractSerializer does not run
        /// this constructor, so none of them apply to deserialized entries.
        /// </summary>
        public DemandTariffModel()
        {
            // Zoning is a plain field without DataMember. It is not serialized and reads false
            // after deserialization.
            Zoning = true;
            // Each new entry gets a fresh id, so two default entries never share one.
            ID = Guid.NewGuid();
            // The country and state ids are fixed and belong with the names set next to them.
            // Change an id and its name together.
            CountryId = new Guid("A1ADB1F0-202A-4D09-B76B-8378D87F0005");
            CountryName = "Germany";
            CountryIso = "DEU";
            CityName = "Berlin";
            StateId = new Guid("2B20D927-DDBD-49BA-9DF4-6E9FFD9CDF12");
            Name = "Berlin"; //Name of Tariff
            TypeOfCostumer = TypeOfCostumer.Residential;
            StateName = "Berlin";
            UtilityCompanyId = new Guid("12105E59-C423-46E3-B45C-857A1FA9B522");
            UtilityCompanyName = "RWE Vertrieb AG";
            ValidFrom = new DateTime(2011, 1, 1); //Start of Validity
            BaseTariff = 6.1;
            EnergyTariff = 0.21;
            // With no demand charge by default, only the base and energy tariffs add to the cost.
            DemandTariff = 0;
            // Only the base unit is set. The energy and demand units stay null, and all three
            // concepts keep the enum's default value.
            BaseTariffUnit = "euro/Jahrl";
        }

        [DataMember]
        public string CityName { get; set; }

        [DataMember]
        public Guid CountryId { get; set; }

        [DataMember]
        public string CountryIso { get; set; }

        [DataMember]
        public string CountryName { get; set; }

        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Guid StateId { get; set; }

        [DataMember]
        public string StateName { get; set; }

        [DataMember]
        public TypeOfCostumer TypeOfCostumer { get; set; }

        [DataMember]
        public Guid UtilityCompanyId { get; set; }

        [DataMember]
        public string UtilityCompanyName { get; set; }

        [DataMember]
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Basistarif
        /// </summary>
        [DataMember]
        public double BaseTariff { get; set; }

        /// <summary>
        /// Basistarif-Konzept
        /// </summary>
        [DataMember]
        public TariffConcept BaseTariffConcept { get; set; }

        /// <summary>
        /// Basistarif-Einheit
        /// </summary>
        [DataMember]
        public string BaseTariffUnit { get; set; }

        /// <summary>
        /// Anteilliger Energietarif für die Kunden für die Berechnung der Stromkosten auf Suplierrechnung
        /// </summary>
        [DataMember]
        public double EnergyTariff { get; set; }

        /// <summary>
        /// Energietarif-Konzept
        /// </summary>
        [DataMember]
        public TariffConcept EnergyTariffConcept { get; set; }

        /// <summary>
        /// Einheit für den Energietarif von Suplierrechnung
        /// </summary>
        [DataMember]
        public string EnergyTariffUnit { get; set; }

        /// <summary>
        /// Zoning Flag: wenn true, dann wird Zone verwendet, keine Städtenamen
        /// </summary>
        public bool Zoning;

        /// <summary>
        /// allgemeiner Leistungstarif
        /// </summary>
        [DataMember]
        public double DemandTariff { get; set; }

        /// <summary>
        /// Leistungstarif-Konzept
        /// </summary>
        [DataMember]
        public TariffConcept DemandTariffConcept { get; set; }

        /// <summary>
        /// Leistungs-Tarif-Einheit
        /// </summary>
        [DataMember]
        public string DemandTariffUnit { get; set; }

        public string FullName
        {
            // The result always ends with an underscore, e.g. Name "Berlin" and UtilityCompanyName
            // "Utility" give "Berlin_Utility_". A null part becomes an empty string, so a null
            // Name gives "_Utility_".
            get { return Name + "_" + UtilityCompanyName + "_"; }
        }
    }
}
