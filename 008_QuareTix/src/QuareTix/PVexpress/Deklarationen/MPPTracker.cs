using System;
using QuareTix.Properties;

namespace QuareTix.PVexpress.Deklarationen
{
    /// <summary>
    /// Klasse, welche den Aufbau der Verschaltung eines Trackers repräsentiert.
    /// Gleichzeitig werden die ID's des/der angeschlossenen Trackers/s gespeichert.
    /// </summary>
    public class MPPTracker
    {
        #region Attribute
        private int _strings = 0;
        private int _numberInSeries = 0;
        private Gruppe _bezugsMPPs;
        private int _prod = -1;
        private Guid _moduleAreaID;
        private Guid _wrGuid;
        #endregion

        #region Konstruktor
        public MPPTracker(int numberStrings, int numberInSerie, Guid moduleAreaID, Guid aWRID)
        {
            Strings = numberStrings;
            NumberInSeries = numberInSerie;
            ModuleAreaID = moduleAreaID;
            WRID = aWRID;
            // The product cache starts unset (-1) and is only filled on the first GetProd call.
            _prod = -1;
            BezugsMPPs = new Gruppe();
        }
        #endregion

        #region Properties
        public int NumberInSeries
        {
            get { return _numberInSeries; }
            set { _numberInSeries = value; }
        }

        public Gruppe BezugsMPPs
        {
            get { return _bezugsMPPs; }
            set { _bezugsMPPs = value; }
        }

        /// <summary>
        /// hängende Mpps zu einem String zusammen.
        /// </summary>
        public string BezugsText
        {
            get
            {
                string result = "";
                for (int i = 0; i < BezugsMPPs.Count; i++)
                {
                    // Tracker numbers are stored zero-based but shown one-based, joined with dots:
                    // stored 0 and 2 give "1.3".
                    result += (BezugsMPPs[i] + 1).ToString();
                    if (i != BezugsMPPs.Count - 1)
                        result += ".";
                }
                return result;
            }
        }

        /// <summary>
        /// Speichert die Liste an MPPs, die mit diesem MPP verbunden sind
        /// </summary>
        /// <param name="id">Id des verbundenen MPPs</param>
        /// <param name="idx">Position in der Liste</param>
        public void SetBezugsMPP(int id, int idx)
        {
            // Like SetItem on the list object: an index past the end appends, so gaps are never
            // created.
            if (BezugsMPPs.Count > idx)
                BezugsMPPs[idx] = id;
            else
            {
                BezugsMPPs.Add(id);
            }
        }

        public int Strings
        {
            get { return _strings; }
            set { _strings = value; }
        }

        public Guid ModuleAreaID
        {
            get { return _moduleAreaID; }
            set { _moduleAreaID = value; }
        }

        public Guid WRID
        {
            get { return _wrGuid; }
            set { _wrGuid = value; }
        }

        /// <summary>
        /// Gibt zurück, ob dieser MPP frei ist, oder nicht
        /// </summary>
        public bool IsFree
        {
            // True for 0 x 0, but also for any entry where only one of the two factors is 0.
            get { return GetProd() == 0; }
        }
        #endregion

        /// <summary>
        /// Liefert das Produkt (Anzahl MPP * Module in Reihe)
        /// </summary>
        /// <returns></returns>
        public int GetProd()
        {
            if (_prod == -1)
            {
                // The product is cached; after changing Strings or NumberInSeries, Recalculate
                // must be called or GetProd, IsFree and the hint text keep the old value.
                _prod = Strings * NumberInSeries;
            }
            return _prod;
        }

        public void Recalculate()
        {
            _prod = -1;
        }

        /// <summary>
        /// Vergleich zweier MPP's
        /// </summary>
        /// <param name="anMPP">Zu vergleichender MPP</param>
        /// <returns>True wenn gleich</returns>
        public bool IsEqual(MPPTracker anMPP)
        {
            return NumberInSeries == anMPP.NumberInSeries && Strings == anMPP.Strings;
        }

