/*
 * Describes one kind of system: an ID fixed at construction, its page list, schema picture, a
 * localized name resolved from a resource expression, and its financial analysis types. The
 * country of the current project's site decides which analysis types are offered.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuareTix.Properties;
using QuareTix.GarroTix;
using System.Linq.Expressions;

namespace QuareTix.PVexpress
{
    public class SystemType
    {
        string _id;
        List<FinancialAnalysisType> _financialAnalysisList;
        List<MainPagesEnum> _pageList;
        Expression<Func<Resources, object>> _systemNameResource;
        string _schemaPicture;

        public List<MainPagesEnum> PageList
        {
            get { return _pageList; }
            set { _pageList = value; }
        }

        public Expression<Func<Resources, object>> SystemNameResource
        {
            // Outside code can only assign the expression; SystemName reads it and resolves it
            // through ResourceHelper on every access.
            private get { return _systemNameResource; }
            set { _systemNameResource = value; }
        }

        public string SystemName
        {
            get { return ResourceHelper.GetString(SystemNameResource); }
        }

        public string ID
        {
            get { return _id; }
        }

        public string SchemaPicture
        {
            get { return _schemaPicture; }
            set { _schemaPicture = value; }
        }

        public List<FinancialAnalysisType> FinancialAnalysisTypes
        {
            get 
            {
                // Outside "FR", analyses with ID "Local" are dropped. FindAll returns a new list,
                // so edits to it never reach the stored list, while in "FR" the stored list itself
                // is returned.
                if ( Deklarationen.ModelClass.Instance.ProjectData.AnlagenStandort.Country.Value != "FR" )
                    return _financialAnalysisList.FindAll(b => b.ID != "Local" );
                return _financialAnalysisList;
            }
            set { _financialAnalysisList = value; }
        }

        public List<FinancialAnalysisType> AllFinancialAnalysisTypes
        {
            // Unfiltered list, the same whatever the project's country.
            get { return _financialAnalysisList;  }            
        }

        public SystemType(string id)
        {
            // Starts empty so both getters work before any list is assigned.
            _financialAnalysisList = new List<FinancialAnalysisType>();
            _id = id;
        }
    }
}
