/*
 * Describes a box by its id, a resource-backed name and a maximum current. It also sums the
 * maximum AC generator current of all configured inverters across the clusters of the global
 * model.
 */
using System;
using System.Linq;

namespace QuareTix.PVexpress.Deklarationen
{
    public class McBox
    {
        private string name;
        private Guid id;
        private double maxCurrent;

        public McBox(Guid Id, string Name, double MaxCurrent)
        {
            this.Id = Id;
            name = Name;
            this.MaxCurrent = MaxCurrent;
        }

        public Guid Id
        {
            get
            {
                Guid id = this.id;
                return id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// The stored name serves as a resource key and is looked up in Resources.Culture on each
        /// read; ResourceManager returns null for an unknown key.
        /// </summary>
        public string Name
        {
            get
            {
                string name = QuareTix.Properties.Resources.ResourceManager.GetString(this.name, QuareTix.Properties.Resources.Culture);
                return name;
            }
        }

        public double MaxCurrent
        {
            get
            {
                double maxCurrent = this.maxCurrent;
                return maxCurrent;
            }
            set
            {
                this.maxCurrent = value;
            }
        }

        /// <summary>
        /// Adds, for each cluster, the inverter count times that inverter's AC_MaxGenCurrent; e.g.
        /// clusters of 3 × 20 and 1 × 30 give 90. MaxCurrent plays no part in this sum.
        /// </summary>
        public double existingCurrent
        {
            get
            {
                double genCurrent = 0.0;
                for (int i = 0; i < Enumerable.Count(ModelClass.Instance.Clusterkonfiguration.Clusters); ++i)
                {
                    double Temp = ModelClass.Instance.Clusterkonfiguration.Clusters[i].BattWechselrichter.Parameter.AC_MaxGenCurrent;
                    genCurrent = genCurrent + ModelClass.Instance.Clusterkonfiguration.Clusters[i].AnzahlWR.Value * Temp;
                }
                double getResult = genCurrent;
                return getResult;
            }
        }
    }
}
