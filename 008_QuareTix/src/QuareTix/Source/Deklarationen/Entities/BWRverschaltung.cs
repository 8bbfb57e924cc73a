namespace QuareTix.Source.Deklarationen.Entities
{
    /// <summary>
    /// Verschaltung der Wechselrichter bzw. Batterien
    /// </summary>
    public class BWRVerschaltung
    {
        public double OverConsumption
        {
            set;
            get;
        }

        /// <summary>
        /// Anzahl der Wechselrichter insgesamt
        /// </summary>
        public int AnzahlWR
        {
            // Sum of all counts in HaeufigkeitWRTypes. For example, {2, 3} gives 5. Throws if the
            // array was never set.
            get
            {
                int ret=0;
                for (int i = 0; i < HaeufigkeitWRTypes.Length; i++)
                    ret += HaeufigkeitWRTypes[i];
                return ret;
            }
        }
        /// <summary>
        /// Anzahl der gleichen WR
        /// </summary>
        public int[] HaeufigkeitWRTypes
        {
            // Expected to run parallel to WRTypes: entry i is the count of inverter type i.
            set;
            get;
        }
        /// <summary>
        /// Anzahl der verschiedenen Wechselrichter
        /// </summary>
        public int AnzahlWRTypes
        {
            get
            {
                // Throws if WRTypes is null.
                return WRTypes.Length;
            }
        }
        public int[] WRTypes
        {
            set;
            get;
        }

        /// <summary>
        /// Konstruktur;
        /// </summary>
        /// <param name="OverConsumption">Mehrverbrauch</param>
        /// <param name="WRkinds">Verwendete Wechselrichter</param>
        /// <param name="AllWRs">Anzahl der Wechselrichter je verschiedenem Wr</param>
        public BWRVerschaltung(double OverConsumption, int[] WRkinds,int[] AllWRs)
        {
            // The arrays are stored as references, not copied. Later changes by the caller show up
            // in AnzahlWR and AnzahlWRTypes.
            this.OverConsumption = OverConsumption;
            this.WRTypes = WRkinds;
            this.HaeufigkeitWRTypes = AllWRs;
        }
    }
}