        /// <summary>
        /// Stellt die Beschreibung für die Verschaltung des MPP's zusammen.
        /// </summary>
        /// <returns>Kombinationsvorschlag als string: Anzahl Strings + " x " + Anzahl Module in Reihe</returns>
        public string GetDescription()
        {
            string retVal = Strings + " x " + NumberInSeries;

            //wenn das Modulfeld frei ist (Module blauer Punkt in Verschaltungsansicht)
            if (IsFree)
                retVal = Resources.RS_Frei;

            return retVal;
        }

        /// <summary>
        /// Stellt den Text aus den verbundenen MPPs und der Beschreibung zusammen: [MPPnr1.MPPnr2] xx x yy
        /// </summary>
        /// <returns></returns>
        public string GetMPPText()
        {
            string result = "[" + BezugsText + "] " + GetDescription();
            return result;
        }

        /// <summary>
        /// Stellt den Text zusammen, der bei einem Mausklickauf den MPPTracker angezeigt wird (Modulanzahl, Stringanzahl, Module in Reihe)
        /// </summary>
        /// <returns></returns>
        public string GetHint()
        {
            string stringText = " " + Resources.RS_Strings + " / ";
            if (Strings == 1)
                stringText = " " + Resources.RS_String + " / ";
            var r = GetProd() + " " + Resources.RS_Module + " / " + Strings + stringText
                    + NumberInSeries + " " + Resources.RS_ModuleInReihe;

            if (IsFree)
                r = Resources.RS_NichtBelegt;
            return r;
        }

        public string WriteMPPs()
        {
            string result;

            //wenn keine Strings verschaltet sind
            if (Strings == 0)
            {
                result = Resources.RS_NichtBelegt;
                return result;
            }
							
            //wenn nur 1 String da ist (Grammatikprüfung)
            if (Strings == 1)
                result = Strings + " "+Resources.RS_String+" / " + NumberInSeries + " " + Resources.RS_ModuleInReihe;
						
            //anderenfalls (mehr als 1 String)
            else
                result = Strings + " " + Resources.RS_Strings + " / " + NumberInSeries
                         + " " + Resources.RS_ModuleInReihe;

            return result;
        }

        /// <summary>
        /// MPP-Tracker setzen. Eingabe im Format '1.2.3 x 15' (String x ModuleInReihe)
        /// </summary>
        /// <returns>Erfolg abgeschlossen</returns>
        public bool SetMPP(string text, bool FreeMPPAllowed)
        {
            // Splitting on single spaces means "2 x 15" yields "2", "x", "15"; non-numbers throw
            // in Convert.ToInt32 and are skipped by the empty catch.
            string[] twoStrings = text.Split(new[] { ' ' });
            double strings = 0, numberInSerie = 0;

            //Eingabe parsen
            bool result = false;
            for (int i = 0; i < twoStrings.Length; ++i)
            {
                try
                {
                    var value = Convert.ToInt32(twoStrings[i]);
                    // The first number read is the string count and the second the series length;
                    // further numbers are ignored. A leading 0 keeps strings at 0, so the next
                    // number is taken as the string count instead.
                    if (strings == 0) 
                        strings = value;
                    else
                    {
                        if (numberInSerie == 0) 
                            numberInSerie = value;
                        // Success needs at least two numbers; a single number leaves result false
                        // and the tracker unchanged.
                        result = true;
                    }
                }
                catch { }
            }

            //wenn der/die letzte Tracker unverschaltet/frei war, und nicht mehr NichtBelegt geklickt wird
            if (text == Resources.RS_NichtBelegt && FreeMPPAllowed)
            {
                strings = 0;
                numberInSerie = 0;
                result = true;
            }

            if (result)
            {
                // Returning false when nothing changed lets the caller tell apart an unchanged
                // entry from a real edit, even though the input parsed.
                if (Strings == strings && NumberInSeries == numberInSerie)
                    return false;
                
                // The cached product is not reset here, so callers must call Recalculate after a
                // successful edit.
                Strings = Convert.ToInt32(strings);
                NumberInSeries = Convert.ToInt32(numberInSerie);
            }
            return result;
        }
    }
}
