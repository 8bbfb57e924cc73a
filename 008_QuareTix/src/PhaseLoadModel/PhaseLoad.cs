namespace PhaseLoadModel
{
    /// <summary>
    /// Asymmetrischer Lastpunkt eines ein- oder zweiphasigen Wechselrichters
    /// </summary>
    internal class PhaseLoad
    {
        #region Variablendeklaration
        /// <summary>
        /// Power per phase, not the total rating of the inverter.
        /// </summary>
        private double _nennLeistung;
        private int _anzahlPhasen;
        /// <summary>
        /// The number of units still to be placed. The caller starts it at 1 or 2, and the
        /// distribution counts it down to 0.
        /// </summary>
        private int _haeufigkeit;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Erstellt den Lastpunkt
        /// </summary>
        /// <param name="nennLeistung">Nennleistung pro Phase</param>
        /// <param name="anzahlPhasen">Anzahl der Phasen des Wechselrichters</param>
        /// <param name="haeufigkeit">Anzahl der noch zu verteilenden Wechselrichter</param>
        public PhaseLoad(double nennLeistung, int anzahlPhasen, int haeufigkeit)
        {
            SetNennLeistung(nennLeistung);
            SetPhaseCount(anzahlPhasen);
            SetOccurrences(haeufigkeit);
        }
        #endregion

        #region Methoden
        public double GetNennLeistung()
        {
            return _nennLeistung;
        }

        public void SetNennLeistung(double nennLeistung)
        {
            _nennLeistung = nennLeistung;
        }

        public int GetPhaseCount()
        {
            return _anzahlPhasen;
        }

        public void SetPhaseCount(int anzahlPhasen)
        {
            _anzahlPhasen = anzahlPhasen;
        }

        public int GetOccurrences()
        {
            return _haeufigkeit;
        }

        public void SetOccurrences(int haeufigkeit)
        {
            _haeufigkeit = haeufigkeit;
        }
        #endregion
    }
}
