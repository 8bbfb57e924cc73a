/*
 * Describes the selected system type. Whenever ID or EcononmyID is set, it asks ProjectCatalog
 * which main pages that type uses and which economy page applies. The Has* and OffGrid flags test
 * whether a page is in that list, and the With*Economy flags compare the stored economy page while
 * financial analysis is switched on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Deklarationen;
using PvExpressCatalog;

namespace QuareTix.PVexpress.Deklarationen
{
    public class SystemTypeInfo
    {
        private readonly ProjectCatalog _populateDependenciesGenerator;
        private string _econonmyId;
        private MainPagesEnum _economPage;
        private string _id;
        private List<MainPagesEnum> _parentListReverse;
        private bool _withFinancialAnalysis;

        public SystemTypeInfo()
        {
            // The catalog must exist before ID is assigned, because the ID setter calls it.
            _populateDependenciesGenerator = new ProjectCatalog();
            // Assigning through the setter fills the page list, so the Has* properties can be read
            // right after construction.
            ID = "";
        }

        public string ID
        {
            get { return _id; }
            set
            {
                _id = value;
                _parentListReverse = _populateDependenciesGenerator.GetSystemPageList(_id);
            }
        }

        public bool WithFinancialAnalysis
        {
            get { return _withFinancialAnalysis; }
            set { _withFinancialAnalysis = value; }
        }

        public string EcononmyID
        {
            get { return _econonmyId; }
            set
            {
                _econonmyId = value;
                // Setting an economy id turns financial analysis on; setting WithFinancialAnalysis
                // to false afterwards turns all three With*Economy flags off while the looked-up
                // page is kept.
                WithFinancialAnalysis = true;
                _economPage = _populateDependenciesGenerator.GetElectricalFinancialAnalysisTypePage(_econonmyId);
            }
        }

        public bool HasPv
        {
            get { return _parentListReverse.Contains(MainPagesEnum.ucPvField); }
        }

        public bool HasBackUpGenerator
        {
            get { return _parentListReverse.Contains(MainPagesEnum.ucZusatzgenerator); }
        }

        public bool HasCable
        {
            get { return _parentListReverse.Contains(MainPagesEnum.ucCable); }
        }

        public bool OffGrid
        {
            get { return _parentListReverse.Contains(MainPagesEnum.ucClusters); }
        }

        public bool HasConsumption
        {
            get { return _parentListReverse.Contains(MainPagesEnum.ucVerbrauch); }
        }

        public bool WithPVSOLEconomy
        {
            // At most one of the three economy flags is true, since each compares the single
            // stored page; before EcononmyID is set all of them are false.
            get { return WithFinancialAnalysis && _economPage == MainPagesEnum.ucEconomy; }
        }

        public bool WithOffGridEconomy
        {
            get { return WithFinancialAnalysis && _economPage == MainPagesEnum.ucEconomyOffGrid; }
        }

        public bool WithUSEconomy
        {
            get { return WithFinancialAnalysis && _economPage == MainPagesEnum.ucEconomyNA; }
        }
    }
}
