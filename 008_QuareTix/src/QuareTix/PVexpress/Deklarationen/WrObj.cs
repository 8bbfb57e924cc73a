/*
 * Models one inverter configuration as an InverterWrapper plus a list of MPPTracker entries, each
 * tied to a module area and to indices of the inverter's MPP inputs (BezugsMPPs). Module counts,
 * per-area totals, text and the parallel list are all derived from MppListe on each read, so they
 * follow every change to the list. Fill and Copy rebuild the trackers from a source and then call
 * AdaptMpPs, while ForceMpps, RemoveEmptyMpPs and SortMppList reassign the references in other
 * ways. Inverter must be set before any member that reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VerschaltungsExperte;
using VerschaltungsExperte.VE_Log;
using Calculation;
using QuareTix.Common;
using InverterSelection;

using QuareTix.PVexpress.Utilities;

namespace QuareTix.PVexpress.Deklarationen
{
    public class WrObj
    {
        private int _haeufigkeit;
        private double _dimensionierungsfaktor;
        private InverterWrapper _inverter;
        private List<MPPTracker> _mppListe;
        private Guid _wrGuid;
        private int _wrId;
        
        /// <summary>
        /// The chained constructor runs first, so WrGuid and the empty list already exist. Then a
        /// single tracker is added on moduleAreaId with 1 string of 9 modules in series, bound to
        /// this WrGuid and referencing MPP input 0.
        /// </summary>
        public WrObj(Guid moduleAreaId)
            : this()
        {
            MppListe.Add(new MPPTracker(1, 9, moduleAreaId, WrGuid));
            MppListe[0].BezugsMPPs.Add(0);
        }

        /// <summary>
        /// Each instance gets a fresh random WrGuid, and neither Copy nor Fill replaces it.
        /// </summary>
        public WrObj()
        {
            WrGuid = Guid.NewGuid();
            // The default frequency is 1; the setter below rejects anything under 1.
            Haeufigkeit = 1;
           
            MppListe = new List<MPPTracker>();
        }

        public List<Guid> ConnectedModulAreaIDs
        {
            get
            {
                // Trackers on areas A, B and A yield two ids, A and B.
                return MppListe.Select(b => b.ModuleAreaID).Distinct().ToList();
            }
        }

        public double Dimensionierungsfaktor
        {
            get
            {
                return _dimensionierungsfaktor;
            }
            set
            {
                _dimensionierungsfaktor = value;
            }
        }

        public int Haeufigkeit
        {
            get
            {
                return _haeufigkeit;
            }
            // Values below 1 are dropped silently and the previous value stays. If Fill's integer
            // division yields 0, Haeufigkeit keeps its old value.
            set
            {
                if(value >=1)
                    _haeufigkeit = value;
            }
        }

        public bool HasTrafo
        {
            get
            {
                return Inverter.WithTransformer;
            }
        }
        public InverterWrapper Inverter
        {
            get
            {
                return _inverter;
            }
            set
            {
                _inverter = value;
            }
        }

        public bool IsAnlagenWr
        {
            get
            {
                // True when the trackers feed from more than one module area.
                return
                    ConnectedModulAreaIDs.Count > 1;
            }
        }

        public List<MPPTracker> MppListe
        {
            get
            {
                return _mppListe;
            }
            set
            {
                _mppListe = value;
            }
        }

        public String MppText
        {
            get
            {
                String erg = String.Empty;
                // Texts are joined with ", ". For example, tracker texts "X" and "Y" give "X, Y",
                // and an empty list gives an empty string.
                foreach (var item in MppListe)
                {
                    string text = item.GetMPPText();

                    erg = !erg.IsEmpty() ? $"{erg}, {text}" : text;
                }
                return erg;
            }
        }

        public int Modulanzahl
        {
            get
            {
                // Sum of GetProd over all trackers, so 10 and 8 give 18.
                return MppListe.Sum(b => b.GetProd());
            }
        }

        public ParallelEintrag ParallelList
        {
            get
            {
                ParallelEintrag erg = new ParallelEintrag();
                // One entry per tracker in list order, each entry being that tracker's BezugsMPPs.
                erg.AddRange(MppListe.Select(b => b.BezugsMPPs).ToList());
                return erg;
            }
        }

        public Dictionary<Guid, int> VerschalteteModuleProModulfeld
        {
            get
            {
                //dictionary enthält für Pro ModuleAreaID die Anzahl verschalteter Module
                Dictionary<Guid, int> ergDict = new Dictionary<Guid, int>();
                foreach (var item in MppListe)
                {
                    // Trackers sharing an area are summed. For example, two trackers on area A
                    // with 10 and 8 modules give A → 18.
                    if (ergDict.ContainsKey(item.ModuleAreaID))
                        ergDict[item.ModuleAreaID] += item.GetProd();
                    else
                        ergDict.Add(item.ModuleAreaID, item.GetProd());
                }
                return ergDict;
            }
        }

        public Guid WrGuid
        {
            get
            {
                return _wrGuid;
            }
            set
            {
                _wrGuid = value;
            }
        }

        public int WrId
        {
            get
            {
                return _wrId;
            }
            set
            {
                _wrId = value;
            }
        }

        /// <summary>
        /// Acts only when the tracker count equals the inverter's MPP count. Tracker i is pointed
        /// at input i, and the inverter's Eintrag is then replaced by the resulting parallel list.
        /// With any other count, references and Eintrag are left as they are.
        /// </summary>
        public void AdaptMpPs()
        {
            if (Inverter.NumberOfMpPs == MppListe.Count)
            {
                for (int i = 0; i < MppListe.Count; i++)
                {
                    MppListe[i].BezugsMPPs.Clear();
                    MppListe[i].SetBezugsMPP(i, 0);
                }
                Inverter.Eintrag = ParallelList;
            }
        }

        /// <summary>
        /// Copies the frequency, the inverter and each tracker's string layout from anObj. New
        /// trackers are appended to whatever is already in MppListe and carry wrGuid, not this
        /// object's WrGuid.
        /// </summary>
        public void Copy(WrObj anObj, Guid wrGuid)
        {
            Haeufigkeit = anObj.Haeufigkeit;
            // The wrapper is rebuilt from the source's database inverter and the source's current
            // parallel list.
            Inverter = new InverterWrapper(anObj.Inverter.DbInverter, anObj.ParallelList);

            //Strings und Moduletyp abfüllen
            for (int i = 0; i < anObj.MppListe.Count; i++)
            {
                var temp = new MPPTracker(anObj.MppListe[i].Strings, anObj.MppListe[i].NumberInSeries, anObj.MppListe[i].ModuleAreaID, wrGuid);
                MppListe.Add(temp);
            }
            // The copied trackers still have no references here, so AdaptMpPs numbers them 0..n-1
            // when the counts match.
            AdaptMpPs();
            WrId = anObj.WrId;
        }

        public void DeleteMppWithMoreModulAreaIDs()
        {
            // For each area served by more than one tracker, the first tracker on that area is
            // removed, one per call. For example, area A with trackers 1, 2 and 3 keeps 2 and 3.
            foreach (var item in ConnectedModulAreaIDs
                .Where(key => MppListe.Count(anMpp => anMpp.ModuleAreaID == key) > 1)
                .Select(key => MppListe.Where(anMppp => anMppp.ModuleAreaID == key).ToList().First()))
            {
                MppListe.Remove(item);
            }
        }

        /// <summary>
        /// Takes the inverter at anMObj.WRIndex, and WrId is that index plus one, so index 0 gives
        /// WrId 1. The frequency is anMObj.Count divided by GetTupel's result in integer division,
        /// so 12 / 5 gives 2.
        /// </summary>
        public void Fill(ModulObj anMObj, List<WrBerechnungsObj> listWrBerechnung)
        {
            WrBerechnungsObj wrb = listWrBerechnung[anMObj.WRIndex];
            WrId = (anMObj.WRIndex + 1);
            Inverter = new InverterWrapper(wrb.GetInverter.DbInverter, wrb.GetInverter.Eintrag);
            Haeufigkeit = anMObj.Count / wrb.GetTupel(anMObj.KombiIndex, MppListe);
            // Each tracker is replaced by a new one that keeps its strings, series count, area and
            // references, but is bound to this WrGuid.
            for (int i = 0; i < MppListe.Count; i++)
            {
                MPPTracker temp = new MPPTracker(MppListe[i].Strings, MppListe[i].NumberInSeries, MppListe[i].ModuleAreaID, WrGuid);
                temp.BezugsMPPs = MppListe[i].BezugsMPPs;

                MppListe[i] = temp;
            }
            AdaptMpPs();
        }

        public void ForceMpps()
        {
            // Builds the inverter's possible parallel groupings from its MPP count, the tracker
            // count and its parallel mode.
            var mppList =
                new ParallelConfigurator(Inverter.NumberOfMpPs, MppListe.Count, Inverter.ParallelMode);
            {
                // Only groupings with exactly one group per tracker can be applied. If there are
                // none, nothing changes.
                var parallellisten = mppList.GetParallelEntries().Where(b => b.Count == MppListe.Count).ToList();
                if (parallellisten.Count == 0)
                    return;
                {
                    // The first match is applied: tracker a gets group a, and the inverter's
                    // Eintrag becomes that grouping.
                    var ersteParallelliste = parallellisten[0];
                    for (int a = 0; a < MppListe.Count; a++)
                    {
                        MppListe[a].BezugsMPPs = ersteParallelliste[a];
                    }
                    Inverter.Eintrag = ersteParallelliste;
                }
            }
        } 

        public int GetAllStrings()
        {
            return MppListe.Sum(b => b.Strings);
        }

        public void GetDescription()
        {
            InverterSelector.Instance.LoadEditViewInfo(Inverter.DbInverter);
        }

        public double GetMultipliedDimensionierungsfaktor()
        {
            // Scales the factor by frequency and module count, so 2 × 20 × 0.05 gives 2.0. It is 0
            // until Init sets the factor.
            return Haeufigkeit * Modulanzahl * Dimensionierungsfaktor;
        }
        
        public bool IsEqual(WrObj anWr)
        {
            //prüft, ob regelmäßiger MPP-Aufbau und Häufigkeiten übereinstimmen
            bool ret = MppListe.Count == anWr.MppListe.Count;

            // Trackers are compared by position, so the same trackers in another order count as
            // unequal. Once ret is false, the ternary skips IsEqual, so a longer list here never
            // indexes past anWr's list.
            for (int i = 0; i < MppListe.Count; i++)
            {
                ret = ret ? MppListe[i].IsEqual(anWr.MppListe[i]) : false;
            }

            // Frequency and inverter Id must also match.
            return (Haeufigkeit == anWr.Haeufigkeit && Inverter.Id == anWr.Inverter.Id ? ret : false);
        }

        public bool IsOnlyOneUsedMpp()
        {

            // True when exactly one tracker is not free.
            return MppListe.Count(b => !b.IsFree) == 1;
        }
        public void RemoveEmptyMpPs()
        {
            // Trackers whose BezugsText equals VerschBase.EmptyMpExtra will be given inputs that
            // no tracker references yet.
            var mpPs = MppListe.Where(b => b.BezugsText == VerschBase.EmptyMpExtra).ToList();
            if (mpPs.Count == 0)
                return;

            // Lists the indices 0..n-1 over the inverter's MPP wrappers. Every used index is then
            // removed, and List.Remove drops only its first occurrence.
            var erg = Inverter.MppWrapperListe.Select((b, index) => index).ToList();
            foreach (var item in MppListe.SelectMany(b => b.BezugsMPPs))
            {
                erg.Remove(item);
            }

            // Free inputs are handed out lowest first. For example, with inputs 0–3 where 0 and 2
            // are in use, the first empty tracker gets 1 and the second gets 3.
            for (int i = 0; i < mpPs.Count; i++)
            {
                mpPs[i].SetBezugsMPP(erg[i], 0);
            }
        }

        public void SortMppList()
        {
            // Applies only when the inverter's MPP inputs are equal.
            if (Inverter.MppAreEqual)

            {
                if (MppListe.Count == 1)
                    return;
                
                List<Gruppe> sortierteGruppen = new List<Gruppe>();

                // Groups are copied in the original order before sorting, so the references stay
                // in place while the trackers move.
                foreach (MPPTracker temp in MppListe)
                {
                    Gruppe tGruppe = new Gruppe();
                    tGruppe.AddRange(temp.BezugsMPPs);
                    sortierteGruppen.Add(tGruppe);
                }


                // After this, the largest tracker takes the first original group. For example,
                // trackers with 10 and 20 modules on groups [0] and [1] become 20 on [0] and 10 on
                // [1].
                MppListe = MppListe.OrderByDescending(b => b.GetProd()).ToList();
                for (int i = 0; i < MppListe.Count; i++)
                {
                    MppListe[i].BezugsMPPs = sortierteGruppen[i];
                }
            }
        }

        public void Init(double anGeneratorleistung)
        {
            // Generator power over the AC rating scaled by the configured factor, so 10000 / (8000
            // × 1.25) gives 1.0.
            Dimensionierungsfaktor = anGeneratorleistung / (Inverter.AcPowerRating * ModelClass.Instance.InverterData.Verschaltungsgrenzen.Verschiebefaktor.Value);
        }
    }
}
