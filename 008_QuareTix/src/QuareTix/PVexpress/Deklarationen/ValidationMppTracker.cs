using System;
using System.Collections.Generic;
using glob = QuareTix.Properties;
using MppLimits;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Prüft die Auslegung eines MPPs (grün -> orange -> sperr) Ergebnis (wo ist welcher bereich im system)
    /// </summary>
    public class ValidationMppTracker
    {
        /// <summary>
        /// The limits are fetched once here. Later changes to Mpp do not replace this limits
        /// object.
        /// </summary>
        public ValidationMppTracker(MPPTracker anMpp)
        {
            Mpp = anMpp;

            _tresholdsCalculator = new MppStringSizer(Mpp);
            _tresholds = _tresholdsCalculator.Limits;
        }
        
        public MPPTracker Mpp { get; set; }

        public ModuleArea RespondingModulfeld
        {
            get
            {
                return ModelClass.Instance.PVModule.GetModulfeld(Mpp.ModuleAreaID);
            }
        }

        /// <summary>
        /// Gibt eine Liste der möglichen Strings in Abhängigkeit zur gewählten Anzahl in Reihe
        /// </summary>
        /// <returns>Strings pro in Reihe geschaltete Module</returns>
        public List<string> ValidCombinations
        {
            get
            {
                var gruen = new List<string>();
                var orange = new List<string>();

                // Note the argument order: IsGreen and IsOrange take (series, strings), while
                // WriteMppLegal takes (strings, series).
                for (int st = 1; st <= _tresholds.AbsMaxStrings; st++)
                {
                    for (int zR = _tresholds.AbsMinInReihe; zR <= _tresholds.AbsMaxInReihe; zR++)
                    {
                        // Green is checked first, so a combination is never listed in both groups.
                        if (IsGreen(zR, st))
                            gruen.Add(WriteMppLegal(st, zR));
                        else if (IsOrange(zR, st))
                            orange.Add(WriteMppLegal(st, zR));
                    }
                }

                // A header is added only to a group that has entries. Inserting at index 0 keeps
                // it above that group's entries.
                if (orange.Count > 0)
                    orange.Insert(0, global::StringTable.StringTable.GetString2(147076) + glob.Resources.RS_Toleranzbereich + global::StringTable.StringTable.GetString2(147088));

                if (gruen.Count > 0)
                    gruen.Insert(0, global::StringTable.StringTable.GetString2(147100) + glob.Resources.RS_Auslegungsbereich + global::StringTable.StringTable.GetString2(147112));

                //orange an grün anhängen
                gruen.AddRange(orange);

                //ungültige Strings, die nicht zufällig im orangen oder grünen Bereich liegen, anhängen
                if (!(gruen.Contains(Mpp.WriteMPPs()) || Mpp.IsFree))
                {
                    gruen.Add(global::StringTable.StringTable.GetString2(147124) + glob.Resources.RS_Sperrbereich + global::StringTable.StringTable.GetString2(147136));
                    gruen.Add(Mpp.WriteMPPs());
                }
                // The "not assigned" entry always comes last, even when no combination is valid.
                gruen.Add(glob.Resources.RS_NichtBelegt);
                return gruen;
            }
        }


        private readonly MppGrenzen _tresholds;
        private readonly MppStringSizer _tresholdsCalculator;


        /// <summary>
        /// Prüft, ob angegebene Reihenanzahl unter der maximal zulässigen liegt
        /// </summary>
        /// <param name="anzahl">Anzahl der Module in Reihe</param>
        public bool AbsMaxReiheValid(int anzahl)
        {
            return anzahl <= _tresholds.AbsMaxInReihe;
        }

        /// <summary>
        /// Prüft, ob angegebene Anzahl an Strings unter der maximal zulässigen liegt
        /// </summary>
        /// <param name="strings">Anzahl der Strings</param>
        public bool AbsMaxStringsValid(int strings)
        {
            return strings <= _tresholds.AbsMaxStrings;
        }

        /// <summary>
        /// Prüft, ob angegebene Reihenanzahl über der minimal zulässigen liegt
        /// </summary>
        /// <param name="anzahl">Anzahl der Module in Reihe</param>
        public bool AbsMinReiheValid(int anzahl)
        {
            return anzahl >= _tresholds.AbsMinInReihe;
        }

        /// <summary>
        /// Ermittelt und setzt die absolut maximale Anzahl an Modulen in Reihe und Strings in Abhängigkeit zueinander
        /// </summary>
        /// <param name="anMpp"></param>
        public void AllMpPsVisible(ref MPPTracker anMpp)
        {
            // The calculator is pointed at the given tracker before its limits are read.
            _tresholdsCalculator.SetTracker(anMpp);

            // Zero means "not set" and is left alone. The minimum is applied before the maximum,
            // so if the minimum exceeds the maximum the value ends at the maximum.
            if (anMpp.NumberInSeries != 0)
            {
                if (anMpp.NumberInSeries < _tresholdsCalculator.GetMinSeries())
                    anMpp.NumberInSeries = _tresholdsCalculator.GetMinSeries();
            }
            if (anMpp.NumberInSeries != 0)
            {
                if (anMpp.NumberInSeries > _tresholdsCalculator.GetMaxSeriesCount())
                    anMpp.NumberInSeries = _tresholdsCalculator.GetMaxSeriesCount();
            }
            if (anMpp.Strings != 0)
            {
                if (anMpp.Strings > _tresholdsCalculator.GetMaxStrings())
                    anMpp.Strings = _tresholdsCalculator.GetMaxStrings();
            }
        }

        /// <summary>
        /// Macht automatische Verschaltungsvorschläge in den grünen Bereich
        /// </summary>
        public bool GreenConfiguration()
        {
            // Searches fewest strings first, then the shortest series. The first green hit is
            // written to Mpp and recalculated. On false, Mpp is left unchanged.
            for (int strings = 1; strings <= _tresholds.RelMaxStrings; strings++)
            {
                for (int zr = _tresholds.RelMinInReihe; zr <= _tresholds.RelMaxInReihe; zr++)
                {
                    if (!IsGreen(zr, strings)) continue;
                    Mpp.NumberInSeries = zr;
                    Mpp.Strings = strings;
                    Mpp.Recalculate();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prüft, ob angegebene Konfiguration sich im grünen Bereich befindet
        /// </summary>
        /// <param name="anzahl">Anzahl der Module in Reihe</param>
        /// <param name="strings">Anzahl der Strings</param>
        public bool IsGreen(int anzahl, int strings)
        {
            // The first check uses the total module count on the MPP, strings times modules in
            // series. For example, 2 strings of 10 give 20.
            return _tresholds.IsToleranceAreaRelMpp(strings * anzahl) && RelMaxReiheValid(anzahl) &&
                   RelMinReiheValid(anzahl) && RelMaxStringsValid(strings);

        }

        /// <summary>
        /// Liefert 2 für den grünen, 1 für den orangen und 0 für den unzulässigen Bereich
        /// </summary>
        /// <param name="anzahl">Anzahl der Module in Reihe</param>
        /// <param name="strings">Anzahl der Strings</param>
        public int IsInTolerance(int anzahl, int strings)
        {
            return IsGreen(anzahl, strings) ? 2 : (IsOrange(anzahl, strings) ? 1 : 0);
        }


        /// <summary>
        /// Prüft, ob angegebene Konfiguration sich im orangen Bereich befindet
        /// </summary>
        /// <param name="anzahl">Anzahl der Module in Reihe</param>
        /// <param name="strings">Anzahl der Strings</param>
        public bool IsOrange(int anzahl, int strings)
        {
            // Same structure as IsGreen, but against the absolute limits instead of the
            // recommended ones.
            return _tresholds.IsToleranceAreaMpp(strings*anzahl) && AbsMaxReiheValid(anzahl) && AbsMinReiheValid(anzahl) &&
                   AbsMaxStringsValid(strings);
        }

        /// <summary>
        /// Prüft, ob keine Strings eingestellt werden können
        /// </summary>
        public bool KeineStringsValid()
        {
            // Returns true when the limits allow no string at all.
            return _tresholds.AbsMaxStrings == 0;
        }

        /// <summary>
        /// Prüft, ob die Anzahl der Module die maximal zulässige Anzahl pro MPP überschreitet
        /// </summary>
        public bool LeistungValid()
        {
            // Returns true when the limit is exceeded, that is, when the layout has too many
            // modules.
            return Mpp.GetProd() > _tresholds.AbsMaxAnzahlModuleProMpp;
        }

        /// <summary>
        /// Prüft, ob die aktuellen Einstellungen eine Konfiguration im unzulässigen Bereich ergeben
        /// </summary>
        public bool NoLegalConfiguration()
        {
            // Zero counts as "not set" and is never reported as illegal.
            return
                (Mpp.NumberInSeries != 0 && Mpp.NumberInSeries < _tresholdsCalculator.GetMinSeries()) ||
                (Mpp.NumberInSeries != 0 && Mpp.NumberInSeries > _tresholdsCalculator.GetMaxSeriesCount()) ||
                (Mpp.Strings != 0 && Mpp.Strings > _tresholdsCalculator.GetMaxStrings());
        }

        /// <summary>
        /// Macht automatische Verschaltungsvorschläge mit der optimalen Anzahl in Reihe in den grünen Bereich
        /// </summary>
        public bool OptConfiguration()
        {
            for (int strings = 1; strings <= _tresholds.RelMaxStrings; strings++)
            {
                // Only the optimal series length is tried, with the fewest strings that reach
                // green.
                if (!IsGreen(_tresholds.OptInReihe, strings)) continue;
                Mpp.NumberInSeries = _tresholds.OptInReihe;
                Mpp.Strings = strings;
                Mpp.Recalculate();
                return true;
            }
            return false;
        }


        /// <summary>
        /// Macht automatische Verschaltungsvorschläge in den orangen Bereich
        /// </summary>
        public bool OrangeConfiguration()
        {
            // Same search order as GreenConfiguration, but over the absolute range and using the
            // orange check.
            for (int strings = 1; strings <= _tresholds.AbsMaxStrings; strings++)
            {
                for (int zr = _tresholds.AbsMinInReihe; zr <= _tresholds.AbsMaxInReihe; zr++)
                {
                    if (!IsOrange(zr, strings)) continue;
                    Mpp.NumberInSeries = zr;
                    Mpp.Strings = strings;
                    Mpp.Recalculate();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Angegebene Reihenanzahl überschreitet die maximal empfohlene Anzahl Module in Reihe nicht
        /// </summary>
        /// <param name="anzahl">Anzahl der Module in Reihe</param>
        public bool RelMaxReiheValid(int anzahl)
        {
            return anzahl <= _tresholds.RelMaxInReihe;
        }

        /// <summary>
        /// Angegebene Stringanzahl überschreitet die maximal empfohlene Anzahl Strings nicht
        /// </summary>
        /// <param name="strings">Anzahl der Strings</param>
        public bool RelMaxStringsValid(int strings)
        {
            return strings <= _tresholds.RelMaxStrings;
        }

        /// <summary>
        /// Angegebene Reihenanzahl unterschreitet die minimal empfohlene Anzahl Module in Reihe nicht
        /// </summary>
        /// <param name="anzahl">Anzahl der Module in Reihe</param>
        public bool RelMinReiheValid(int anzahl)
        {
            return anzahl >= _tresholds.RelMinInReihe;
        }

        /// <summary>
        /// Erstellt den Anzeigetext einer Verschaltung
        /// </summary>
        /// <param name="strings">Anzahl der Strings</param>
        /// <param name="anzahl">Anzahl der Module in Reihe</param>
        private string WriteMppLegal(int strings, int anzahl)
        {
            // Singular text is used only for exactly one string.
            string stringText = strings != 1 ? glob.Resources.RS_Strings : glob.Resources.RS_String;
            return string.Format(global::StringTable.StringTable.GetString2(147148), strings, stringText, anzahl,
                                 glob.Resources.RS_ModuleInReihe);
        }
    }
    
}
