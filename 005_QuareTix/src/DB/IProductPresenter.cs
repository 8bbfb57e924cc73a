/*
 * Declares the product selection presenter. Many read-only boolean properties report which actions
 * and controls apply. Settable filter flags and the selected company and product ids hold the
 * current state. Parameterless methods run the favorites, selection-list, copy, delete, ok and
 * cancel actions. Its settable IProductView property lets the presenter and the view refer to each
 * other through these two interfaces.
 */
using System;
using System.Collections.Generic;
using QuareTix.Contracts.DBInterfaces;

namespace QuareTix.DB
{
	public interface IProductPresenter
	{
		bool AddCompanyToSelectionListVisible { get; }
		/// <summary>
		/// Both column dictionaries map a Guid to a string and are read-only, while
		/// SaveVisibleColumns takes a list of strings, not Guids.
		/// </summary>
		Dictionary<Guid, string> AllVisibleColumnsDict { get; }
		bool CanAddCompanyToFavorites { get; }
		bool CanAddCompanyToSelectionList { get; }
		bool CanAddProductToFavorites { get; }
		bool CanChangeProductSelection { get; }
		bool CanCopyProduct { get; }
		bool CanDeleteProduct { get; }
		bool CanEditProduct { get; }
		bool CanNewProduct { get; }
		bool CanOk { get; }
		bool CanRemoveCompanyFromFavorites { get; }
		bool CanRemoveCompanyFromSelectionList { get; }
		bool CanRemoveProductFromFavorites { get; }
		bool CanSelectUserCreated { get; }
		bool CanShowProductSelection { get; }
		bool CanShowProductType { get; }
		string CaptionText { get; }
		/// <summary>
		/// The property has the same name as its type, so inside implementations IProductView can
		/// mean either one depending on context.
		/// </summary>
		IProductView IProductView { get; set; }
		bool OnlyCecCertifiedProducts { get; set; }
		bool OnlyUserDefinied { get; set; }
		bool RemoveCompanyFromSelectionListVisible { get; }
		Guid SelectedCompanyID { get; set; }
		Guid SelectedProductID { get; set; }
		bool ShowProductSelectionAsNode { get; set; }
		Dictionary<Guid, string> VisibleColumnsDict { get; }
		bool WithNotAvailableProducts { get; set; }
		void AddCompanyToCategory();
		void AddCompanyToFavorites();
		void AddProductToFavorites();
		void AddSelectedProductToSelectionList();
		void CopyProduct();
		void DeleteProduct();
		void FilterProduct( string productName );
		TreeNodeAdapter GetTreeNodeAdpterFromCaption(string caption);
		void Initialize();
		void NewProduct();
		void OnCancel();
		void OnOk();
		void RemoveCompanyFromCategory();
		void RemoveCompanyFromFavorites();
		void RemoveProductFromFavorites();
		void RemoveSelectedProductFromSelectionList();
		void SaveVisibleColumns(List<string> columns);
		void ShowSelectedProduct();
	}
}
