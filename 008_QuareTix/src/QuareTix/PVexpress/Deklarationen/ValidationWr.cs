using System;
using System.Collections.Generic;
using QuareTix.PVexpress.Localization;
using QuareTix.Common.Modules;
using QuareTix.Common.MyProjectObjects;
using QuareTix.Contracts.ObjectManager;
using QuareTix.Contracts.PVWeather;
using QuareTix.Contracts.Deklarationen.Abschattung;
using QuareTix.Contracts;
using QuareTix.Contracts.Deklarationen.Simulationsparameter;
using QuareTix.DB.PV;
using System.Linq;
using System.Windows.Forms;
using QuareTix.WebServices.Contracts;


namespace QuareTix.PVexpress.Deklarationen
{
    #region WrObj
    public class ValidationWr
    {
        /// <summary>
        /// die Validierungen der Mpp-Strings, welche den Wechselrichter bilden
        /// </summary>
        private List<ValidationMppTracker> MPPList;
        private WRGrenzen grenze;
        private WrObj wr;

        /// <summary>
        /// Erzeugt eine Validierung für den Wechselrichter <paramref name="anObj"/>. Es werden die absoluten und relativen Grenzen für den aktuellen Wechselrichter gesetzt.
        /// </summary>
        /// <param name="anObj"></param>
        public ValidationWr(WrObj anObj)
        {
            Wr = anObj;
            Grenze = GrenzenFactory.CreateGrenzenWr(Wr);
        }

        #region Getter - Setter
        /// <summary>
        /// Die bereits anliegenden/ verbundenen Modulfelder.
        /// </summary>
        private IEnumerable<ModuleArea> ConnectedModuleAreas
        {
            // Each access looks the fields up in the model again and builds a new list, so callers
            // see current connections.
            get { return Wr.ConnectedModulAreaIDs.Select(anId => ModelClass.Instance.PVModule.GetModulfeld(anId)).ToList(); }
        }

        public WRGrenzen Grenze { get => grenze; set => grenze = value; }
        public WrObj Wr { get => wr; set => wr = value; }
        /// <summary>
        /// Uses the MPP current of the module on the first tracker's field, rounded to 2 decimals.
        /// First() throws if MppListe is empty or that field is not connected.
        /// </summary>
        public double MinStromWr { get => Math.Round((ConnectedModuleAreas.ToList()).Where(anModul => anModul.ModulfeldId == Wr.MppListe[0].ModuleAreaID).First().Modul.StromImMpp(), 2); }
        public bool AbsMinLeistungsGrenzeVerletzt { get => GeneratorleistungWr < Grenze.AbsMinLeistung; }
        public bool RelMinLeistungsGrenzeGueltig { get => GeneratorleistungWr >= Grenze.RelMinLeistung; }
        public bool AbsMaxLeistungsGrenzeVerletzt { get => GeneratorleistungWr > Grenze.AbsMaxLeistung; }
        public bool RelMaxLeistungsGrenzeGueltig { get => GeneratorleistungWr <= Grenze.RelMaxLeistung; }

        public bool AbsMaxStromVerletzt { get => StromWr > Grenze.AbsMaxStromWR; }
        public bool RelMaxStromGueltig { get => StromWr <= Grenze.RelMaxStromWR; }
        /// <summary>
        /// Die Validierungen der Mpp-Tracker des Wechselrichters.
        /// </summary>
        public List<ValidationMppTracker> MppValidListe
        {
            get
            {
                if (MPPList == null)
                {
                    MPPList = new List<ValidationMppTracker>();
                    foreach (var anMpp in Wr.MppListe)
                    {
                        MPPList.Add(new ValidationMppTracker(anMpp));
                    }
                }
                return MPPList;
            }
        }
        /// <summary>
        /// Der aufzunehmende Strom des Wechselrichters für alle Strings (Modulfelder)
        /// </summary>
        public double StromWr
        {
            get
            {
                double lesString = 0;
                for (int i = 0; i < Wr.MppListe.Count; i++)
                {
                    // First() throws if a tracker's module area is not among the connected fields.
                    var tempModModulfeld = (ConnectedModuleAreas.ToList()).Where(anModul => anModul.ModulfeldId == Wr.MppListe[i].ModuleAreaID).First().Modul;
                    var tempStrom = tempModModulfeld.StromImMpp();
                    // Each tracker adds MPP current × parallel strings, e.g. 8.5 A × 2 + 9.1 A × 1
                    // = 26.1 A.
                    lesString += tempStrom * Wr.MppListe[i].Strings;
                }
                return Math.Round(lesString, 2);
            }
        }

