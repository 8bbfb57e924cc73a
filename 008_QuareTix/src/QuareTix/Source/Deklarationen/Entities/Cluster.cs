using System;
using System.Xml.Serialization;

namespace QuareTix.Source.Deklarationen.Entities
{
    /// <summary>
    /// Describes one group of inverters of a single type, each wired to Battnumber_Serie by
    /// Battnumber_Parallel batteries of one battery type.
    /// </summary>
    public class Cluster
    {
        /// <summary>
        /// Die zu verbrauchende Kapazität des Clusters
        /// </summary>
        public double BatterieCapacity
        {
            // Not set by the constructor, so it stays 0 until it is assigned separately.
            get;
            set;
        }
        /// <summary>
        /// Anzahl Wechselrichter
        /// </summary>
        public int AnzahlWR
        {
            get;
            set;
        }
        /// <summary>
        /// Type des verwendeten Wechselrichters
        /// </summary>
        public QuareTix.ViewModels.BatterieInvDb2Calc WRType
        {
            get;
            set;
        }
        /// <summary>
        /// Anzahl der Batterien in Serie je Wechselrichter
        /// </summary>
        public int Battnumber_Serie
        {
            get;
            set;
        }
        /// <summary>
        /// Anzahl der Batterien parallel je Wechselrichter
        /// </summary>
        public int Battnumber_Parallel
        {
            get;
            set;
        }
        /// <summary>
        /// Art der Batterie
        /// </summary>
        public QuareTix.ViewModels.BatterieDb2Calc BattType
        {
            get;
            set;
        }
        /// <summary>
        /// Verbrauchte Kapazität in Prozent
        /// </summary>
        public double PercentigeUse
        {
            get;
            set;
        }
        /// <summary>
        /// Anzahl gleicher Cluster; Hilfsgröße wird im Mergeclusters gesetzt!
        /// </summary>
        public int Haeufigkeit
        {
            // Count of identical clusters. Set from NumberSameClusters in the constructor and may
            // be overwritten when clusters are merged.
            get;
            set;
        }

        /// <summary>
        /// Verallgemeinertes Cluster
        /// </summary>
        /// <param name="WRnumber">Anzahl der Wechselrichter</param>
        /// <param name="WRType">WR-Typ</param>
        /// <param name="Battnumber_Serie">Batteriezahl in Serie</param>
        /// <param name="Battnumber_Parallel">Batteriezahl parallel</param>
        /// <param name="BattType">Batterietyp</param>
        /// <param name="PercentigeUse">verbrauchte Kapazität in Prozent</param>
        public Cluster(int WRnumber, QuareTix.ViewModels.BatterieInvDb2Calc WRType,
            int Battnumber_Serie, int Battnumber_Parallel, QuareTix.ViewModels.BatterieDb2Calc BattType,
            double PercentigeUse, int NumberSameClusters)
        {
            AnzahlWR = WRnumber;
            this.WRType = WRType;
            this.Battnumber_Serie = Battnumber_Serie;
            this.Battnumber_Parallel = Battnumber_Parallel;
            this.BattType = BattType;
            this.PercentigeUse =PercentigeUse;
            this.Haeufigkeit = NumberSameClusters;
        }
    }
}
