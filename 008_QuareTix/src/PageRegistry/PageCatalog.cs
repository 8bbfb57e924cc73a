using System.Reflection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using QuareTix.Common.Forms;
using QuareTix.Contracts;
using QuareTix.Properties;
using QuareTix.PVexpress;
using QuareTix.PVSOL.Configuration;
using QuareTix.TelriLor;
using QuareTix.WorkflowManager;

namespace PageRegistry
{
    /// <summary>
    /// Holds the main workflow pages in the order they are added and builds their controls.
    /// Navigation and the first and last lookups all read that enumeration order.
    /// </summary>
    internal static class PageCatalog
    {
        public const string WfmPrefix = "QuareTix.WFM.";
        private const string MainPagesPrefix = "QuareTix.PVexpress.MainPages.";

        /// <summary>
        /// Keyed by "Home MainPage" plus the class name, for example "Home MainPageModul". It is
        /// filled only once, on the first call to GetMainPages while it is empty.
        /// </summary>
        private static readonly Dictionary<string, MainPageItem> mainPages;
        /// <summary>
        /// CreatePages replaces this dictionary as a whole, so callers holding the old instance
        /// keep the old pages.
        /// </summary>
        private static Dictionary<string, Page> pageCache;

        static PageCatalog()
        {
            mainPages = new Dictionary<string, MainPageItem>();
            pageCache = new Dictionary<string, Page>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MainPageItem GetFirstMainPage()
        {
            // This does not fill the list, so it throws InvalidOperationException if GetMainPages
            // has not run yet.
            MainPageItem firstPage = mainPages.Values.First();

            return firstPage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, Page> GetPageCache()
        {
            Dictionary<string, Page> pages = pageCache;

            return pages;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, MainPageItem> GetMainPages()
        {
            // An empty list is the only trigger for filling. Because FillMainPages adds every
            // entry in one pass, it never runs twice.
            if (mainPages.Count == 0)
            {
                FillMainPages();
            }

            Dictionary<string, MainPageItem> pages = mainPages;

            return pages;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MainPageItem GetMainPageByName(string name)
        {
            // Only the class name is passed in. For "Cluster" the lookup key is "Home
            // MainPageCluster", and an unknown name gives null.
            mainPages.TryGetValue("Home MainPage" + name, out MainPageItem found);
            MainPageItem result = found;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MainPageItem GetMainPage(MainPagesEnum name)
        {
            // The enum member's name serves as the class name, so each member must spell a
            // ClassName used in FillMainPages or the result is null.
            mainPages.TryGetValue("Home MainPage" + name.ToString(), out MainPageItem found);
            MainPageItem result = found;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Page GetPage(string name)
        {
            pageCache.TryGetValue("QuareTix.WFM." + name, out Page found);
            Page result = found;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MainPageItem GetFirstShownPage()
        {
            var shownPages =
                from p in mainPages
                where p.Value.IsPageShown
                select p;

            // First throws InvalidOperationException when no page is shown, so at least one shown
            // page is required.
            MainPageItem firstShown = shownPages.First().Value;

            return firstShown;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MainPageItem GetLastShownPage()
        {
            var shownPages =
                from p in mainPages
                where p.Value.IsPageShown
                select p;

            // Same rule as the first shown page: with no shown page, Last throws.
            MainPageItem lastShown = shownPages.Last().Value;

            return lastShown;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreatePages(IUpdateStatus updateStatus, IFeaturesManager featuresManager)
        {
            // A fresh dictionary is used, so calling this again rebuilds every visible page
            // instead of adding duplicates.
            pageCache = new Dictionary<string, Page>();
            foreach (KeyValuePair<string, MainPageItem> entry in GetMainPages())
            {
                // Invisible pages get no control and no cache entry at all.
                if (entry.Value.IsPageVisible)
                {
                    // The type name is the namespace prefix plus ClassName, for example
                    // "QuareTix.WFM.Modul". If no such type exists, pageType is null and the
                    // next call fails.
                    Type pageType = Type.GetType("QuareTix.WFM." + entry.Value.ClassName);
                    // Every page class needs a public constructor with exactly this signature.
                    // Otherwise GetConstructor returns null and Invoke throws.
                    Type[] parameterTypes =
                        new Type[] { typeof(string), typeof(IUpdateStatus), typeof(IFeaturesManager) };
                    ConstructorInfo constructor = pageType.GetConstructor(parameterTypes);
                    // The page receives the list identifier, such as "Home MainPageHome", as its
                    // string argument.
                    object[] arguments =
                        new object[] { entry.Value.Identifier, updateStatus, featuresManager };
                    Page page = (Page)constructor.Invoke(arguments);

                    // The cache uses the same key as the main page list, so both dictionaries can
                    // be matched entry by entry.
                    pageCache.Add(entry.Key, page);

                    QuareTix.Common.GuiConfig.Instance.ConfigureControls(page);
                    // This is set after ConfigureControls, so this color is the final background
                    // whatever the configuration assigns.
                    page.BackColor = ColorsPV.BackGround;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MainPageItem GetNextEnabledPage(string key)
        {
            // IndexOf gives -1 for an unknown key. The loop then starts at 0 and returns the first
            // enabled page of the whole list.
            int currentIndex = GetMainPages().Keys.ToList().IndexOf(key);
            // The search covers the pages after the current one, in list order. It skips disabled
            // pages and returns null past the end.
            for (int index = currentIndex + 1; index < GetMainPages().Keys.Count; index++)
            {
                if (GetMainPages().Values.ElementAt(index).IsPageEnabled)
                {
                    MainPageItem nextPage = GetMainPages().Values.ElementAt(index);

                    return nextPage;
                }
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MainPageItem GetPreviousEnabledPage(string key)
        {
            // For an unknown key, -1 makes the start index -2, so the loop is skipped and null is
            // returned.
            int currentIndex = GetMainPages().Keys.ToList().IndexOf(key);
            // The search walks backwards from the page before the current one down to index 0.
            for (int index = currentIndex - 1; index >= 0; index--)
            {
                if (GetMainPages().Values.ElementAt(index).IsPageEnabled)
                {
                    MainPageItem previousPage = GetMainPages().Values.ElementAt(index);

                    return previousPage;
                }
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FillMainPages()
        {
            // Each entry uses pageName both as ClassName and as the suffix of its Identifier. This
            // keeps the list key, the reflection type name and GetMainPageByName in step.
            string pageName = "Home";

            var homeItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Willkommen,
                    BeforeSimulation = true,
                };
            // Dictionary.Add throws ArgumentException on a duplicate identifier, so every page
            // name must be unique.
            mainPages.Add(homeItem.Identifier, homeItem);

            // This entry shares the welcome caption with "Home", so the two are told apart only by
            // class name.
            pageName = "HomeKWK";

            var homeKwkItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Willkommen,
                    BeforeSimulation = true,
                };
            mainPages.Add(homeKwkItem.Identifier, homeKwkItem);

            pageName = "ProjectDataBasic";

            var projectDataItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Projektdaten,
                    BeforeSimulation = true,
                    IsEconomyPage = false,
                };
            mainPages.Add(projectDataItem.Identifier, projectDataItem);

            pageName = "ArtAnlage";

            var plantTypeItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_ArtDerAnlage,
                    BeforeSimulation = true,
                    IsEconomyPage = false,
                };
            mainPages.Add(plantTypeItem.Identifier, plantTypeItem);

            pageName = "VerbrauchBasic";

            var consumptionItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Verbrauch,
                    BeforeSimulation = true,
                    IsEconomyPage = false,
                };
            mainPages.Add(consumptionItem.Identifier, consumptionItem);

            pageName = "Modul";

            var moduleItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_PVModule,
                    BeforeSimulation = true,
                    IsEconomyPage = false,
                };
            mainPages.Add(moduleItem.Identifier, moduleItem);

            pageName = "Wechselrichter";

            var inverterItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_WechselrichterPlural,
                    BeforeSimulation = true,
                    IsEconomyPage = false,
                };
            mainPages.Add(inverterItem.Identifier, inverterItem);

            pageName = "KabelBasic";

            var cableItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Kabels,
                    BeforeSimulation = true,
                    IsEconomyPage = false,
                };
            mainPages.Add(cableItem.Identifier, cableItem);

            pageName = "Zusatzgenerator";

            var extraGeneratorItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Zusatzgenerator,
                    BeforeSimulation = true,
                    IsEconomyPage = false,
                };
            mainPages.Add(extraGeneratorItem.Identifier, extraGeneratorItem);

            pageName = "Cluster";

            var clusterItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Clusters,
                    BeforeSimulation = true,
                    IsEconomyPage = false,
                };
            mainPages.Add(clusterItem.Identifier, clusterItem);

            pageName = "WirtschaftlichkeitBefore";

            var economyBeforeItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Wirtschaftlichkeit,
                    BeforeSimulation = true,
                    IsEconomyPage = true,
                };
            // Both economy pages before the simulation carry IsEconomyPage, which separates them
            // from the technical design pages.
            mainPages.Add(economyBeforeItem.Identifier, economyBeforeItem);

            pageName = "WirtschaftlichkeitAfter";

            var economyAfterItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Wirtschaftlichkeit,
                    BeforeSimulation = true,
                    IsEconomyPage = true,
                };
            mainPages.Add(economyAfterItem.Identifier, economyAfterItem);

            // From this entry on, BeforeSimulation is false. Entries added after it belong to the
            // part after simulation, so the order of the Add calls must keep them at the end.
            pageName = "Simulation";

            var simulationItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Simulation,
                    BeforeSimulation = false,
                    IsEconomyPage = false,
                };
            mainPages.Add(simulationItem.Identifier, simulationItem);

            pageName = "EconomyBasicAfter";

            var economyBasicAfterItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Wirtschaftlichkeit,
                    BeforeSimulation = false,
                    IsEconomyPage = true,
                };
            mainPages.Add(economyBasicAfterItem.Identifier, economyBasicAfterItem);

            pageName = "ResultsBasic";

            var resultsItem =
                new MainPageItem
                {
                    Identifier = "Home MainPage" + pageName,
                    ClassName = pageName,
                    CaptionMember = (Resources resources) => resources.RS_Ergebnisse,
                    BeforeSimulation = false,
                    IsEconomyPage = false,
                };
            mainPages.Add(resultsItem.Identifier, resultsItem);
        }
    }
}
