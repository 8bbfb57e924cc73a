using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using QuareTix.Contracts;

namespace QuareTix.Common
{
    /// <summary>
    /// One language the program offers: its display name and its code (a culture name such as
    /// "de" or "en").
    /// </summary>
    public class SprachObjekt
    {
        public SprachObjekt(string spracheKuerzel)
        {
            SpracheKuerzel = spracheKuerzel;
            Sprache = new CultureInfo(spracheKuerzel).NativeName;
        }

        public string Sprache { get; private set; }
        public string SpracheKuerzel { get; private set; }
    }

    /// <summary>
    /// The languages the edition offers (the Languages of the feature file) and the one chosen,
    /// which is kept in the user ini (IniObj.Sprache) and set as the program's UI culture. Made at
    /// start, it puts the stored language in force.
    /// </summary>
    public class Sprachliste
    {
        private readonly List<SprachObjekt> visibleLanguageList;

        public Sprachliste(IMenuFeatureManager features)
        {
            visibleLanguageList = features.Languages.Select(code => new SprachObjekt(code)).ToList();
            if (!IniObj.Instance.Sprache.IsEmpty())
            {
                ApplyCulture(IniObj.Instance.Sprache);
            }
        }

        public List<SprachObjekt> VisibleLanguageList
        {
            get { return visibleLanguageList; }
        }

        /// <summary>
        /// The stored language; before one is stored, the offered language of the current UI
        /// culture.
        /// </summary>
        public string ChosenLanguage
        {
            get
            {
                if (!IniObj.Instance.Sprache.IsEmpty())
                {
                    return IniObj.Instance.Sprache;
                }
                string current = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                SprachObjekt match = visibleLanguageList.FirstOrDefault(s => s.SpracheKuerzel == current);
                return match != null ? match.SpracheKuerzel : string.Empty;
            }
        }

        public void SetLanguage(string spracheKuerzel)
        {
            IniObj.Instance.Sprache = spracheKuerzel;
            ApplyCulture(spracheKuerzel);
        }

        private static void ApplyCulture(string spracheKuerzel)
        {
            CultureInfo culture = new CultureInfo(spracheKuerzel);
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }
    }
}
