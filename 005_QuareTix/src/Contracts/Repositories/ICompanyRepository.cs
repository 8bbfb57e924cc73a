/*
 * Extends the generic company repository with one query that returns the companies matching a
 * specification the caller supplies.
 */
using System.Collections.Generic;
using QuareTix.Interfaces;
using QuareTix.Interfaces.Repositories;
using QuareTix.Contracts.Model;

namespace QuareTix.Contracts.Repositories
{
	public interface ICompanyRepository : IRepository<Company>
	{
		IEnumerable<Company> FindCompaniesBySpec(ISpecification<Company> specification);
	}
}
