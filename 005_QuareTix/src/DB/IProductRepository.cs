/*
 * Declares product and company data access with a settable ProductTypeID and an optional
 * EnhancedConstraints predicate over products. Lookups are overloaded, and each overload adds one
 * more filter argument: favorites, company, user data sets, unavailable products, then
 * certificates. Favorites handling, copying, creation, deletion with commit, refresh and a save
 * call complete the contract.
 */
using System;
using System.Collections.Generic;

namespace QuareTix.DB
{
    public interface IProductRepository
    {

        Func<IProduct, bool> EnhancedConstraints { get; set; }
        Guid ProductTypeID { get; set; }
        void AddCompanyToFavorites(Guid companyGuid);
        void AddProductToFavorites(Guid companyGuid, Guid productGuid);
        ICompany CopyCompany(ICompany source);
        IProduct CopyProduct(IProduct source);
        /// <summary>
        /// Both delete methods take an untyped object rather than IProduct or ICompany, so the
        /// compiler does not check which kind of entity is passed.
        /// </summary>
        void DeleteCompanyAndCommit(object entity);
        void DeleteEntityAndCommit(object entity);
        List<ICompany> GetAllCompanies(bool onlyFavorites, bool onlyUserDefined);
        List<ICompany> GetAllCompaniesInSystem(bool onlyFavorites, bool onlyUserDefined);
        List<ICompany> GetAllCompaniesForProductType(bool onlyFavorites, bool onlyUserDefined);
        /// <summary>
        /// These overloads append a certificate Guid array and then an int country id to the two
        /// favorites and user-defined flags.
        /// </summary>
        List<ICompany> GetAllCompaniesForProductType(bool onlyFavorites, bool onlyUserDefined, Guid[] certificates );
        List<ICompany> GetAllCompaniesForProductType(bool onlyFavorites, bool onlyUserDefined, Guid[] certificates, int countryId);
        List<ICountry> GetAllCountries();
        List<ICountry> GetAllCountriesForProductType();
        List<ICellType> GetAllCellTypes();
        ICompany GetCompanyFromID(Guid companyID);
        ICompany GetCompanyFromProductID(Guid productID);
        /// <summary>
        /// Each GetEntities overload keeps the earlier parameters in the same order and appends one
        /// more, so a call can be narrowed by adding trailing arguments; the overload taking a
        /// product name string is the exception.
        /// </summary>
        List<IProduct> GetEntities();
        List<IProduct> GetEntities(bool onlyFavorites);
        List<IProduct> GetEntities(bool onlyFavorites, Guid compGuid);
        List<IProduct> GetEntities(bool onlyFavorites, Guid compGuid, bool onlyUserDataSets);
        List<IProduct> GetEntities(bool onlyFavorites, Guid compGuid, bool onlyUserDataSets, bool withNotAvailableProducts);
        List<IProduct> GetEntities(bool onlyFavorites, Guid compGuid, bool onlyUserDataSets, bool withNotAvailableProducts,Guid[] certificates);
        List<IProduct> GetEntities(bool onlyFavorites, string productName);
        IProduct GetEntityFromID(Guid productID); 
        List<ProductFieldInfo> GetFieldInfo();
        bool IsCompanyInFavorites(Guid companyGuid);
        bool IsProductInFavorites(Guid productGuid);
        ICompany NewCompany();
        IProduct NewProduct(Guid companyGuid);
        void Refresh(object obj);
        void RemoveCompanyFromFavorites(Guid companyGuid);
        void RemoveProductFromFavorites(Guid companyGuid, Guid prodGuid);
        void SaveAllChanges();
    }
}
