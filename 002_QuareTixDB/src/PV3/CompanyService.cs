/*
 * Wraps a company repository with create, update and query operations for Company entities.
 * Changes are written through the repository's StoreContext: AddCompany and ChangeCompany commit
 * right away, while NewCompany only adds the company and leaves saving to a later commit. The
 * query methods build a CompanySpecification or a sort expression and turn the result into lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using QuareTix.Interfaces;
using QuareTix.Contracts;
using QuareTix.DB.PV;
using QuareTix.Contracts.Repositories;
using QuareTix.Contracts.Services;
using QuareTix.Contracts.Model;


namespace QuareTix.DB.PV3
{
    public class CompanyService : ICompanyService
    {
        readonly ICompanyRepository companyRepository;

        public CompanyService(ICompanyRepository companyRepository)
        {
            this.companyRepository = companyRepository;
        }

        public void AddCompany(Company company)
        {
            companyRepository.Add(company);
            companyRepository.StoreContext.Commit();
        }

        /// <summary>
        /// A new user-defined company under a new ID, stored with the next commit.
        /// </summary>
        public Company NewCompany()
        {
            // DateTime.Now is read twice, so the two timestamps may differ slightly. The creator
            // recorded is the operating-system user name of the running process.
            Company company = Company.CreateCompany(Guid.NewGuid(), string.Empty, DateTime.Now, DateTime.Now, System.Environment.UserName);
            company.IsUserDefined = true;
            companyRepository.Add(company);
            return company;
        }

        public void ChangeCompany(Company company)
        {
            // Only UpdatedAt is set here; any other edits to save must already have been made on
            // the passed company before this call commits.
            company.UpdatedAt = DateTime.Now;
            companyRepository.StoreContext.Commit();
        }

        public Company FindCompanyBySpecification(Guid id)
        {
            CompanySpecification spec = new CompanySpecification { SearchID = id };
            // An unknown id gives null rather than an exception.
            return companyRepository.FindCompaniesBySpec(spec).FirstOrDefault();
        }

        public List<Company> FindPagedcompanys(int pageIndex, int pageCount)
        {
            ParameterExpression entity = Expression.Parameter(typeof(Company), "line");
            // Builds the expression line => line.Name at run time so the repository can order each
            // page by company name; the true flag is passed through unchanged.
            MemberExpression nameExpression = Expression.Property(entity, typeof(Company).GetProperty("Name"));

            return companyRepository.GetPagedElements(pageIndex, pageCount, Expression.Lambda<Func<Company, string>>(nameExpression, entity), true).ToList(); 
        }
 
        public List<Company> FindCompanyBySpecification(QuareTix.TelriLor.IFavorites favorites)
        {
            // OnlyFavorites is set so that the search is limited to the passed favorites.
            CompanySpecification spec = new CompanySpecification { Favorites = favorites, OnlyFavorites = true };
            return companyRepository.FindCompaniesBySpec(spec).ToList();
        }

        public List<Company> FindCompanyBySpecification(bool onlyUserdefined)
        {
            CompanySpecification spec = new CompanySpecification { OnlyUserdefined = onlyUserdefined};
            return companyRepository.FindCompaniesBySpec(spec).ToList();
        }

        public List<Company> GetAll()
        {
            // The result is sorted by Name here, whatever order the repository returns.
            return companyRepository.GetAll().OrderBy(c => c.Name).ToList();
        }
    }
}
