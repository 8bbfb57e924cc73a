/*
 * Holds the inputs, outputs, data-sheet parameters and operating-point fields of one photovoltaic
 * module, attached to a SubComponent rather than being a Component itself. The constructor
 * registers every port and the state variable under the module name as a prefix, so several
 * modules can sit in one sub-component. The parameters are registered with their bare names. Two
 * methods turn the stored current, voltage and irradiance into an absolute efficiency and an
 * efficiency relative to the module's rated power.
 */
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
    public class RefPVModul
    {
        public Port<double> G;

        public Port<double> Tmod;

        public Port<double> OutU0;

        public Port<double> OutEtaTL;

        public Port<double> aufstellWinkelModulIn;

        public Port<double> azimutModulIn;

        public Port<double> einstrahlungDirektIn;

        public Port<double> einstrahlungDiffusIn;

        public Parameter<string> Id;

        public Parameter<double> Area;

        public Parameter<double> I0STC;

        public Parameter<double> U0STC;

        public Parameter<double> ImppSTC;

        public Parameter<double> UmppSTC;

        public Parameter<double> dU_dT;

        public Parameter<double> dI_dT;

        public Parameter<double> dEta_dT;

        public Parameter<double> Herstellerabweichung;

        internal ModulThermie modulThermie;

        public StateVariable<double> mTmodul;

        internal double einstrahlung;

        internal double I0Aktuell;

        internal double ImppAktuell;

        internal double UocAktuell;

        internal double IscAktuell;

        internal double FuellFaktor;

        internal double JDirekt;

        internal double JDiffus;

        internal double AlphaSun;

        internal double AzimutSun;

        internal double AlphaModule;

        internal double strom;

        internal double spannung;

        internal double AzimutModule;

        internal double hilfswert12;

        internal double hilfswert13;

        internal double hilfswert14;

        internal double hilfswert15;

        internal double hilfswert16;

        internal bool ParameterBerechnen;

        /// <summary>
        /// parent provides the SimulationInfo used by ports and the state variable, while subParent
        /// owns them; name becomes the prefix, e.g. "M1" gives a port named "M1.G".
        /// </summary>
        internal RefPVModul(Component parent, SubComponent subParent, string name)
        {
            // By default the model parameters are derived from the data sheet values.
            ParameterBerechnen = true;
            // The module temperature is kept as a state variable, so it is carried from one time
            // step to the next.
            mTmodul = new StateVariable<double>(subParent, string.Concat(name, ".mTmodul"), parent.Info, TemperatureContext.Instance);
            G = new Port<double>(subParent, string.Concat(name, ".G"), parent.Info, RadiationContext.Instance, PortClassification.Input);
            aufstellWinkelModulIn = new Port<double>(subParent, string.Concat(name, ".aufstellWinkelModulIn"), parent.Info, AngleContext.Instance, PortClassification.Input);
            azimutModulIn = new Port<double>(subParent, string.Concat(name, ".azimutModulIn"), parent.Info, AngleContext.Instance, PortClassification.Input);
            einstrahlungDirektIn = new Port<double>(subParent, string.Concat(name, ".einstrahlungDirektIn"), parent.Info, RadiationContext.Instance, PortClassification.Input);
            einstrahlungDiffusIn = new Port<double>(subParent, string.Concat(name, ".einstrahlungDiffusIn"), parent.Info, RadiationContext.Instance, PortClassification.Input);
            Tmod = new Port<double>(subParent, string.Concat(name, ".Tmod"), parent.Info, TemperatureContext.Instance, PortClassification.Output);
            OutU0 = new Port<double>(subParent, string.Concat(name, ".OutU0"), parent.Info, VoltageContext.Instance, PortClassification.Output);
            OutEtaTL = new Port<double>(subParent, string.Concat(name, ".OutEtaTL"), parent.Info, Faktor0bis1.Instance, PortClassification.Output);
            // Unlike the ports, these names carry no module prefix.
            Id = new Parameter<string>(subParent, "Id", GuidContext.Instance);
            Area = new Parameter<double>(subParent, "Area", UnspecificContext.Instance);
            I0STC = new Parameter<double>(subParent, "I0STC", CurrentContext.Instance);
            U0STC = new Parameter<double>(subParent, "U0STC", VoltageContext.Instance);
            ImppSTC = new Parameter<double>(subParent, "ImppSTC", CurrentContext.Instance);
            UmppSTC = new Parameter<double>(subParent, "UmppSTC", VoltageContext.Instance);
            dU_dT = new Parameter<double>(subParent, "dU_dT", VoltageByTemperature.Instance);
            dI_dT = new Parameter<double>(subParent, "dI_dT", CurrentByTemperature.Instance);
            dEta_dT = new Parameter<double>(subParent, "dEta_dT", FaktorByTemperature.Instance);
            Herstellerabweichung = new Parameter<double>(subParent, "Herstellerabweichung", Faktor0bis1.Instance);
        }

        /// <summary>
        /// Scales the value by the manufacturer factor (Herstellerabweichung, which the plant
        /// builders give as a multiplier: "1" leaves the value unchanged), e.g. wert 100 with faktor
        /// 0.98 gives 98.
        /// </summary>
        internal double KorrigiereUmFaktor(double wert, double faktor)
        {
            return wert * faktor;
        }

        /// <summary>
        /// Divides electrical power by incident power: 8 A × 30 V = 240 W at 1000 W/m² on 1.6 m²
        /// gives 0.15.
        /// </summary>
        public double BerechneEta()
        {
            // Without irradiance, for example at night, efficiency is reported as 0 instead of
            // dividing by zero or a negative value.
            if (einstrahlung <= 0.0)
                return 0.0;
            else
                return strom * spannung / einstrahlung / Area.Value;
        }

        /// <summary>
        /// Compares current power per unit irradiance with the rated power per 1000 W/m²: with
        /// UmppSTC 30 and ImppSTC 8 the reference is 240/1000 = 0.24, so 120 W at 500 W/m² gives
        /// 0.24/0.24 = 1.0.
        /// </summary>
        public double BerechneRelativeEta()
        {
            if (einstrahlung <= 0.0)
                return 0.0;
            else
                return strom * spannung / einstrahlung / (UmppSTC.Value * ImppSTC.Value / 1000.0);
        }
    }
}
