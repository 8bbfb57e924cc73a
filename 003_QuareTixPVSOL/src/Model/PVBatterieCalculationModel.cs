/*
 * Holds battery calculation inputs: internal resistance, rated voltage, and lists of capacities
 * and currents. The constructor creates both lists empty, so callers can add to them at once,
 * though the setters also accept null.
 */
using System.Collections.Generic;

namespace QuareTix.PVSOL.Model
{
    public class PVBatterieCalculationModel
    {
        double _InternalResistance;
        public double InternalResistance
        {
            get { return _InternalResistance; }
            set { _InternalResistance = value; }
        }

        double _RatedVoltage;
        public double RatedVoltage
        {
            get { return _RatedVoltage; }
            set { _RatedVoltage = value; }
        }

        /// <summary>
        /// PVBatterieVerification.CheckCapacities reads this list and rejects any entry that is
        /// exactly zero; an empty list passes.
        /// </summary>
        List<double> _Capacities;
        public List<double> Capacities
        {
            get { return _Capacities; }
            set { _Capacities = value; }
        }

        List<double> _Currents;
        public List<double> Currents
        {
            get { return _Currents; }
            set { _Currents = value; }
        }


        public PVBatterieCalculationModel()
        {
            Capacities = new List<double>();
            Currents = new List<double>();
        }
    }
}
