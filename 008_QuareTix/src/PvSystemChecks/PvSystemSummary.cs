/*
 * Summarises and checks one PV system by deriving its name, generator power, module counts, trafo
 * requirement and per-inverter validation messages. Nothing is cached: each query calls
 * ModuleAreas, which resolves the system's connected module-area IDs against the shared
 * ModelClass.Instance model, so results follow the current Verschaltung and model state.
 * Per-inverter checks build ValidationWr and ValidationMppTracker objects and turn their results
 * into ErrorObj entries labelled with Bezeichnung. UpdateAutomaticTotals writes aggregate figures
 * onto an AutomaticPvSystem after pointing the static GrenzenFactory.TempVerschaltung at that
 * system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.TelriLor;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Common;

namespace PvSystemChecks
{
    class PvSystemSummary
    {
        /// <summary>
        /// Stores the system; every other member reads it through Verschaltung at call time.
        /// </summary>
        public PvSystemSummary(PvSystem b)
        {
            Verschaltung = b;
        }

        #region Berechnete Eigenschaften
        /// <summary>
        /// Name für die Verschaltung
        /// </summary>
        public string Bezeichnung
        {
            get
            {
                string nam = string.Empty;
                foreach (var vmf in this.ModuleAreas())
                {
                    // Joins the area names with ';' in ID order, so areas "A" and "B" give "A;B";
                    // with no connected areas the result stays empty.
                    nam = nam.IsEmpty() ? nam + vmf.ModulflaechenName : nam + ';' + vmf.ModulflaechenName;
                }

                return nam;
            }
        }

        /// <summary>
        /// Gesamtgeneratorleistung der Verschaltung
        /// </summary>
        public string PowerDescription()
        {
            // Rounds the summed generator power to one decimal, so 12.34 becomes 12.3, and appends
            // the unit text from the resources.
            string genLL = string.Format("{0} {1}", Math.Round(GeneratorPower(), 1), QuareTix.Properties.Resources.RS_kWp);

            return genLL;
        }

        /// <summary>
        /// Prüft, ob alle Wechselrichter einen Trafo haben, falls ein Modul einen Trafo-Wechselrichter benötigt
        /// </summary>
        public bool AllInvertersHaveTrafo()
        {
            var valid = true;

            if (AnyNeedsTrafo())
            {
                // Reached only when some module needs a trafo inverter; then every inverter must
                // have one. With no such module, or with no inverters at all, the result is true.
                valid = this.Verschaltung.All(wr => wr.HasTrafo);
            }
            return valid;
        }

        /// <summary>
        /// Kleinster Toleranzwert aller Wechselrichter der Verschaltung
        /// </summary>
        public int MinToleranceValue()
        {
            // Uses Enumerable.Min over int, which throws InvalidOperationException when the system
            // holds no inverters.
            return this.Verschaltung.Min(wr => new ValidationWr(wr).IsInTolerance());
        }

        /// <summary>
        /// Gesamtmodulanzahl der Modulflächenliste
        /// </summary>
        public int TotalUsedModules()
        {
            // Sum over an empty area list gives 0.
            return this.ModuleAreas().Sum(mf => mf.UsedModulAnzahl);
        }

        /// <summary>
        /// Liste der Modulflächen aufgrund der IDs aus PvSystem erstellen
        /// </summary>
        public List<ModuleArea> ModuleAreas()
        {
            // Builds a new list on every call, one lookup per ID in ID order; a repeated ID yields
            // the same area twice and is counted twice by the sums.
            var mfListe = Verschaltung.ConnectedModulAreaIDs.Select(mfId => ModelClass.Instance.PVModule.GetModulfeld(mfId)).ToList();

            return mfListe;
        }

        public bool ModuleCountMatches()
        {
            // True when the system's module count equals the modules used across its areas, e.g.
            // 24 against areas using 10 and 14.
            var val = Verschaltung.Modulanzahl == this.ModuleAreas().Sum(modulFld => modulFld.UsedModulAnzahl);
            return val;
        }

        /// <summary>
        /// Bezeichnungen der der Verschaltung zugeordneten Module ermitteln
        /// </summary>
        public List<string> ModuleAreaNames()
        {
            var moduleAreas = ModuleAreas();

            var modflNamen = moduleAreas.Select(mf => mf.ModulflaechenName).ToList();

            return modflNamen;
        }
        #endregion

        /// <summary>
        /// Prüft, ob irgendein Modul der Modulflächen einen Trafo-Wechselrichter benötigt
        /// </summary>
        public bool AnyNeedsTrafo()
        {
            var check = false;
            foreach (var modflId in ModuleAreas())
            {
                // The || skips NeedsTrafoWr once a module has returned true, but the loop still
                // visits every area; with no areas the result is false.
                check = check || modflId.Modul.NeedsTrafoWr();
            }
            return check;
        }
        #region Eigenschaften und Methoden

        private PvSystem verschaltung;

        /// <summary>
        /// The setter allows swapping the system, and all derived values follow the new one because
        /// none are stored.
        /// </summary>
        public PvSystem Verschaltung
        {
            get { return verschaltung; }
            set { verschaltung = value; }
        }

        /// <summary>
        /// Berechnung aller Genreatorleistungen der MF aus Modul.CalcGeneratorLeistung und Verschalteter Module pro Modulfeld
        /// </summary>
        private double GeneratorPower()
        {
            double GenLeistungVerschaltung = 0.0;
            
            foreach (var mf in this.ModuleAreas())
            {
                // Each area's module computes the power for the number of its modules wired in
                // this system, looked up by the area's ModulfeldId.
                GenLeistungVerschaltung += mf.Modul.CalcGeneratorleistung(Verschaltung.VerschalteteModuleProModulfeld[mf.ModulfeldId]);
            }

            return GenLeistungVerschaltung;
        }

        /// <summary>
        /// Ermittelt alle Fehler für den Wechselrichter mit der angegebenen Nummer (ab 1).
        /// </summary>
        public List<ErrorObj> ValidateInverter(Int32 b)
        {

            // The inverter number is 1-based, so number 1 reads index 0 and number 0 lies outside
            // the range.
            var wrInVerschaltung = Verschaltung[b - 1];
            var validWr = new ValidationWr(wrInVerschaltung);
            var mppValidListe = new List<ValidationMppTracker>();
            mppValidListe.AddRange(validWr.MppValidListe);
            var gruppenFehler = new List<ErrorObj>();
            // Auslegungsnennbereich
            if (wrInVerschaltung.MppListe.Any(anMpp => !mppValidListe.First(mppValid => mppValid.Mpp.Equals(anMpp)).AbsMaxReiheValid(anMpp.NumberInSeries)
                                                       && !mppValidListe.First(mppValid => mppValid.Mpp.Equals(anMpp)).AbsMinReiheValid(anMpp.NumberInSeries)
                                                       && anMpp.NumberInSeries != 0))
            {
                gruppenFehler.Add(new ErrorObj(string.Format(ErrorMessages.WRKeinenAuslegungsbereich, Bezeichnung, b), ErrorType.Fehler));
            }
            else
            {
                // Unlike the minimum check below, this warning also applies to trackers with zero
                // modules in series.
                if (wrInVerschaltung.MppListe.Any(anMpp => !mppValidListe.First(mppValid => mppValid.Mpp.Equals(anMpp)).AbsMaxReiheValid(anMpp.NumberInSeries)))
                {
                    gruppenFehler.Add(new ErrorObj(string.Format(ErrorMessages.ModulanzahlInReiheUeberschritten, Bezeichnung, b), ErrorType.Warnung));
                }
                if (wrInVerschaltung.MppListe.Any(anMpp => !mppValidListe.First(mppValid => mppValid.Mpp.Equals(anMpp)).AbsMinReiheValid(anMpp.NumberInSeries)
                                                           && anMpp.NumberInSeries != 0))
                {
                    gruppenFehler.Add(new ErrorObj(string.Format(ErrorMessages.ModulanzahlInReiheUnterschritten, Bezeichnung, b), ErrorType.Warnung));
                }
            }

            // KeineStringsValid returning true gives the same error message as the design-range
            // case; otherwise the string-count and inverter-current checks add warnings.
            if (wrInVerschaltung.MppListe.Any(anMpp => mppValidListe.First(mppValid => mppValid.Mpp.Equals(anMpp)).KeineStringsValid()))
            {
                gruppenFehler.Add(new ErrorObj(string.Format(ErrorMessages.WRKeinenAuslegungsbereich, Bezeichnung, b), ErrorType.Fehler));
            }
            else
            {
                if (wrInVerschaltung.MppListe.Any(anMpp => !mppValidListe.First(mppValid => mppValid.Mpp.Equals(anMpp)).AbsMaxStringsValid(anMpp.Strings)))
                {
                    gruppenFehler.Add(new ErrorObj(string.Format(ErrorMessages.StranganzahlMPPUeberschritten, Bezeichnung, b), ErrorType.Warnung));
                }

                if (validWr.AbsMaxStromVerletzt)
                {
                    gruppenFehler.Add(new ErrorObj(string.Format(ErrorMessages.StranganzahlWRUeberschritten, Bezeichnung, b), ErrorType.Warnung));
                }
            }

            // A warning is added when LeistungValid returns true for any tracker.
            if (wrInVerschaltung.MppListe.Any(anMpp => mppValidListe.First(mppValid => mppValid.Mpp.Equals(anMpp)).LeistungValid()))
            {
                gruppenFehler.Add(new ErrorObj(string.Format(ErrorMessages.ModulanzahlMPPTrackerUeberschritten, Bezeichnung, b), ErrorType.Warnung));
            }

            // The inverter-level power limits are checked independently of the tracker checks
            // above, so both limit warnings can appear alongside them.
            if (validWr.AbsMaxLeistungsGrenzeVerletzt)
            {
                gruppenFehler.Add(new ErrorObj(string.Format(ErrorMessages.ModulanzahlWRUeberschritten, Bezeichnung, b), ErrorType.Warnung));
            }

            if (validWr.AbsMinLeistungsGrenzeVerletzt)
            {
                gruppenFehler.Add(new ErrorObj(string.Format(ErrorMessages.ModulanzahlWRUnterschritten, Bezeichnung, b), ErrorType.Warnung));
            }

            // This warning names the inverter by its database name rather than by its number.
            // Messages appear in the order the checks run.
            if (wrInVerschaltung.Inverter.DbInverter.Company.ID == DBQuareTixDefaults.Company)
            {
                gruppenFehler.Add(new ErrorObj(string.Format(ErrorMessages.WechselrichterNichtBearbeitet, Bezeichnung, wrInVerschaltung.Inverter.DbInverter.Name), ErrorType.Warnung));
            }
            return gruppenFehler;
        }

        public double EfficiencyLossPerModule(WrObj wr)
        {
            double pWr = 0.0;

            foreach (var mpp in wr.MppListe)
            {
                // Sums, per MPP tracker, the absolute deviation of string MPP voltage (module MPP
                // voltage times modules in series) from the inverter's nominal DC voltage, scaled by
                // GetProd and by |ChangeOfEta| / 100. Example: 20 modules at 30 V give 600 V;
                // against a nominal 500 V the deviation is 100, and with ChangeOfEta 0.5 and
                // GetProd 2 this adds 1.0.
                pWr += Math.Abs(Convert.ToDouble(mpp.GetProd() * (((ModuleArea)ModelClass.Instance.PVModule.GetModulfeld(mpp.ModuleAreaID)).Modul.SpannungImMpp() * mpp.NumberInSeries - wr.Inverter.NominalVoltageDc) * Math.Abs(wr.Inverter.ChangeOfEta) / 100));    // in % 
            }

            // Divides the summed deviation by the inverter's module count; with zero modules
            // double division gives Infinity, or NaN when the sum is also 0.
            double fpos = pWr / wr.Modulanzahl;
            return fpos;
        }
        /// <summary>
        /// Berechnet die Kennwerte der automatischen Verschaltung
        /// </summary>
        public void UpdateAutomaticTotals(AutomaticPvSystem b)
        {
            var oneItemList = new List<AutomaticPvSystem>();
            oneItemList.Add(b);
            // Replaces the static shared list with one holding only this system, before any
            // ValidationWr is built below.
            GrenzenFactory.TempVerschaltung = oneItemList;

            // Each inverter is initialised with the generator power computed by a fresh
            // ValidationWr.
            b.ForEach(wr => wr.Init(new ValidationWr(wr).GeneratorleistungWr));

            b.GesAnzahlAutomatic = b.Sum(wr => wr.Haeufigkeit);
            // Counts distinct inverter IDs, so IDs 5, 5 and 7 give 2.
            b.AnzahlWrTypen = b.GroupBy(wr => wr.WrId).Count();
            b.SetDiffTeilDim();
            // Divides the summed multiplied dimensioning factors by the system's total module
            // count.
            b.GesDimensionierungsfaktor = b.Sum(wr => wr.GetMultipliedDimensionierungsfaktor()) / b.Modulanzahl;
            b.SetSortType();
            // Multiplying by each inverter's module count undoes the per-module division, giving a
            // module-weighted average: inverters with 10 modules at 0.2 and 30 at 0.1 give (2 + 3)
            // / 40 = 0.125.
            b.Wirkungsgradverlust = b.Sum(wr => EfficiencyLossPerModule(wr) * wr.Modulanzahl) / b.Modulanzahl;
        }
        #endregion
    }
}