        public double GeneratorleistungWr
        {
            get
            {
                // Sums generator power over all connected fields, each with the number of modules
                // wired to that field on this inverter.
                return ConnectedModuleAreas.Aggregate(0.0, (b, c) => b + c.Modul.CalcGeneratorleistung(Wr.VerschalteteModuleProModulfeld[c.ModulfeldId]));
            }
        }
        #endregion

        #region Methods: GetWRMode; IsWrGreen; IsWrOrange; ReCalculateMpp
        /// <summary>
        /// Übergibt den berechneten Zustand des Wechelrichters
        /// </summary>
        /// <returns></returns>
        public int IsInTolerance()
        {
            // Green is checked first, so 2 = within relative limits, 1 = within absolute limits
            // for the inverter and all trackers, 0 = neither.
            return IsWrGreen() ? 2 : IsWrOrangeForAllMpps() ? 1 : 0;
        }

        /// <summary>
        /// Prüft die Einhaltung der relativen Grenzwerte des Wechselrichters und aller belegten Mpp-Strings
        /// </summary>
        /// <returns></returns>
        private bool IsWrGreen()
        {
            // Inverter-level relative limits must hold before any tracker is checked.
            if ((RelMaxLeistungsGrenzeGueltig && RelMinLeistungsGrenzeGueltig && RelMaxStromGueltig))
            {
                bool toler = true;
                for (int i = 0; i < Wr.MppListe.Count; i++)
                {
                    // Free trackers carry no strings and do not affect the result.
                    if (Wr.MppListe[i].IsFree)
                        continue;
                    // MppValidListe is indexed like Wr.MppListe, so both lists must keep the same
                    // order and length.
                    toler = toler && MppValidListe[i].IsGreen(Wr.MppListe[i].NumberInSeries, Wr.MppListe[i].Strings);
                }
                return toler;
            }
            return false;
        }

        /// <summary>
        /// Prüft, ob der Wechselrichter die absoluten Grenzen einhält.
        /// </summary>
        /// <returns></returns>
        public bool IsWrOrange()
        {
            return !AbsMaxLeistungsGrenzeVerletzt && !AbsMinLeistungsGrenzeVerletzt && !AbsMaxStromVerletzt;
        }

        /// <summary>
        /// Falls der Wechselrichter nicht gänzlich in den relativen Grenzen arbeitet, so liegt entweder eine orangefarbene Lösung vor oder eine rote. An den Blockwerten kann dann erkannt werden
        /// </summary>
        /// <returns></returns>
        private bool IsWrOrangeForAllMpps()
        {
            // Same scheme as IsWrGreen, but with the absolute limits and the trackers' orange
            // check.
            if (!AbsMaxLeistungsGrenzeVerletzt && !AbsMinLeistungsGrenzeVerletzt && !AbsMaxStromVerletzt)
            {
                bool toler = true;
                for (int i = 0; i < Wr.MppListe.Count; i++)
                {
                    if (Wr.MppListe[i].IsFree)
                        continue;
                    toler = toler && MppValidListe[i].IsOrange(Wr.MppListe[i].NumberInSeries, Wr.MppListe[i].Strings);
                }
                return toler;
            }
            return false;
        }

