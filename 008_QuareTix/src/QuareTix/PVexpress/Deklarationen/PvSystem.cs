using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareTix.PVexpress.Deklarationen
{
	public class PvSystem : List<WrObj>
	{
        public List<Guid> ConnectedModulAreaIDs
        {
            get
            {
                var unSortedItems = new List<Guid>();

                // The same module area can be wired to several inverters, hence the Distinct
                // below.
                for (var i = 0; i < Count; i++)
                {
                    unSortedItems.AddRange(this[i].ConnectedModulAreaIDs);
                }

                // Alle doppelten Einträge entfernen
                var sortedItems = unSortedItems.Distinct().ToList();

                return sortedItems;
            }
        }

        /// <summary>
        /// Haeufigkeit is how often an inverter entry is repeated, so this is the total inverter
        /// count, not the number of list entries.
        /// </summary>
        public int GesAnzahl { get { return this.Sum(b => b.Haeufigkeit); } }

        public bool HasInverterWithMoreThanOnePhase { get { return this.Any(b => b.Inverter.NumberOfPhases > 1); } }

        /// <summary>
        /// Gibt zurück, ob die Anlage aus unterschiedlichen Modulfeldern besteht und damit auch die verwendeten Wechselrichter unterschiedlich sind (true). Anderenfalls kommt auch false zurück.<br></br>
        /// </summary>
        public bool IsAnlagenWr { get { return ConnectedModulAreaIDs.Count > 1; } }

        /// <summary>
        /// Liefert die Anzahl der Module in der gesamten PV-Anlage
        /// </summary>
        public int Modulanzahl { get { return this.Sum(b => b.Modulanzahl * b.Haeufigkeit); } }

        /// <summary>
        /// Liefert alle "gleichen" Wechselrichter als Teilmenge des gesamten Arrays.<br></br>
        /// Nach dem WR-Namen zusammengefasst! D.h. es wird hier nicht unterschieden, ob der WR bzgl. Ausgangsleistung und/oder Eingangsleistung / MPP-Max gleich sind
        /// </summary>
        public List<IGrouping<Guid, WrObj>> SameInverters { get { return this.GroupBy(b => b.Inverter.Id).ToList(); } }

        /// <summary>
        /// Liefert ein Dictionary mit der Anzahl verschalteter Module je ModuleArea
        /// </summary>
        public Dictionary<Guid, int> VerschalteteModuleProModulfeld
        {
            get
            {
                /// <summary>
                /// Wir erstellen ein Dictionary durch das wir die Moduleanzahl aller verschalteten Module je Modulfeld summieren können.
                /// Anhand dieser Summe können wir die Effizienz eines Wechselrichtervorschlages bewerten.
                /// </summary>
                Dictionary<Guid, int> verschalteteModuleProModulfeld = new Dictionary<Guid, int>();

                foreach (WrObj wrObj in this)
                {
                    //Von jedem Inverter die Moduleanzahl aller verschalteten ModuleAreas checken und in Dictionary aufsummieren.
                    foreach (var keyValuePair in wrObj.VerschalteteModuleProModulfeld)
                    {
                        if (verschalteteModuleProModulfeld.ContainsKey(keyValuePair.Key))
                            verschalteteModuleProModulfeld[keyValuePair.Key] += keyValuePair.Value*wrObj.Haeufigkeit;
                        else
                        {
                            verschalteteModuleProModulfeld.Add(keyValuePair.Key, keyValuePair.Value*wrObj.Haeufigkeit);
                        }
                    }
                }
                return verschalteteModuleProModulfeld;
            }
        }


		/// <summary>
		/// Kopiert die Daten von aWrObj nach WrObj, wobei nur der WR-Typ übernommen wird, der Inhalt aber neu erzeugt wird
		/// </summary>
		/// <param name="anObj">WrObj zum Kopieren</param>
		public void Assign(PvSystem anObj, Guid newGuid)
		{
			foreach (WrObj aWrObj in anObj)
			{
				WrObj addObj = new WrObj();
				addObj.Haeufigkeit = aWrObj.Haeufigkeit;
                // A new wrapper is built from the same database entry, so inverter type data is
                // shared while the wiring below is rebuilt.
                addObj.Inverter = new InverterWrapper(aWrObj.Inverter.DbInverter, aWrObj.Inverter.Eintrag);
				foreach (MPPTracker aMPP in aWrObj.MppListe)
				{
					// Every copied tracker gets the single new module area id, so trackers from
					// different areas all point to newGuid after copying.
					MPPTracker aNewMPP = new MPPTracker(aMPP.Strings, aMPP.NumberInSeries, newGuid, addObj.WrGuid);
					foreach (int aBezugsMPP in aMPP.BezugsMPPs)
					{
						// Connected tracker numbers are copied one by one into the new tracker's
						// own group rather than sharing the source group.
						aNewMPP.BezugsMPPs.Add(aBezugsMPP);
					}
					addObj.MppListe.Add(aNewMPP);
				}
			    // Entries are appended, not replacing existing ones; calling this on a non-empty
			    // system keeps its old entries.
			    Add(addObj);
			}
		}
	}
}
