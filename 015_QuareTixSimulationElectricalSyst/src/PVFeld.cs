/*
 * Models a photovoltaic field as parallel strings of series-connected modules and returns the
 * field current at a given field voltage. GetFieldCurrent sums GetStringCurrent over
 * moduleStrings. Each call subtracts a resistive loss current and stores that string's loss power.
 * The constructor sets neither fieldVoltage nor stringLosses, so both must be assigned before
 * GetFieldCurrent runs, with stringLosses holding at least one slot per string.
 */
using QuareTix.Simulation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuareTix.SimulationElectricalSystems
{
    public class PVFeld: SubComponent
    {
        public Parameter<string> Id;
        public Parameter<double> Rstrang;
        public Parameter<double> Straenge;

        /// <summary>
        /// Each inner list is one string of modules in series. Only its first module's RefMod is
        /// queried, so every string needs at least one module.
        /// </summary>
        internal List<List<PVModul>> moduleStrings;
        internal double fieldVoltage;
        internal double fieldCurrent;
        internal double[] stringLosses;
        public StateVariable<double> Ever;
        internal double ratedPower;
        public Port<double> _U;
        public Port<double> _I;
        public Port<double> OutUmpp;
        public Port<double> E;
        public Port<double> STCPower;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PVFeld(Component parent, string name) : base(parent, name)
		{
			this.moduleStrings = new List<List<PVModul>>();
			base.TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));
			this._U = new Port<double>(this, name + "_U", parent.Info, VoltageContext.Instance, PortClassification.Property);
			this._I = new Port<double>(this, name + "_I", parent.Info, CurrentContext.Instance, PortClassification.Output);
			this.OutUmpp = new Port<double>(this, name + "_OutUmpp", parent.Info, VoltageContext.Instance, PortClassification.Output);
			this.E = new Port<double>(this, name + "_E", parent.Info, EnergyContext.Instance, PortClassification.Output);
			this.STCPower = new Port<double>(this, name + "_STCPower", parent.Info, PowerContext.Instance, PortClassification.Output);
			this.Ever = new StateVariable<double>(this, name + "Ever", parent.Info);
			this.Id = new Parameter<string>(this, "Id", IndikatorString.Instance);
			this.Rstrang = new Parameter<double>(this, "Rstrang", Resistance.Instance);
			this.Straenge = new Parameter<double>(this, "Straenge", NumberOff.Instance);
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double GetFieldCurrent()
        {
            double fieldCurrent = 0.0;
            for (int i = 0; i < this.moduleStrings.Count<List<PVModul>>(); i++)
            {
                fieldCurrent += this.GetStringCurrent(i);
            }
            return fieldCurrent;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetStringCurrent(int stringIndex)
        {
            double lossCurrent;
            // Every series module is assumed to carry the same current at an equal share of the
            // field voltage. For example, 400 V over 20 modules asks the model for its current at
            // 20 V.
            double moduleCurrent = this.moduleStrings[stringIndex][0].RefMod.GetI(this.fieldVoltage / this.moduleStrings[stringIndex].Count<PVModul>());
            // Skips the loss term when either value is near zero, which also keeps the divisions
            // below off zero. For example, 8 A, 0.5 Ω and 400 V give a loss resistance of 5000 Ω
            // and a loss current of 0.08 A.
            if ((Math.Abs(moduleCurrent) > 1E-06) && (Math.Abs(this.Rstrang.Value) > 1E-06))
            {
                // This reduces algebraically to moduleCurrent² · Rstrang / fieldVoltage, so the loss
                // current is the I²R power divided by the voltage.
                double lossResistance = Math.Pow(this.fieldVoltage, 2.0) / Math.Pow(moduleCurrent, 2.0) * (1.0 / this.Rstrang.Value);
                lossCurrent = this.fieldVoltage / lossResistance;
            }
            else
            {
                lossCurrent = 0.0;
            }
            // Caps the loss at the module current's magnitude, so the string current is not driven
            // past zero by the loss.
            if (lossCurrent > Math.Abs(moduleCurrent))
            {
                lossCurrent = Math.Abs(moduleCurrent);
            }
            // Loss power in watts, such as 0.08 A × 400 V = 32 W, with the string returning 7.92
            // A.
            this.stringLosses[stringIndex] = lossCurrent * this.fieldVoltage;
            return (moduleCurrent - lossCurrent);
        }
    }
}
