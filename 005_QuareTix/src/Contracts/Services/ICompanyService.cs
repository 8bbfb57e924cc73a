/*
 * Declares company operations: creating, adding and changing companies, listing them in pages, and
 * looking them up by id, by favorites or by a user-defined flag.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using QuareTix.Contracts.Model;
using QuareTix.Interfaces.Repositories;
using QuareTix.TelriLor;
using QuareTix.ViewModels;

namespace QuareTix.Contracts.Services
{
	public interface ICompanyService
	{
		void AddCompany(Company company);
		Company NewCompany();
		void ChangeCompany(Company company);
		List<Company> FindPagedcompanys(int pageIndex, int pageCount);
		/// <summary>
		/// Unlike its overloads, this one takes a Guid and returns a single Company rather than a
		/// list.
		/// </summary>
		Company FindCompanyBySpecification(Guid id);
		List<Company> FindCompanyBySpecification(IFavorites favorites);
		List<Company> FindCompanyBySpecification(bool onlyUserdefined);
		List<Company> GetAll();
	}
}
