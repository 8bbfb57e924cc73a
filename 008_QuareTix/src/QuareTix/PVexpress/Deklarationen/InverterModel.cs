/*
 * Keeps the inverters (WrObj) of a module area in groups (PvSystem), starting with one group that
 * holds one inverter for the given area id. Most derived properties flatten these groups on each
 * access, for counts, ids, unbalanced load and groups of identical inverters. Nothing is cached,
 * so every read reflects the current Verschaltungen. SchieflastIstVerletzt takes its limits from
 * ModelClass.Instance.InverterData, not from this instance's Verschaltungsgrenzen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.DB.PV.Interfaces;

namespace QuareTix.PVexpress.Deklarationen
{
    public class InverterModel
    {
        public InverterModel(Guid moduleAreaId)
        {
            Verschaltungsgrenzen = new VerschaltungsGrenzen();
            Verschaltungskriterien = new VerschaltungsKriterien();
            Verschaltungen = new List<PvSystem>()
            {
                new PvSystem{new WrObj(moduleAreaId)}
            };
        }

        public int AnzahlWR
        {
            get
            {
                // Sums Haeufigkeit over every inverter in every group, so the result can exceed
                // UsedInverters.Count; for example, groups holding inverters with frequencies 2
                // and 1, and 3, give 6 instead of 3.
                return Verschaltungen.Aggregate(0, (b, c) => c.Aggregate(b, (m, d) => m + d.Haeufigkeit));
            }
        }

        public bool HasInverterWithMoreThanOnePhase
        {
            get
            {
                return this.Verschaltungen
                    .Any(t => t.HasInverterWithMoreThanOnePhase);
            }
        }

        public List<IGrouping<Guid, WrObj>> SameInverters
        {
            get
            {
                List<IGrouping<Guid, WrObj>> SameInverters = new List<IGrouping<Guid, WrObj>>();
                foreach (var localVerschaltung in Verschaltungen)
                {
                    var localGroup = localVerschaltung.SameInverters;
                    foreach (var theGroup in localGroup)
                    {
                        // Only the first group found per key across all groups is kept; a later
                        // group with the same Guid is skipped, not merged, so its members are left
                        // out.
                        if (SameInverters.Where(g => g.Key == theGroup.Key).Count() == 0)
                        {
                            SameInverters.Add(theGroup);
                        }
                    }
                }
                return SameInverters;
            }
        }

        public double Schieflast
        {
            get
            {
                // A new Schieflast object is built on each read and fed the flattened inverter
                // list.
                return new Schieflast().SetDataAndCalcSchieflast(this.UsedInverters);
            }
        }

        private List <PvSystem> _verschaltungen; 
        public List<PvSystem> Verschaltungen
        {
            get { return _verschaltungen; }
            set { _verschaltungen = value; }
        }

        public bool SchieflastIstVerletzt
        {
            get
            {
                // When IstSchieflast is false the limit is never violated. Otherwise the unrounded
                // load is compared with the limit rounded to 2 places; for example, a limit of
                // 4.567 becomes 4.57, so a load of 4.569 passes.
                return ModelClass.Instance.InverterData.Verschaltungsgrenzen.IstSchieflast
                    == false ? false :
                    Schieflast > Math.Round(ModelClass.Instance.InverterData.Verschaltungsgrenzen.Schieflast.Value, 2);
            }
        }

        public List<Guid> UsedInverterIDs
        {
            get
            {
                // Yields one id per WrObj in flattened order, so duplicates stay in;
                // CableModel.Init sizes its cable list by this count.
                return UsedInverters.Select(b => b.Inverter.Id).ToList();
            }
        }
        
        public List<WrObj> UsedInverters
        {
            get
            {
                // Builds a fresh list on each call, ordered by group and then by member.
                var returnList = new List<WrObj>();
                foreach (var localVerschaltung in Verschaltungen)
                {
                    returnList.AddRange(localVerschaltung);
                }
                return returnList;
            }
        }

        private VerschaltungsGrenzen _verschaltungsgrenzen;
        public VerschaltungsGrenzen Verschaltungsgrenzen
        {
            get { return _verschaltungsgrenzen; }
            set { _verschaltungsgrenzen = value; }
        }

        private VerschaltungsKriterien _verschaltungskriterien;
        public VerschaltungsKriterien Verschaltungskriterien
        {
            get { return _verschaltungskriterien; }
            set { _verschaltungskriterien = value; }
        }

        /// <summary>
        /// All inverters without the inverter area at the given index
        /// </summary>
        public List<WrObj> UsedInvertersWithoutActualArea(int withoutIndex)
        {
            // An index outside the list excludes nothing and returns every inverter.
            var usedInvertersWithoutActualArea = new List<WrObj>();
            for (int i=0; i < Verschaltungen.Count;i++)
            {
                if(i != withoutIndex)
                {
                    usedInvertersWithoutActualArea.AddRange(Verschaltungen[i]);
                }                   
            }
            return usedInvertersWithoutActualArea;
        }
    }
}
