using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareTix.TelriLor
{
    /// <summary>
    /// Favorites hold two two-level groups: companies owning products and countries owning tarifs.
    /// A product is added under its company and a tarif under its country, so a company or country
    /// appears in favorites once one of its entries is added. Removing a company or country also
    /// drops every entry under it. The overloads taking only the product or tarif Guid remove it
    /// without naming the parent, so callers that lack the company or country Guid can still remove
    /// it.
    /// </summary>
    public interface IFavorites
    {
        #region Products

        /// <summary>
        /// Adds a product to the favorites
        /// </summary>
        /// <param name="companyGuid">Guid of company</param>
        /// <param name="prodGuid">Guid of product</param>
        void AddProduct(Guid companyGuid, Guid prodGuid);

        /// <summary>
        /// Returns all Guids with a company in favorites.
        /// </summary>
        List<Guid> GetAllCompanies();

        /// <summary>
        /// Returns all Guids with a product of a specific company in favorites.
        /// </summary>
        /// <param name="companyGuid">Guid of the company</param>
        List<Guid> GetAllProductsFromCompany(Guid companyGuid);

        /// <summary>
        /// Returns all Guids with a product in favorites
        /// </summary>
        List<Guid> GetAllProductsInFavorites();

        /// <summary>
        /// Checks if a company is in favorites.
        /// </summary>
        /// <param name="companyGuid">Guid of company</param>
        /// <returns>True, if company is in favorites.</returns>
        bool IsCompanyInFavorites(Guid companyGuid);

        /// <summary>
        /// Checks if a product is in favorites.
        /// </summary>
        /// <param name="productGuid">Guid of product</param>
        /// <returns>True, if product is in favorites</returns>
        bool IsProductInFavorites(Guid productGuid);

        /// <summary>
        /// Removes a company from favorites including all products of that company
        /// </summary>
        /// <param name="companyGuid">Guid of the company</param>
        void RemoveCompany(Guid companyGuid);

        /// <summary>
        /// Removes a product from favorites.
        /// </summary>
        /// <param name="companyGuid">Guid of the company</param>
        /// <param name="prodGuid">Guid of the product</param>
        void RemoveProduct(Guid companyGuid, Guid prodGuid);

        /// <summary>
        /// Removes a product from favorites.
        /// </summary>
        /// <param name="prodGuid">Guid of the product</param>
        void RemoveProduct(Guid prodGuid);

        #endregion

        #region Tarifs

        /// <summary>
        /// Adds a tarif to the favorites
        /// </summary>
        /// <param name="countryGuid">Guid of country</param>
        /// <param name="tarifGuid">Guid of tarif</param>
        void AddTarif(Guid countryGuid, Guid tarifGuid);

        /// <summary>
        /// Returns all Guids with a country in favorites.
        /// </summary>
        List<Guid> GetAllCountries();

        /// <summary>
        /// Returns all Guids with a tarif of a specific country in favorites.
        /// </summary>
        /// <param name="countryGuid">Guid of the country</param>
        List<Guid> GetTarifsFromCountry(Guid countryGuid);

        /// <summary>
        /// Returns all Guids with a tarif in favorites
        /// </summary>
        List<Guid> GetAllTarifsInFavorites();

        /// <summary>
        /// Checks if a country is in favorites.
        /// </summary>
        /// <param name="countryGuid">Guid of country</param>
        /// <returns>True, if country is in favorites.</returns>
        bool IsCountryInFavorites(Guid countryGuid);

        /// <summary>
        /// Checks if a tarif is in favorites.
        /// </summary>
        /// <param name="tarifGuid">Guid of tarif</param>
        /// <returns>True, if tarif is in favorites</returns>
        bool IsTarifInFavorites(Guid tarifGuid);

        /// <summary>
        /// Removes a country from favorites including all tarifs of that country
        /// </summary>
        /// <param name="countryGuid">Guid of the country</param>
        void RemoveCountry(Guid countryGuid);

        /// <summary>
        /// Removes a tarif from favorites.
        /// </summary>
        /// <param name="countryGuid">Guid of the country</param>
        /// <param name="tarifGuid">Guid of the tarif</param>
        void RemoveTarif(Guid countryGuid, Guid tarifGuid);

        /// <summary>
        /// Removes a tarif from favorites.
        /// </summary>
        /// <param name="tarifGuid">Guid of the tarif</param>
        void RemoveTarif(Guid tarifGuid);

        #endregion
    }
}
