/*
 * Declares the entry points that open the database editing views and return their results to the
 * caller.
 */
using System;
using System.Collections.Generic;
using QuareTix.ViewModels;

namespace QuareTix.DB
{
	public interface IDBViewLoader
	{
		void ExportDB();
		void ImportDB();
		Guid LoadCompanyEditView(bool readOnly, Guid SelectedCompanyID);
		/// <summary>
		/// ok is passed by ref, so the callee can write a second result back alongside the returned
		/// list; enhancedConstraints is a predicate over IProduct.
		/// </summary>
		List<IProduct> LoadInvGridView(bool readOnly, List<Guid> selectedProductIDs, ref bool ok, Func<IProduct, bool> enhancedConstraints);
		IProduct LoadPVModuleView(bool readOnly, Guid selectedProductID, ref bool ok, bool withProductSelection);
		int LoadProductEditView(Guid ProductTypeId, Guid productID, bool readOnly, bool isNewProduct);
		int EditDemandTarif(DbDemandTarifEditViewModel demandTariffViewModel);
		int EditDbItem(object viewModel);
		void EditListsElements(DbListEditViewModel dbListEditViewModel);
	}
}
