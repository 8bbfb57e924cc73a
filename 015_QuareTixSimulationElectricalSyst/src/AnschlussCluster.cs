/*
 * Declares the ports and the rated-power parameter of a sub-component attached to a parent
 * component. Its inputs are a cluster current, a state of charge, a load-strategy integer and a
 * yes/no flag. Its outputs are a target cluster current and a cluster voltage. All ports are built
 * in the constructor from the parent's simulation info.
 */
using QuareTix.Simulation;

namespace QuareTix.SimulationElectricalSystems
{
	public class AnschlussCluster : SubComponent
	{
		//Input
		public Port<double> InIcluster_ist;
		public Port<double> InSOC;
		public Port<int> InLoadStrategy;  
		public Port<bool> GeneratorVorhanden;

		//Parameters for the Creationdialog
		public Parameter<double> Pnenn;

		//Output
		public Port<double> OutIcluster_soll;
		public Port<double> OutUcluster;
		
		public double SOC;

		public AnschlussCluster(Component parent, string name) : base(parent, name)
		{
			// Adds Inselnetz to the inherited list of component types that use this class, once
			// for each constructed instance.
			TypesOfComponentThatUseThisClass.Add(typeof(Inselnetz));
			// Create the I/O ports
			InIcluster_ist = new Port<double>(this, name + ".InIcluster_ist", parent.Info, CurrentContext.Instance, PortClassification.Provides);
			// Each port name is the sub-component name plus a suffix, so a name "C1" gives
			// "C1.InSOC". Pnenn is registered by its bare name, without this prefix.
			InSOC = new Port<double>(this, name + ".InSOC", parent.Info, SOCContext.Instance, PortClassification.Provides);
			InLoadStrategy = new Port<int>(this, name + ".InLoadStrategy", parent.Info, YesNo.Instance, PortClassification.Provides);
			GeneratorVorhanden = new Port<bool>(this, name + ".GeneratorVorhanden", parent.Info, YesNo.Instance);
			OutIcluster_soll = new Port<double>(this, name + ".OutIcluster_soll", parent.Info, CurrentContext.Instance, PortClassification.Uses);
			OutUcluster = new Port<double>(this, name + ".OutUcluster", parent.Info, VoltageContext.Instance, PortClassification.Uses);
			Pnenn = new Parameter<double>(this, "Pnenn", PowerContext.Instance);
		}
	}
}
