/*
 * Describes one battery cluster made of a battery model, a battery inverter model, the number of
 * inverters and batteries, and the number of batteries per series string. From these it derives
 * the string voltage and the capacity in Ah and kWh, which build on each other: strings come from
 * counts, Ah from strings, and kWh from Ah and voltage. It also derives the cluster power and the
 * maximum charge current. Cluster power reads the consumption data of the global
 * ModelClass.Instance, so it depends on state outside this object.
 */
using System;
using QuareTix.Properties;

namespace QuareTix.PVexpress.Deklarationen
{
    public class ClusterModel
    {
        #region Properties

        public BatterieModel Batterie;

        public BatteriewechselrichterModel BattWechselrichter;

        private string m_ClusterName;

        private ValueClass<int> m_AnzahlWR;

        private ValueClass<int> m_AnzahlBatt;

        private int m_AnzahlBattReihe;

        public string ClusterName
        {
            get => m_ClusterName;
            set => m_ClusterName = value;
        }

        public ValueClass<int> AnzahlWR
        {
            get => m_AnzahlWR;
            set => m_AnzahlWR = value;
        }

        public ValueClass<int> AnzahlBatt
        {
            get => m_AnzahlBatt;
            set => m_AnzahlBatt = value;
        }

        public int AnzahlBattReihe
        {
            get => m_AnzahlBattReihe;
            set => m_AnzahlBattReihe = value;
        }

        public double UBattGesamt_ist
        {
            get => Batterie.RatedVoltage * (double)AnzahlBattReihe;
        }

        public double BattKap_Ah
        {
            get => Math.Round(Batterie.Cnenn * (double)AnzahlBattStraenge, 2);
        }

        public double BattKap_kWh
        {
            // With the defaults of 6 batteries and 6 per string there is 1 string, so kWh = Cnenn
            // × 1 × (RatedVoltage × 6) / 1000.
            get => Math.Round(BattKap_Ah * UBattGesamt_ist / 1000.0, 2);
        }

        /// <summary>
        /// This is integer division, so leftover batteries are dropped: 7 batteries with 3 per
        /// string give 2 strings. An AnzahlBattReihe of 0 throws DivideByZeroException.
        /// </summary>
        public int AnzahlBattStraenge
        {
            get => AnzahlBatt.Value / AnzahlBattReihe;
        }

        public double GetClusterleistung
        {
            get
            {
                // The value of VerbrauchsleistungMaxZeit selects the inverter rating. At 0.5 or
                // below the 30-minute power is used, above 1.0 the rated power at 25C is used, and
                // anything between uses the 60-minute power. For example, 0.75 selects
                // AC_60MinPower. In each case the rating is multiplied by the inverter count and
                // divided by 1000.
                if (ModelClass.Instance.VerbrauchData.VerbrauchsleistungMaxZeit <= 0.5)
                {
                    return (double)AnzahlWR.Value * BattWechselrichter.Parameter.AC_30MinPower / 1000.0;
                }

                if (ModelClass.Instance.VerbrauchData.VerbrauchsleistungMaxZeit > 1.0)
                {
                    return (double)AnzahlWR.Value * BattWechselrichter.Parameter.AC_RatedPower_25C / 1000.0;
                }

                return (double)AnzahlWR.Value * BattWechselrichter.Parameter.AC_60MinPower / 1000.0;
            }
        }

        public double MaxLadestrom
        {
            get
            {
                // When CalculateLadeMax is set, the limit is each inverter's Batt_MaxCurrent times
                // the inverter count. Otherwise it is a percentage of the Ah capacity, so 20 % of
                // 200 Ah gives 40.
                if (Batterie.CalculateLadeMax.Value)
                {
                    return BattWechselrichter.Parameter.Batt_MaxCurrent * AnzahlWR.Value;
                }

                return Batterie.ILadeMaxProzent.Value * BattKap_Ah / 100.0;
            }
        }

        #endregion

        #region Constructor

        public ClusterModel()
        {
            Batterie = new BatterieModel();
            BattWechselrichter = new BatteriewechselrichterModel();

            AnzahlWR = new ValueClass<int>(3, "");
            AnzahlBatt = new ValueClass<int>(6, "");
            AnzahlBattReihe = 6;
            ClusterName = QuareTix.Properties.Resources.RS_System1;
        }

        #endregion
    }
}