        /// <summary>
        /// Es ist zu prüfen, ob der aktuelle Wechelrichter noch die Liste der Modulfelder verträgt.
        /// </summary>
        /// <param name="isNewInverter"></param>
        public void ReCalculate(bool isNewInverter)
        {
            // Drops the cached validations so they are rebuilt for the trackers as they are after
            // this call.
            MPPList = null;
            MPPList = new List<ValidationMppTracker>();
            if (isNewInverter)    // There is a change, therefore recalculate
            {
                // Counts all referenced MPP inputs across trackers to compare them with the
                // inverter's MPP inputs.
                int sumOfStrings = (from m in Wr.MppListe select m.BezugsMPPs.Count).Sum();
                // Removes trackers until the inverter has enough inputs.
                while (Wr.Inverter.NumberOfMpPs < sumOfStrings)
                {

                    Wr.DeleteMppWithMoreModulAreaIDs();
                    Wr.AdaptMpPs();
                    sumOfStrings = (from m in Wr.MppListe select m.BezugsMPPs.Count).Sum();

                }
                while (Wr.Inverter.NumberOfMpPs > sumOfStrings)
                {

                    // Adds trackers until every inverter input is used; needs at least one
                    // tracker, whose module area the new ones reuse.
                    Wr.MppListe.Add(new MPPTracker(5, 5, Wr.MppListe[0].ModuleAreaID, Wr.WrGuid));
                    Wr.AdaptMpPs();
                    sumOfStrings = (from m in Wr.MppListe select m.BezugsMPPs.Count).Sum();

                }
                Wr.AdaptMpPs();
                Wr.Inverter.Eintrag = Wr.ParallelList;
            }

            // Trackers are recalculated before their validations are built, so those see the
            // adapted layout.
            Wr.MppListe.ForEach(anMpp => anMpp.Recalculate());


            foreach (var anMpp in Wr.MppListe)
            {
                MPPList.Add(new ValidationMppTracker(anMpp));
            }

            // Falls zu den bereits vorhandenen Strings (Modulfeldern) neue hinzugefügt wurden, so muss mit dem Berechnungsstart
            // Generatormax korrigiert werden, d.h. die Anzahl der ModulAreaIds.
            if (!isNewInverter)
            {
                for (int j = 0; j < Wr.MppListe.Count; j++)      // All the MppTracker are in here
                {
                    // For an unchanged inverter the adaptation still runs if any tracker has no
                    // legal configuration.
                    isNewInverter |= isNewInverter ? true : (MppValidListe[j].NoLegalConfiguration()) ? true : false;
                }
                // Resets the inverter with the current generator power before any adaptation.
                Wr.Init(GeneratorleistungWr);
            }

            // Nothing changed and every tracker is legal, so the layout stays as it is.
            if (isNewInverter == false)
            {
                return;
            }
            if (IsWrGreen()) return;

            // Tries optimal, then green, then orange configurations; the first one that makes the
            // whole inverter pass is kept. All() stops at the first tracker that fails.
            if (Wr.MppListe.All(anMpp => MppValidListe.Where(anValid => anValid.Mpp.Equals(anMpp)).First().OptConfiguration()))
            {
                if (IsWrGreen())
                {
                    Wr.Init(GeneratorleistungWr);
                    return;
                }
            }
            if (Wr.MppListe.All(anMpp => MppValidListe.Where(anValid => anValid.Mpp.Equals(anMpp)).First().GreenConfiguration()))
            {
                if (IsWrGreen())
                {
                    Wr.Init(GeneratorleistungWr);
                    return;
                }
            }
            if (Wr.MppListe.All(anMpp => MppValidListe.Where(anValid => anValid.Mpp.Equals(anMpp)).First().OrangeConfiguration()))
            {
                if (IsWrOrangeForAllMpps())
                {
                    Wr.Init(GeneratorleistungWr);
                    return;
                }
            }


            // If no configuration passes, every tracker is set up by AllMpPsVisible and
            // recalculated.
            Wr.MppListe.ForEach(anMpp => MppValidListe.Where(anValid => anValid.Mpp.Equals(anMpp)).First().AllMpPsVisible(ref anMpp));

            Wr.MppListe.ForEach(anMpp => anMpp.Recalculate());
        }


        #endregion

    }

    #endregion

}
