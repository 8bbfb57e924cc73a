/*
 * Declares the company editing view as set-only display properties, including a DataSet of
 * companies, plus calls to select a company and to refresh the buttons and the tree.
 */
using System;
using System.Data;
using QuareTix.TelriLor;
using QuareTix.ViewModels;

namespace QuareTix.DB
{
    public interface IDBCompanyEditView
    {
        string CaptionText { set; }

        string CompanyName { set; }

        string InternetAdress { set; }

        bool IsReadOnly { set; }

        DataSet SetAllCompanies { set; }
        void SelectCompany(Guid companyID);
        void UpdateBtnStatus();
        void UpdateTreeView();
    }
}
