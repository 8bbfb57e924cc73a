/*
 * Declares tariff lookup by id, with a settable map from Guid to country name and a demand-tariff
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using QuareTix.Contracts.Model;

namespace QuareTix.Contracts.Services
{
	public interface ITariffService
	{
		Tariff GetTariffById(Guid id);
		Dictionary<Guid, string> TranslatedCountries { get; set; }
		bool IsDemandTarif { get; set; }
	}
}
