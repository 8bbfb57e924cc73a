/*
 * Holds the combined limits of one group of MPP trackers: the summed maximum current and power,
 * plus the voltage window and Id that InverterWrapper copies from the group's last tracker.
 * InverterWrapper creates one wrapper per group when its Eintrag is set, and compares them
 * pairwise with ValueEqual.
 */
namespace QuareTix.PVexpress.Deklarationen
{
    using System;

    public class MppWrapper
    {
        private Guid id;
        private double maxCurrent;
        private double maxPower;
        private double umppMax;
        private double umppMin;

        /// <summary>
        /// MaxCurrent and MaxPower start at zero because InverterWrapper adds each tracker's value
        /// onto them.
        /// </summary>
        public MppWrapper()
        {
            this.MaxCurrent = 0.0;
            this.MaxPower = 0.0;
        }

        public Guid Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }

        public double MaxCurrent
        {
            get
            {
                return this.maxCurrent;
            }

            set
            {
                this.maxCurrent = value;
            }
        }

        public double MaxPower
        {
            get
            {
                return this.maxPower;
            }

            set
            {
                this.maxPower = value;
            }
        }

        public double UmppMax
        {
            get
            {
                return this.umppMax;
            }

            set
            {
                this.umppMax = value;
            }
        }

        public double UmppMin
        {
            get
            {
                return this.umppMin;
            }

            set
            {
                this.umppMin = value;
            }
        }

        /// <summary>
        /// Exact double equality on current, power and both voltages; Id is ignored, so wrappers
        /// built from different trackers compare equal when these values match.
        /// </summary>
        public Boolean ValueEqual(MppWrapper anObjToCompare)
        {
            return this.MaxCurrent == anObjToCompare.MaxCurrent && this.UmppMin == anObjToCompare.UmppMin && this.UmppMax == anObjToCompare.UmppMax && this.MaxPower == anObjToCompare.MaxPower;
        }           
    }
}
