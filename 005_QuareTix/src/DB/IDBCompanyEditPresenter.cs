/*
 * Declares the presenter behind a company editing view. It has read-only boolean Can properties,
 * settable filter flags, a settable selected company id and parameterless action methods, with
 * Initialize declared among them.
 */
using System;
using QuareTix.Contracts.DBInterfaces;

namespace QuareTix.DB
{
	public interface IDBCompanyEditPresenter
	{
		bool CanAddCompanyToFavorites { get; }
		bool CanCopyProduct { get; }
		bool CanDeleteProduct { get; }
		bool CanEditCompany { get; }
		bool CanOk { get; }
		bool CanRemoveCompanyFromFavorites { get; }
		/// <summary>
		/// CompanyName and InternetAdress are set-only, so this interface accepts these values but
		/// never exposes them again.
		/// </summary>
		string CompanyName { set; }
		string InternetAdress { set; }
		bool OnlyFavorites { get; set; }
		bool OnlyUserDefinied { get; set; }
		Guid SelectedCompanyID { get; set; }
		void AddCompanyToFavorites();
		bool CanSave(string companyName);
		void CopyCompany();
		void DeleteCompany();
		TreeNodeAdapter GetTreeNodeAdpterFromCaption(string caption);
		void Initialize();
		void NewCompany();
		void RemoveCompanyFromFavorites();
	}
}
