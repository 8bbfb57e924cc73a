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
        /// Keyed by the page's class name, which is also its MainPagesEnum member, for example
        /// "ucPvField". It is filled only once, on the first call to GetMainPages while it is empty.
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
            // Only the class name is passed in, and it is the lookup key; an unknown name gives
            // null.
            mainPages.TryGetValue(name, out MainPageItem found);
            return found;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MainPageItem GetMainPage(MainPagesEnum name)
        {
            // The enum member's name serves as the class name, so each member must spell a
            // ClassName used in FillMainPages or the result is null.
            mainPages.TryGetValue(name.ToString(), out MainPageItem found);
            return found;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Page GetPage(string name)
        {
            pageCache.TryGetValue(name, out Page found);
            return found;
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
                    // "QuareTix.PVexpress.MainPages.ucPvField".
                    Type pageType = Type.GetType(MainPagesPrefix + entry.Value.ClassName);
                    // Pages still left out of the build (see the csproj) get no control yet.
                    if (pageType == null)
                    {
                        continue;
                    }
                    // Every page class needs a public constructor with exactly this signature.
                    // Otherwise GetConstructor returns null and Invoke throws.
                    Type[] parameterTypes =
                        new Type[] { typeof(string), typeof(IUpdateStatus), typeof(IFeaturesManager) };
                    ConstructorInfo constructor = pageType.GetConstructor(parameterTypes);
                    // The page receives the list identifier, such as "ucPvField", as its string
                    // argument.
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
            // The workflow's pages (QuareTix.PVexpress.MainPages.uc*) in workflow order. Each
            // entry uses its MainPagesEnum member name as Identifier and ClassName, so the list
            // key, the reflection type name, the lookups by name or enum and the tag of the page's
            // button in UcBtnPanel stay in step.
            // Two welcome pages, each with its button (UcBtnPanel: btnStart, btnWelcome); ucWelcome
            // has no page class in the program, so it is never shown.
            AddMainPage(MainPagesEnum.ucWelcome, resources => Resources.RS_Willkommen, true, false);
            AddMainPage(MainPagesEnum.ucWelcomePicture, resources => Resources.RS_Willkommen, true, false);
            AddMainPage(MainPagesEnum.ucSystem, resources => Resources.RS_ArtDerAnlage, true, false);
            AddMainPage(MainPagesEnum.ucProject, resources => Resources.RS_Projektdaten, true, false);
            AddMainPage(MainPagesEnum.ucVerbrauch, resources => Resources.RS_Verbrauch, true, false);
            AddMainPage(MainPagesEnum.ucPvField, resources => Resources.RS_PVModule, true, false);
            AddMainPage(MainPagesEnum.ucInverters, resources => Resources.RS_WechselrichterPlural, true, false);
            AddMainPage(MainPagesEnum.ucCable, resources => Resources.RS_Kabels, true, false);
            AddMainPage(MainPagesEnum.ucZusatzgenerator, resources => Resources.RS_Zusatzgenerator, true, false);
            AddMainPage(MainPagesEnum.ucClusters, resources => Resources.RS_Clusters, true, false);
            // From this entry on, BeforeSimulation is false: moving to one of these pages runs the
            // simulation first, so the order of the calls must keep them at the end.
            AddMainPage(MainPagesEnum.ucSimulation, resources => Resources.RS_Simulation, false, false);
            AddMainPage(MainPagesEnum.ucEconomy, resources => Resources.RS_Wirtschaftlichkeit, false, true);
            AddMainPage(MainPagesEnum.ucEconomyNA, resources => Resources.RS_Wirtschaftlichkeit, false, true);
            AddMainPage(MainPagesEnum.ucEconomyOffGrid, resources => Resources.RS_Wirtschaftlichkeit, false, true);
            AddMainPage(MainPagesEnum.ucResults, resources => Resources.RS_Ergebnisse, false, false);
        }

        private static void AddMainPage(MainPagesEnum page, Expression<Func<Resources, object>> caption, bool beforeSimulation, bool isEconomyPage)
        {
            string pageName = page.ToString();
            var item =
                new MainPageItem
                {
                    Identifier = pageName,
                    ClassName = pageName,
                    CaptionMember = caption,
                    BeforeSimulation = beforeSimulation,
                    IsEconomyPage = isEconomyPage,
                };
            // Dictionary.Add throws ArgumentException on a duplicate identifier, so every page
            // name must be unique.
            mainPages.Add(item.Identifier, item);
        }
    }
}
