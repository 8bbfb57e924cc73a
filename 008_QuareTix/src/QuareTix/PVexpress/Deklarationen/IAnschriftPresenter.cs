/*
 * Contract for an address presenter: it holds an Adresse, lists countries plainly and translated,
 * and formats an address as text for a given country name and code.
 */
using AutoMapper;
using QuareTix.Common;
using QuareTix.DB;
using QuareTix.PVexpress.Zipcode;
using System.Collections.Generic;

namespace QuareTix.PVexpress.Deklarationen
{
    public interface IAnschriftPresenter
    {
        List<ICountry> Countries { get; }
        Adresse Data { get; set; }
        string WriteAddressText(Adresse adresseToFormat, string countryName, string countryCode);
        List<ICountry> GetTranslatedCountries();
        /// <summary>
        /// State and city come back through out parameters, so callers receive both from one zip
        /// lookup.
        /// </summary>
        void Zipcodesearch(string zip, string isoCode2, string isoCode, out string state, out string city);
    }
}
