using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// One demand (purchase) tariff: a base price, a demand charge and an energy price for one
    /// utility, country, state and kind of customer. Named like the Tariff columns, so they map by
    /// name; a tariff is listed under its country, so ListableItemId is the country.
    /// </summary>
    public class DbDemandTarifEditViewModel : IDbItem
    {
        public Guid ID { get; set; }

        public string Name { get; set; }

        public bool IsUserDefined { get; set; }

        public bool IsReadOnly { get; set; }

        public bool IsAvailable { get; set; }

        public DateTime UpdatedAt { get; set; }

        public Guid ListableItemId
        {
            get { return CountryId; }
            set { CountryId = value; }
        }

        public Guid CountryId { get; set; }

        public string CountryName { get; set; }

        public string CountryIso { get; set; }

        public Guid StateId { get; set; }

        public string StateName { get; set; }

        public string City_1 { get; set; }

        /// <summary>
        /// The same value as City_1.
        /// </summary>
        public string City
        {
            get { return City_1; }
            set { City_1 = value; }
        }

        public Guid UtilityCompanyId { get; set; }

        public string UtilityCompanyName { get; set; }

        /// <summary>
        /// Utility company ID to name, for the choice.
        /// </summary>
        public Dictionary<Guid, string> UtilityCompanyDict { get; set; }

        public ICommand OnEditUtilityCompany { get; set; }

        public TypeOfCostumer TypeOfCostumer { get; set; }

        public string TypeOfCostumerToString
        {
            get { return TypeOfCostumer.ToString(); }
        }

        public double BaseTariff { get; set; }

        public string BaseTariffUnit { get; set; }

        public double DemandTariff { get; set; }

        public string DemandTariffUnit { get; set; }

        public double EnergyTariff { get; set; }

        public string EnergyTariffUnit { get; set; }
    }
}
