/*
 * Declares the product selection view as set-only data and state properties, calls to fill and
 * select, and a series of Update-prefixed button status calls.
 */
using System;
using System.Data;
using QuareTix.TelriLor;
using QuareTix.ViewModels;

namespace QuareTix.DB
{
	public interface IProductView
	{
		DataSet CompanyDataSet { set; }
		bool CrcVisible { set; }
		bool DeleteBtnEnabled { set; }
		bool OKBtnEnabled { set; }
        /// <summary>
        /// OnShowHelp is the only property in this view with a getter.
        /// </summary>
        Alsavex_ShowHelp OnShowHelp { get; set; }
		DataTable ProductTable { set; }
			DataTable ProductTypeTable { set; }
		DBProductViewModel TreeViewItemViewModel { set; }
		bool UserDefinedSelected { set; }
		bool WithNotAvailableSelected { set; }
		bool WithProductSelection { set; }
		void FillTreeView();
		void SelectCompany(Guid companyID);
		void SelectProduct(Guid productID);
		void SetGridColumnEditor(int columnIndex);
		void ShowMessage(string message);
		void UdateCopyProductBtnStatus();
		void UpdateCompanyCategoryBtnStatus();
		void UpdateCompanyFavoritesBtnStatus();
		void UpdateDeleteProductBtnStatus();
		void UpdateEditProductBtnStatus();
		void UpdateNewProductBtnStatus();
		void UpdateProductFavoritesBtnStatus();
		void UpdateSelectBtnStatus();
	}
}
