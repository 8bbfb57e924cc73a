/*
 * Builds a default tariff record with preset location, payout duration and three tariff tables,
 * and exposes it for data-contract serialization. The constructor fills every serialized property,
 * so a new instance is usable without further setup. FullName and SelectableTariffs derive display
 * text and a one-entry lookup from Name, InstallationType and ID. Each tariff table is a TariffVm
 * whose RangeValues list holds entries that pair a Range and a Key with a Value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuareTix.ViewModels;
using QuareTix.Properties;

namespace QuareTix.Deklarationen.Entities
{
    /// <summary>
    /// IsReference = true makes the data-contract serializer preserve object identity, so shared
    /// references and cycles are written once and referenced rather than duplicated.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ProductionTariffModel
    {
        /// <summary>
        /// These defaults apply only to instances created with new; DataContractSerializer builds
        /// objects without running constructors, so deserialized instances get only the values
        /// stored in the stream.
        /// </summary>
        public ProductionTariffModel()
        {
            this.InstallationType = Resources.RSl_Dachintegrierte_Anlage;
            this.Name = "Eingespeiste Energie";
            // ID is a fixed Guid, so every default instance has the same ID and the same
            // SelectableTariffs key. The concept and entry ids below come from Guid.NewGuid and
            // differ per instance.
            this.ID = new Guid("1e03d6c9-e9aa-4022-b38b-59fec8a88ef7");
            this.CountryId = new Guid("9f7b9853-ee55-4028-b625-93a73c7ec79f");
            this.CountryName = "Deutschland";
            this.CountryIso = "de";
            this.City = "12957 Berlin";
            this.StateID = new Guid("9ed2b43b-8849-438b-ae7d-03acfc7ed3b0");
            this.StateName = "Berlin";
            this.PayoutDuration = 20;
            this.ValidFrom = new DateTime(2011, 01, 01);
            this.Zoning = true;
            this.FullYearPayout = false;

            // A single Range of 0 with four entries at ascending Keys 0, 30, 100 and 1000.
            this.FeedInTariff = new TariffVm()
            {
                ProductionTariffConceptId = Guid.NewGuid(),
                TariffConcept = ProductionTariffConcept.FeedIn,
                TariffUnit = "Einheit Währung/ kWh",
                RangeValues = new List<ProductionTariffRangeValues>
                {
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 0,
                        Key = 0,
                        Value = 0.2874,
                    },
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 0,
                        Key = 30,
                        Value = 0.2733
                    },
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 0,
                        Key = 100,
                        Value = 0.2586
                    },
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 0,
                        Key = 1000,
                        Value = 0.2156
                    }
                },
            };

            // Two Range groups, 0 and 30, each with Keys 0, 30, 100 and 500, and the Key 500 entry
            // has Value 0 in both. Each nonzero Range 30 value is the Range 0 value at the same
            // Key plus 0.0438, e.g. 0.1236 + 0.0438 = 0.1674.
            this.ConsumptionTariff = new TariffVm()
            {
                ProductionTariffConceptId = Guid.NewGuid(),
                TariffConcept = ProductionTariffConcept.Consumption,
                TariffUnit = "Einheit Währung/ kWh",
                RangeValues = new List<ProductionTariffRangeValues>
                {
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 0,
                        Key = 0,
                        Value = 0.1236,
                    },
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 0,
                        Key = 30,
                        Value = 0.1095
                    },
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 0,
                        Key = 100,
                        Value = 0.0948
                    },
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 0,
                        Key = 500,
                        Value = 0
                    },
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 30,
                        Key = 0,
                        Value = 0.1674,
                    },
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 30,
                        Key = 30,
                        Value = 0.1533
                    },
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 30,
                        Key = 100,
                        Value = 0.1386
                    },
                    new ProductionTariffRangeValues
                    {
                        Id = Guid.NewGuid(),
                        Range = 30,
                        Key = 500,
                        Value = 0
                    }
                },
            };

            // Starts with an empty, non-null list, so readers of GenerationTariff.RangeValues can
            // enumerate it without a null check but find no entries until some are added.
            this.GenerationTariff = new TariffVm()
            {
                ProductionTariffConceptId = Guid.NewGuid(),
                TariffConcept = ProductionTariffConcept.Generation,
                TariffUnit = "Einheit Währung/ kWh",
                RangeValues = new List<ProductionTariffRangeValues>(),
            };
        }

        /// <summary>
        /// Builds a new dictionary on every read holding the single entry ID to FullName, so
        /// changes to the returned dictionary do not affect the model.
        /// </summary>
        public Dictionary<Guid,string> SelectableTariffs
        {
            get
            {
                var ret = new Dictionary<Guid, string>();
                ret.Add(this.ID,this.FullName);
                return ret;
            }
        }

        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string CountryName { get; set; }
        [DataMember]
        public Guid CountryId { get; set; }
        [DataMember]
        public string CountryIso { get; set; }
        [DataMember]
        public Guid ID { get; set; }
        [DataMember]
        public string InstallationType { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int PayoutDuration { get; set; }
        [DataMember]
        public Guid StateID { get; set; }
        [DataMember]
        public string StateName { get; set; }
        [DataMember]
        public bool Zoning { get; set; }
        [DataMember]
        public DateTime ValidFrom { get; set; }

        [DataMember] 
        public TariffVm FeedInTariff { get; set; }
        [DataMember] 
        public TariffVm GenerationTariff { get; set; }
        [DataMember]
        public TariffVm ConsumptionTariff { get; set; }

        /// <summary>
        /// For a default instance this is "Eingespeiste Energie - " followed by the resource text.
        /// It has no DataMember, so it is not serialized and is recomputed from the two serialized
        /// properties after loading.
        /// </summary>
        public string FullName
        {
            get
            {
                return Name + " - " + InstallationType;
            }
        }

        /// <summary>
        /// Lacks [DataMember], so its value is not serialized and reads false after
        /// deserialization.
        /// </summary>
        public bool FullYearPayout { get; set; }
    }
}
