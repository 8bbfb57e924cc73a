using System;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// One production tariff: what feeding in, consuming and generating the own power pays, each
    /// as a TariffVm of its concept. Named like the Tariff columns and the project's
    /// ProductionTariffModel, so they map by name; a tariff is listed under its country, so
    /// ListableItemId is the country.
    /// </summary>
    public class ProductionTariffViewModel : IDbItem
    {
        /// <summary>
        /// Each of the three parts starts empty and already knows its concept, which is what
        /// saving stores for it.
        /// </summary>
        public ProductionTariffViewModel()
        {
            FeedInTariff = new TariffVm { TariffConcept = ProductionTariffConcept.FeedIn };
            ConsumptionTariff = new TariffVm { TariffConcept = ProductionTariffConcept.Consumption };
            GenerationTariff = new TariffVm { TariffConcept = ProductionTariffConcept.Generation };
        }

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

        public Guid StateID { get; set; }

        public string StateName { get; set; }

        public string City { get; set; }

        public string InstallationType { get; set; }

        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Payout in years.
        /// </summary>
        public int PayoutDuration { get; set; }

        /// <summary>
        /// True: each capacity band is paid at its own rate; false: the whole capacity at the rate
        /// of the band it reaches.
        /// </summary>
        public bool Zoning { get; set; }

        public TariffVm FeedInTariff { get; set; }

        public TariffVm ConsumptionTariff { get; set; }

        public TariffVm GenerationTariff { get; set; }
    }
}
