/*
 * Drives page navigation for a wizard-style main window. The ButtonPanel and MainPresenter setters
 * hand this controller's navigation methods to those objects. Initialize collects the welcome
 * pages, marks every page used by any project type as visible, builds the pages and opens the
 * first shown page. Each navigation request ends in GoToSelectedItem, which asks FehlerController
 * for permission, may run a simulation, stores the active identifier and lets GoToPage update the
 * buttons and load the page. The button panel must be set before Initialize, because visibility,
 * enabling and GoToPage all call into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Contracts;
using QuareTix.PVexpress;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.PVexpress.MainPages;
using QuareTix.TelriLor;
using PageRegistry;
using PvExpressCatalog;

namespace QuareTix.WorkflowManager
{
    public class WorkflowController
    {
        #region Fields

        private readonly IPagesManager _FeaturesManager;
        /// <summary>
        /// Filled by ReadFirstPages and appended to both the visible and the enabled name lists, so
        /// welcome pages stay available whatever project type is chosen.
        /// </summary>
        private readonly List<string> _WelcomePages;
        private IUcBtnPanel _BtnPanel;
        /// <summary>
        /// Identifier of the shown page; next/previous lookups start from it, and GoToPage reads it
        /// for the button and the page cache.
        /// </summary>
        private string _ActivePageID;
        private IMainPresenter _MainPresenter;
        /// <summary>
        /// Computed once in Initialize; SetPagesEnabled reapplies it after every change of enabled
        /// states.
        /// </summary>
        private List<string> _VisiblePages;

        #endregion

        #region Constructors

        public WorkflowController(IPagesManager featureSettings)
        {
            _WelcomePages = new List<string>();
            _FeaturesManager = featureSettings; 
        }

        #endregion

        #region --------- Public Methoden ----------

        public IUcBtnPanel ButtonPanel
        {
            set
            {
                _BtnPanel = value;
                // The panel's clicks call back into this controller, so panel and presenter share
                // one set of navigation methods.
                _BtnPanel.GoToSelectedItem = GoToSelectedItem;
                _BtnPanel.GoToNextPage = GoToNextPage;
                _BtnPanel.GoToPreviousPage = GoToPreviousPage;
            }
        }

        public IMainPresenter MainPresenter
        {
            set
            {
                _MainPresenter = value;
                _MainPresenter.GoToSelectedItem = GoToSelectedItem;
                _MainPresenter.SetPagesForProjectType = SetPagesForProjectType;
                _MainPresenter.ResetPagesForTranslation = ResetPages;
                _MainPresenter.GoToNextPage = GoToNextPage;
                _MainPresenter.GoToPreviousPage = GoToPreviousPage;
            } 
        }

        /// <summary>
        /// go to next page in button panel
        /// </summary>
        public void GoToNextPage()
        {
            // With no enabled page after the active one, nothing happens and the current page
            // stays.
            if (PageCatalog.GetNextEnabledPage(_ActivePageID) != null)
            {
                GoToSelectedItem(PageCatalog.GetNextEnabledPage(_ActivePageID).Identifier);
            }
        }

        /// <summary>
        /// go to previous page in button panel
        /// </summary>
        public void GoToPreviousPage()
        {
            if (PageCatalog.GetPreviousEnabledPage(_ActivePageID) != null)
            {
                GoToSelectedItem(PageCatalog.GetPreviousEnabledPage(_ActivePageID).Identifier);
            }
        }

        /// <summary>
        /// go to a specific page in button panel
        /// </summary>
        /// <param name="aSymbol">name of the page</param>
        public void GoToSelectedItem(string aSymbol)
        {
            MainPageItem item;
            // aSymbol must be a key of the main page collection.
            item = PageCatalog.GetMainPages()[aSymbol];

            // If the change is refused, the active page and the buttons stay as they were.
            if (!FehlerController.Instance.AllowPageChange(item.BeforeSimulation))
            {
                return;
            }

            // start simulation
            if (!item.BeforeSimulation)
            {
                // A target page after the simulation first runs the simulation; a true result
                // means it was aborted, and the simulation page is opened instead of the requested
                // one.
                var aborted = new SimulationController().StartSimulation();

                if (aborted)
                {
                    MainPageItem pageSimulation;
                    pageSimulation = PageCatalog.GetMainPage(MainPagesEnum.ucSimulation);
                    _ActivePageID = pageSimulation.Identifier;
                
                    GoToPage(pageSimulation);
                    return;
                }
            }
            // Set before GoToPage, which reads it for button activation and the cache lookup.
            _ActivePageID = item.Identifier;
            GoToPage(item);
        }

        public void ReadFirstPages()
        {
            string identification;

            // The out parameter is used only when the call returns true; the string table entry
            // below is added in every case.
            if (_FeaturesManager.ShowWelcomePage(out identification))
            {
                _WelcomePages.Add(identification);
            }

            _WelcomePages.Add(StringTable.StringTable.GetString2(270012));
        }

        public void SetPagesForProjectType()
        {
            var export = new ProjectCatalog();

            // Starts with the page enum values of the current system type and, if financial
            // analysis is on, adds the economy's analysis page. The values are then turned into
            // enum names so they match catalog keys.
            var pages = export.GetSystemPageList(ModelClass.Instance.SystemData.ID);
            if (ModelClass.Instance.SystemData.WithFinancialAnalysis)
            {
                pages.Add(export.GetElectricalFinancialAnalysisTypePage(ModelClass.Instance.SystemData.EcononmyID));
            }

            var enabledPages = pages.Select(b => Enum.GetName(b.GetType(), b)).ToList();
            enabledPages.AddRange(_WelcomePages);

            // Relies on ReadFirstPages having run, or the welcome pages would end up disabled.
            SetPagesEnabled(enabledPages);
        }

        #endregion

        #region Private Methoden

        /// <summary>
        /// Welcome pages are read before the visible list is built so that they are included. Pages
        /// are created in ResetPages before GoToSelectedItem loads one from the page cache.
        /// </summary>
        internal void Initialize(IUpdateStatus solarControl, IFeaturesManager featureManager)
        {
            ReadFirstPages();
            _VisiblePages = GetPageItems();
            SetPagesVisible(_VisiblePages);

            ResetPages(solarControl, featureManager);

            GoToSelectedItem(PageCatalog.GetFirstShownPage().Identifier);
        }

        private void GoToPage(MainPageItem item)
        {
            // activate button
            _BtnPanel.ActivateButton(_ActivePageID);
            
            // The first page disables Back and the last disables Next; items are compared by
            // reference. A single shown page matches the first branch, so Next stays enabled.
            if (item == PageCatalog.GetFirstShownPage())
            {
                _BtnPanel.SetStatusBtnNext(true);
                _BtnPanel.SetStatusBtnBack(false);
            }
            else if (item == PageCatalog.GetLastShownPage())
            {
                _BtnPanel.SetStatusBtnNext(false);
                _BtnPanel.SetStatusBtnBack(true);
            }
            else
            {
                _BtnPanel.SetStatusBtnNext(true);
                _BtnPanel.SetStatusBtnBack(true);
            }

            // The cached page is filled from the model before the presenter shows it.
            Page pPage = PageCatalog.GetPageCache()[_ActivePageID];
            pPage.LoadPage(ModelClass.Instance);
            _MainPresenter.LoadPage(pPage);
        }

        /// <summary>
        /// Rebuilds the catalog pages and then attaches callbacks to the welcome picture page.
        /// </summary>
        private void ResetPages(IUpdateStatus solarControl, IFeaturesManager featureManager)
        {
            PageCatalog.CreatePages(solarControl, featureManager);
            var pWelcomeSmall = PageCatalog.GetPage(StringTable.StringTable.GetString2(270032));
            if ((_MainPresenter != null) && (pWelcomeSmall != null))
            {
                ((ucWelcomePicture)pWelcomeSmall).OpenProject = _MainPresenter.OpenFixProject;
                ((ucWelcomePicture)pWelcomeSmall).ShowAboutBox = _MainPresenter.ShowAboutBox;
            }

            // The system page gets SetPagesForProjectType as its callback for a new project type,
            // and gets the pages manager; if the page is not found, this is skipped.
            var pSys = PageCatalog.GetPage(StringTable.StringTable.GetString2(270068));
            if (pSys != null)
            {
                ((ucSystem)pSys).MakeNewProjectPages = SetPagesForProjectType;
                ((ucSystem)pSys).PagesManager = _FeaturesManager;
            }
        }


        /// <summary>
        /// Builds the union of page names over all project types, in first-seen order. For example,
        /// two types listing Site, Modules and Modules, Site, where one adds analysis page X, give
        /// Site, Modules, X, then the welcome pages.
        /// </summary>
        private List<string> GetPageItems()
        {
            var pages = new List<string>();
            var res = new ProjectCatalog(_FeaturesManager);

            var projectTypes = res.GetProjectTypes();

            foreach (var p in projectTypes)
            {
                foreach (var page in p.SystemType.PageList)
                {
                    var name = Enum.GetName(page.GetType(), page);
                    if (!pages.Contains(name))
                    {
                        pages.Add(name);
                    }
                }

                if (!p.WithFinancialAnalysis)
                {
                    continue;
                }

                var financialAnalysisName = Enum.GetName(typeof(MainPagesEnum), p.FinancialAnalysisType.Page);
                if (!pages.Contains(financialAnalysisName))
                {
                    pages.Add(financialAnalysisName);
                }
            }
            pages.AddRange(_WelcomePages);

            return pages;
        }

        private void SetPagesVisible(IEnumerable<string> visiblePages)
        {
            foreach (var page in PageCatalog.GetMainPages())
            {
                // Removes a string table fragment from each catalog key so that keys match the
                // bare names in the list.
                var key = page.Key.Replace(StringTable.StringTable.GetString2(270088), string.Empty);
                page.Value.IsPageVisible = visiblePages.Contains(key);

                // The button follows IsPageShown, which is read back after IsPageVisible is set.
                _BtnPanel.SetButtonVisibility(page.Key, page.Value.IsPageShown);
            }
            _BtnPanel.ArrangeButtons();
        }

        private void SetPagesEnabled(IEnumerable<string> enabledPages)
        {
            foreach (var page in PageCatalog.GetMainPages())
            {
                // Same key matching as SetPagesVisible, using its own string table fragment.
                var key = page.Key.Replace(StringTable.StringTable.GetString2(270130), string.Empty);
                page.Value.IsPageEnabled = enabledPages.Contains(key);

                _BtnPanel.SetButtonEnabled(page.Key, page.Value.IsPageEnabled);
            }
            // Reapplies visibility, which also rearranges the buttons after their enabled states
            // change.
            SetPagesVisible(_VisiblePages);
        }

        #endregion
    }
}
