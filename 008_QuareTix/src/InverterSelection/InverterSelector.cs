/*
 * Lazily created singleton that picks grid-connected inverter products from a product repository.
 * It keeps the chosen product IDs, which LoadLastUsedInverters restores from the IniObj last-used
 * list. It also keeps a filtered product list that RebuildFilteredProducts derives from those IDs.
 * GetDefaultFilter and GetFilter return predicates that let non-inverter products through and test
 * inverters with IsSuitable against the current wiring, the cable data and the selected module
 * area. SetApplyCompanyRules switches on an extra company exclusion that depends on the grid
 * voltage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Contracts.Model;
using QuareTix.DB;
using QuareTix.DB.PV3;
using QuareTix.Common;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.DB.PV;
using InverterWiring;
using PvSystemChecks;

namespace InverterSelection
{
    class InverterSelector
    {
        static private InverterSelector instance;

        private readonly ProductRepository3<Products_PVInvGridConn> repository;

        /// <summary>
        /// Null until SetFilteredProducts or RebuildFilteredProducts runs, so GetFilteredProducts
        /// can return null.
        /// </summary>
        private List<Products_PVInvGridConn> filteredProducts;

        public static InverterSelector Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new InverterSelector();
                }
                return instance;
            }
        }

        protected InverterSelector()
        {
            repository = ProductRepositoryFactory.GetRepositoryForProductType<Products_PVInvGridConn>();
            this.SelectedInverterIds = new List<Guid>();
        }

        public List<Guid> SelectedInverterIds { get; set; }

        public List<Products_PVInvGridConn> GetFilteredProducts()
        {
            return filteredProducts;
        }

        public void SetFilteredProducts(List<Products_PVInvGridConn> value)
        {
            filteredProducts = value;
        }

        public List<ICountry> GetCountries()
        {
            return repository.GetAllCountries();
        }

        private bool ApplyCompanyRules { get; set; }

        public void SetApplyCompanyRules(bool value)
        {
            ApplyCompanyRules = value;
        }


        public void LoadLastUsedInverters()
        {
            this.SelectedInverterIds.Clear();
            // With no stored IDs the selection stays empty and the repository constraints are not
            // changed.
            if (0 == IniObj.Instance.LastWrid.Count) return;

            repository.EnhancedConstraints = GetDefaultFilter();

            // Fewer than 10 stored IDs are looked up one by one, while 10 or more are matched
            // against one GetEntities query. In both branches each entry must parse as a Guid, and
            // duplicates in the stored list are kept.
            if (10 > IniObj.Instance.LastWrid.Count)
            {
                foreach (string item in IniObj.Instance.LastWrid)
                {
                    Products_PVInvGridConn inverter = repository.GetEntityFromID(new Guid(item)) as Products_PVInvGridConn;
                    if (inverter != null)
                    {
                        this.SelectedInverterIds.Add(inverter.ID);
                    }
                }
            }
            else
            {
                var list = repository.GetEntities().Select(_ => _.ID);
                var shownWs = from i in IniObj.Instance.LastWrid
                              where list.Contains(new Guid(i))
                              select new Guid(i);

                this.SelectedInverterIds.AddRange(shownWs);
            }
        }

        public void LoadEditViewInfo(Products_PVInvGridConn b)
        {
            PVDBViewLoader loader = new PVDBViewLoader();
            loader.LoadInvGridEditViewInfo(b);
        }

        public void RebuildFilteredProducts()
        {
            // An empty selection yields an empty list without querying the repository.
            if (0 == SelectedInverterIds.Count)
            {
                SetFilteredProducts(new List<Products_PVInvGridConn>());
                return;
            }
            // Keeps each repository product whose ID is in the selection, in repository order, and
            // a repeated ID does not repeat the product.
            SetFilteredProducts((from p in repository.GetEntities()
                                 where (from l in SelectedInverterIds
                                        where l == p.ID
                                        select l).Any()
                                 select p as Products_PVInvGridConn).ToList());
        }


        public Func<IProduct, bool> GetDefaultFilter()
        {
            // Passing 0 makes IsSuitable take the MPP count from the wiring's module areas and run
            // all checks.
            Func<IProduct, bool> filter = (p => p is Products_PVInvGridConn ? IsSuitable(p as Products_PVInvGridConn, 0) : true);
            return filter;
        }

        public Func<IProduct, bool> GetFilter(int aAnzModulfelder)
        {
            // A nonzero count replaces the module-area count and makes IsSuitable stop after the
            // phase check.
            Func<IProduct, bool> filter = (p => p is Products_PVInvGridConn ? IsSuitable(p as Products_PVInvGridConn, aAnzModulfelder) : true);
            return filter;
        }



        public Products_PVInvGridConn FindInverterById(Guid b)
        {
            return repository.GetEntityFromID(b) as Products_PVInvGridConn;
        }

        private bool IsSuitable(Products_PVInvGridConn m, int moduleAreaCount)
        {
            bool suitable = true;

            // The wiring is read on each call, so a filter reflects the state when it is
            // evaluated, not when it was created.
            PvSystem pvSystem = InverterWiringController.GetInstance().Verschaltung;
            PvSystemSummary summary = new PvSystemSummary(pvSystem);

            int nMppBenoetigt = summary.ModuleAreas().Count;
            if (0 != moduleAreaCount)
            {
                nMppBenoetigt = moduleAreaCount;
            }
            // For example, three module areas and an inverter with two InvMPP entries lead to
            // rejection.
            if (m.InvMPP.Count < nMppBenoetigt)
                return false;

            if (summary.AnyNeedsTrafo())
            {
                if (!m.WithTransformer.ToBool())
                {
                    return false;
                }
            }
            // Single-phase cable data rules out inverters with more than one phase.
            if (ModelClass.Instance.KabelData.IsEinPhasig)
            {
                if (1 < m.NumberOfPhases.Value)
                {
                    return false;
                }
            }
            // When IsAnlagenWr is set or a module-area count was passed, the checks end here and
            // the power and company rules are skipped.
            if (InverterWiringController.GetInstance().Verschaltung.IsAnlagenWr || moduleAreaCount != 0)
            {
                return true;
            }

            // A DC_PowerRating above three times the selected module area's Generatorleistung is
            // unsuitable, so with Generatorleistung 5 up to 15 passes.
            if (m.DC_PowerRating > (ModelClass.Instance.PVModule.ModulfeldSelected.Generatorleistung * 3))
            {
                suitable = false;
            }

            if (ApplyCompanyRules)
            {
                double d_Vges = ModelClass.Instance.KabelData.NetzSpannung.Value;
                // The comparison is exact, so 230.0 matches and 229.9 does not, and voltages other
                // than 230 and 120 exclude no company.
                if (d_Vges.Equals(230))
                {
                    if (m.Company.ID == new Guid(StringTable.StringTable.GetString2(202142)))
                    {
                        return false;
                    }
                }
                else if (d_Vges.Equals(120))
                {
                    if (m.Company.ID == new Guid(StringTable.StringTable.GetString2(202218)))
                    {
                        return false;
                    }
                }
            }
            return suitable;
        }
    }
}
