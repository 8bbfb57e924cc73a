/*
 * Company repository that inherits generic data access from GenericRepository<Company> and exposes
 * lookup by specification through ICompanyRepository.
 */
using System.Collections;
using System.Collections.Generic;
using QuareTix.Contracts;
using QuareTix.Contracts.Model;
using QuareTix.Contracts.Repositories;

namespace QuareTix.DB.PV3
{
    public class CompanyRepository: GenericRepository<Company>, ICompanyRepository
    {
        public CompanyRepository(IMainModuleContext context) : base(context) { }

        /// <summary>
        /// Hands the specification straight to the base GetBySpec and returns its result.
        /// </summary>
        public IEnumerable<Company> FindCompaniesBySpec(QuareTix.Interfaces.ISpecification<Company> specification)
        {
            return GetBySpec(specification);
        }
    }
}
